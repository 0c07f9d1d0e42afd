using System;
using System.Configuration;
using System.IO;

namespace pubField
{
    /// <summary>The kind of message PubDialog shows.</summary>
    public enum pubDlgInfo
    {
        mt_Information,
        mt_Error,
    }

    public static class pubDataPath
    {
        /// <summary>
        /// The folder the bank's batch files arrive in, ending with a separator: the setting
        /// DetailPath, else DetailQuery in the temporary folder.
        /// </summary>
        public static string DetailPath = WithSeparator(ConfigurationManager.AppSettings["DetailPath"]
            ?? Path.Combine(Path.GetTempPath(), "DetailQuery"));

        /// <summary>A data file shipped with the program, in its Data folder.</summary>
        public static string DataFile(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name);
        }

        private static string WithSeparator(string folder)
        {
            return folder.EndsWith(Path.DirectorySeparatorChar.ToString()) ? folder : folder + Path.DirectorySeparatorChar;
        }
    }
}
