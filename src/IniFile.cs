using System;
using System.Collections.Generic;
using System.IO;
namespace FendaTix
{
    static class IniFile
    {
        /// <summary>
        /// Removes a section, its header and its lines, from an INI file. Section names match in any
        /// case, as Windows INI files do; the rest of the file stays as it was.
        /// </summary>
        public static void RemoveSection(string iniPath, string sectionName)
        {
            if (!File.Exists(iniPath))
            {
                return;
            }
            var keptLines = new List<string>();
            bool inSection = false;
            foreach (var line in File.ReadAllLines(iniPath))
            {
                var trimmedLine = line.Trim();
                if (trimmedLine.StartsWith("[") && trimmedLine.EndsWith("]"))
                {
                    inSection = string.Equals(trimmedLine.Substring(1, trimmedLine.Length - 2).Trim(), sectionName, StringComparison.OrdinalIgnoreCase);
                }
                if (!inSection)
                {
                    keptLines.Add(line);
                }
            }
            File.WriteAllLines(iniPath, keptLines);
        }
    }
}
