using System;
using System.Collections.Generic;
using System.IO;

namespace libCommon
{
    /// <summary>
    /// Reads and writes a UTF-8 ini file in managed code: "[section]" lines, "key=value" lines,
    /// and '#' or ';' comment lines.
    /// </summary>
    public class libIniHelper
    {
        private string _path = "";                                                      // ini文件全路径

        public libIniHelper(string path)
        {
            _path = path;
        }
        public string ReadString(string section, string key, string defaultValue)
        {
            List<string> lines = readLines();
            int index = findKey(lines, section, key, out _);
            return index < 0 ? defaultValue : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }
        /// <summary>
        /// Changes the key in place and keeps every other line. A missing key is added at the end
        /// of its section, and a missing section at the end of the file.
        /// </summary>
        public void WriteString(string section, string key, string value)
        {
            List<string> lines = readLines();
            int index = findKey(lines, section, key, out int sectionEnd);
            if (index >= 0)
            {
                lines[index] = key + "=" + value;
            }
            else if (sectionEnd >= 0)
            {
                lines.Insert(sectionEnd, key + "=" + value);
            }
            else
            {
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            File.WriteAllText(_path, string.Join(Environment.NewLine, lines));
        }
        private List<string> readLines()
        {
            return File.Exists(_path) ? new List<string>(File.ReadAllLines(_path)) : new List<string>();
        }
        /// <summary>
        /// Returns the line index of the key, or -1. sectionEnd is the index after the last
        /// non-blank line of the section, or -1 when the section is missing.
        /// </summary>
        private int findKey(List<string> lines, string section, string key, out int sectionEnd)
        {
            sectionEnd = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    inSection = line.Substring(1, line.Length - 2).Trim() == section;
                    if (inSection)
                    {
                        sectionEnd = i + 1;
                    }
                }
                else if (inSection && line != "" && !line.StartsWith("#") && !line.StartsWith(";"))
                {
                    sectionEnd = i + 1;
                    int eq = line.IndexOf('=');
                    if (eq > 0 && line.Substring(0, eq).Trim() == key)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
    }
}
