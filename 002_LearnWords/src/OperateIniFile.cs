/*
 * Reads and writes key=value lines grouped under [section] headers in a text file, comparing
 * trimmed section and key names exactly. Reading returns the first match found in line order.
 * Writing loads every line, replaces or inserts one, and rewrites the whole file.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace LearnWords
{
    /// <summary>
    /// 读写 INI 文件（[节] 下的 键=值），文件在第一次写入时建立。
    /// </summary>
    public static class OperateIniFile
    {
        public static string ReadIniData(string section, string key, string noText, string iniFilePath)
        {
            // A missing file and a missing key both return noText.
            if (!File.Exists(iniFilePath)) return noText;
            string current = "";
            foreach (string line in File.ReadAllLines(iniFilePath))
            {
                string s = line.Trim();
                if (s.StartsWith("[") && s.EndsWith("]"))
                    current = s.Substring(1, s.Length - 2);
                else if (current == section && s.IndexOf('=') > 0 && s.Substring(0, s.IndexOf('=')).Trim() == key)
                    return s.Substring(s.IndexOf('=') + 1).Trim();
            }
            return noText;
        }

        public static bool WriteIniData(string section, string key, string value, string iniFilePath)
        {
            List<string> lines = new List<string>();
            if (File.Exists(iniFilePath)) lines.AddRange(File.ReadAllLines(iniFilePath));
            int sectionLine = lines.FindIndex(l => l.Trim() == "[" + section + "]");
            if (sectionLine < 0)
            {
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            else
            {
                int i = sectionLine + 1;
                // The scan stops at the next header or at the end of the file. If the key is not
                // found, the new line is inserted at that point, which is the end of the section.
                while (i < lines.Count && !lines[i].Trim().StartsWith("["))
                {
                    string s = lines[i].Trim();
                    if (s.IndexOf('=') > 0 && s.Substring(0, s.IndexOf('=')).Trim() == key) break;
                    i++;
                }
                if (i < lines.Count && !lines[i].Trim().StartsWith("["))
                    lines[i] = key + "=" + value;
                else
                    lines.Insert(i, key + "=" + value);
            }
            try
            {
                File.WriteAllLines(iniFilePath, lines.ToArray());
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
