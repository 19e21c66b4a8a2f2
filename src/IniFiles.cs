/*
 * Keeps key=value settings grouped under [section] headers in one text file and holds no cache, so
 * the file on disk is the only shared state. ReadString and WriteString both load the file through
 * ReadLines and locate the key with FindKey. A write then replaces the matching line in place,
 * inserts the key after its section header, or appends a new section at the end. Finally it saves
 * every line as UTF-8.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PQA
{
    /// <summary>
    /// An INI file of "[section]" lines and "key=value" lines, such as MyConfig.INI in
    /// Form_main.strDir. Each call reads the file anew; each write rewrites it.
    /// </summary>
    public class IniFiles
    {
        private readonly string fileName;

        public IniFiles(string fileName)
        {
            this.fileName = fileName;
        }

        public bool ExistINIFile()
        {
            return File.Exists(fileName);
        }

        public string ReadString(string section, string key, string defaultValue)
        {
            List<string> lines = ReadLines();
            int index = FindKey(lines, section, key);
            // The value is everything after the first '=', trimmed, so "a = b=c" gives "b=c"; a
            // missing file, section or key gives defaultValue.
            return index < 0 ? defaultValue : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        public void WriteString(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            int index = FindKey(lines, section, key);
            if (index >= 0)
            {
                // The replaced line loses its original indentation and the spacing around '='.
                lines[index] = key + "=" + value;
            }
            else
            {
                int sectionLine = lines.FindIndex(l => l.Trim() == "[" + section + "]");
                if (sectionLine < 0)
                {
                    lines.Add("[" + section + "]");
                    lines.Add(key + "=" + value);
                }
                else
                {
                    // Each new key goes directly under the header, so the newest key comes before
                    // the older ones in that section.
                    lines.Insert(sectionLine + 1, key + "=" + value);
                }
            }
            File.WriteAllLines(fileName, lines, Encoding.UTF8);
        }

        public void WriteBool(string section, string key, bool value)
        {
            WriteString(section, key, value ? "1" : "0");
        }

        private List<string> ReadLines()
        {
            // A missing file reads as empty, so the first WriteString creates the file holding
            // just one section.
            return File.Exists(fileName) ? new List<string>(File.ReadAllLines(fileName)) : new List<string>();
        }

        /// <summary>The line of key inside section, or -1.</summary>
        private static int FindKey(List<string> lines, string section, string key)
        {
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("["))
                {
                    // Any line starting with '[' ends the current section, so a key is found only
                    // between its own header and the next header. Names match case-sensitively,
                    // and when a key repeats the first match wins.
                    inSection = line == "[" + section + "]";
                }
                else if (inSection && line.Contains("=") && line.Substring(0, line.IndexOf('=')).Trim() == key)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
