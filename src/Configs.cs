/*
 * Reads the ObjectDataFile and ObjectDataFolder app settings into public fields when constructed.
 */
using System.Configuration;

namespace Configs {
    class Configs {
        public string ObjectDataFile = ConfigurationManager.AppSettings["ObjectDataFile"];
        public string ObjectDataFolder = ConfigurationManager.AppSettings["ObjectDataFolder"];
    }
}
