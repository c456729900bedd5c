using System;
using System.IO;

namespace UART2CAN_Utility
{
    /// <summary>
    /// Reads keys from an INI file: "[section]" lines, then "key=value" lines.
    /// </summary>
    public class IniFiles
    {
        private string FileName;

        public IniFiles(string fileName)
        {
            FileName = fileName;
        }

        /// <summary>
        /// The value of key in [section]; defaultValue where the section or key is missing.
        /// Names are compared without regard to case, as the Windows profile functions do.
        /// </summary>
        public string ReadString(string section, string key, string defaultValue)
        {
            string currentSection = null;
            foreach (string rawLine in File.ReadAllLines(FileName))
            {
                string line = rawLine.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    currentSection = line.Substring(1, line.Length - 2).Trim();
                }
                else if (string.Equals(currentSection, section, StringComparison.OrdinalIgnoreCase))
                {
                    int equalSign = line.IndexOf('=');
                    if (equalSign > 0 && string.Equals(line.Substring(0, equalSign).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        return line.Substring(equalSign + 1).Trim();
                    }
                }
            }
            return defaultValue;
        }
    }
}
