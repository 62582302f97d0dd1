/*
 * Gathers object data files of seven extensions from the configured folder and its subfolders, and
 * writes their paths as one quoted, space-separated list after a fixed header into the configured
 * output file. Main calls getPathList once per extension and joins the results in that order.
 */
using System;
using System.IO;
using Configs;

namespace ObjectMerger {
   class Program {

        static Configs.Configs configs = new Configs.Configs();

        static void Main(string[] args) {
            try {
                // Opening with append false empties the output file before the search, so finding
                // no files leaves it empty rather than unchanged.
                using (StreamWriter outputFile = new StreamWriter(configs.ObjectDataFile, false)) {
                    string outputString = "//! external ObjectMerger";
                    string filesPath = "";
                    filesPath += getPathList("*.w3u");
                    filesPath += getPathList("*.w3t");
                    filesPath += getPathList("*.w3b");
                    filesPath += getPathList("*.w3d");
                    filesPath += getPathList("*.w3a");
                    filesPath += getPathList("*.w3h");
                    filesPath += getPathList("*.w3q");
                    if (!String.IsNullOrEmpty(filesPath))
                        outputFile.Write(outputString + filesPath);
                }

            } catch (Exception e) {
                Console.WriteLine(e.Message);
                // Waits for input so the error message stays visible before the program exits.
                Console.Read();
            }
        }

        private static string getPathList(string type) {
            string path = "";
            foreach (string file in Directory.GetFiles(configs.ObjectDataFolder, type, SearchOption.AllDirectories)) {
                // Each path gets a leading space and quotes, and backslashes become forward
                // slashes, so C:\a\b.w3u becomes  "C:/a/b.w3u".
                path += String.Format(" \"{0}\"", file.Replace("\\", "/"));
            }
            return path;
        }
    }
}
