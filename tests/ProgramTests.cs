/*
 * Runs the built program as a child process in a temporary folder, then checks ObjectData.j or its
 * standard output. Run seeds the folder with files before each launch, and the second test reuses
 * one folder for two runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace ObjectMerger.Tests {
    public class ProgramTests {

        // Writes "old" into each file, then runs the program in the folder with its input closed.
        static string Run(string folder, params string[] files) {
            foreach (string file in files) {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(folder, file)));
                File.WriteAllText(Path.Combine(folder, file), "old");
            }
            var start = new ProcessStartInfo("dotnet", $"\"{AppContext.BaseDirectory}ObjectMerger.dll\"") {
                WorkingDirectory = folder, RedirectStandardInput = true, RedirectStandardOutput = true };
            using (Process process = Process.Start(start)) {
                // With input closed, any read by the program gets end of input instead of blocking
                // the test.
                process.StandardInput.Close();
                // Fails the test if the program runs for more than 30 seconds.
                Assert.True(process.WaitForExit(30000));
                return process.StandardOutput.ReadToEnd();
            }
        }

        [Fact]
        public void WritesEveryObjectDataFileOfEachTypeInOrder() {
            string folder = Directory.CreateTempSubdirectory().FullName;
            Run(folder, "ObjectData/b.w3t", "ObjectData/sub dir/a.w3u", "ObjectData/c.w3x");
            // The .w3u file comes before the .w3t one, even though its name sorts later, and the
            // .w3x file is not listed.
            Assert.Equal("//! external ObjectMerger \"ObjectData/sub dir/a.w3u\" \"ObjectData/b.w3t\"",
                File.ReadAllText(Path.Combine(folder, "ObjectData.j")));
        }

        [Fact]
        public void MissingFolderPrintsErrorAndNoMatchLeavesOutputEmpty() {
            string folder = Directory.CreateTempSubdirectory().FullName;
            Assert.Contains(Path.Combine(folder, "ObjectData"), Run(folder));

            // ObjectData.j is seeded with "old", so the empty result shows the program overwrote
            // it.
            Run(folder, "ObjectData/c.w3x", "ObjectData.j");
            Assert.Equal("", File.ReadAllText(Path.Combine(folder, "ObjectData.j")));
        }
    }
}
