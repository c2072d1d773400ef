using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace ZALRIVIA.EvriRix
{
    /// <summary>
    /// INI 文件读写。Sections and keys match without regard to case; an empty key is a key like any
    /// other (the line "=ZH" under [Language]). Values are trimmed when read. The parsed file is
    /// kept in memory and loaded again when the file's time or length changes; every write is on
    /// disk when it returns (a new key at the end of the last section is appended, anything else
    /// rewrites the file). A missing file is created by the first write. Files are read as UTF-8
    /// (or GBK when they are not valid UTF-8) and written back in the encoding they were read in.
    /// </summary>
    public class UseIniFile
    {
        private class Section
        {
            public string Name;
            // Each line is a key and a value, or, when Key is null, a comment or blank line kept as it was.
            public List<string[]> Lines = new List<string[]>();
            public Dictionary<string, string[]> Keys = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
        }

        private string fileName;
        private List<Section> sections = new List<Section>();
        private Dictionary<string, Section> sectionIndex = new Dictionary<string, Section>(StringComparer.OrdinalIgnoreCase);
        private Encoding encoding = new UTF8Encoding(false);
        private DateTime loadedTime = DateTime.MinValue;
        private long loadedLength = -1;
        // True when the file is empty, missing or ends with a line break, so a line can be appended.
        private bool endsWithNewLine = true;

        public UseIniFile(string fileName)
        {
            this.fileName = fileName;
        }

        public string ReadString(string section, string key, string defaultValue)
        {
            Load();
            Section s;
            string[] line;
            if (sectionIndex.TryGetValue(section, out s) && s.Keys.TryGetValue(key, out line))
            {
                return line[1];
            }
            return defaultValue;
        }

        public int ReadInteger(string section, string key, int defaultValue)
        {
            int value;
            if (int.TryParse(ReadString(section, key, ""), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }
            return defaultValue;
        }

        public void WriteString(string section, string key, string value)
        {
            Load();
            value = (value ?? "").Trim();
            Section s;
            string[] line;
            if (!sectionIndex.TryGetValue(section, out s))
            {
                s = new Section();
                s.Name = section;
                sections.Add(s);
                sectionIndex.Add(section, s);
                line = new string[] { key, value };
                s.Lines.Add(line);
                s.Keys.Add(key, line);
                if (endsWithNewLine)
                {
                    Append("[" + section + "]" + Environment.NewLine + key + "=" + value + Environment.NewLine);
                }
                else
                {
                    Save();
                }
            }
            else if (!s.Keys.TryGetValue(key, out line))
            {
                line = new string[] { key, value };
                s.Lines.Add(line);
                s.Keys.Add(key, line);
                if (s == sections[sections.Count - 1] && endsWithNewLine)
                {
                    Append(key + "=" + value + Environment.NewLine);
                }
                else
                {
                    Save();
                }
            }
            else
            {
                line[1] = value;
                Save();
            }
        }

        public void WriteInteger(string section, string key, int value)
        {
            WriteString(section, key, value.ToString(CultureInfo.InvariantCulture));
        }

        public void EraseSection(string section)
        {
            Load();
            Section s;
            if (sectionIndex.TryGetValue(section, out s))
            {
                sections.Remove(s);
                sectionIndex.Remove(section);
                Save();
            }
        }

        /// <summary>
        /// Parses the file again when it is not the one last read or written here.
        /// </summary>
        private void Load()
        {
            FileInfo fi = new FileInfo(fileName);
            DateTime time = fi.Exists ? fi.LastWriteTimeUtc : DateTime.MinValue;
            long length = fi.Exists ? fi.Length : -1;
            if (time == loadedTime && length == loadedLength)
            {
                return;
            }
            sections.Clear();
            sectionIndex.Clear();
            loadedTime = time;
            loadedLength = length;
            endsWithNewLine = true;
            if (!fi.Exists)
            {
                return;
            }

            byte[] data = File.ReadAllBytes(fileName);
            string text;
            int bom = 0;
            if (data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF)
            {
                encoding = new UTF8Encoding(true);
                bom = 3;
            }
            else if (data.Length >= 2 && data[0] == 0xFF && data[1] == 0xFE)
            {
                encoding = Encoding.Unicode;
                bom = 2;
            }
            try
            {
                if (bom == 0)
                {
                    encoding = new UTF8Encoding(false);
                }
                text = (bom == 2 ? Encoding.Unicode : new UTF8Encoding(false, true)).GetString(data, bom, data.Length - bom);
            }
            catch (DecoderFallbackException)
            {
                // Not UTF-8: a file written by the Windows build in the Chinese ANSI code page.
                encoding = Encoding.GetEncoding(936);
                text = encoding.GetString(data);
            }

            endsWithNewLine = text.Length == 0 || text.EndsWith("\n") || text.EndsWith("\r");

            Section current = new Section();
            current.Name = null;
            sections.Add(current);
            foreach (string raw in text.Split(new string[] { "\r\n", "\n", "\r" }, StringSplitOptions.None))
            {
                string trimmed = raw.Trim();
                int eq = trimmed.IndexOf('=');
                if (trimmed.StartsWith("[") && trimmed.EndsWith("]"))
                {
                    string name = trimmed.Substring(1, trimmed.Length - 2).Trim();
                    if (!sectionIndex.TryGetValue(name, out current))
                    {
                        current = new Section();
                        current.Name = name;
                        sections.Add(current);
                        sectionIndex.Add(name, current);
                    }
                }
                else if (eq >= 0 && !trimmed.StartsWith(";"))
                {
                    string[] line = new string[] { trimmed.Substring(0, eq).Trim(), trimmed.Substring(eq + 1).Trim() };
                    if (!current.Keys.ContainsKey(line[0]))
                    {
                        current.Lines.Add(line);
                        current.Keys.Add(line[0], line);
                    }
                }
                else
                {
                    current.Lines.Add(new string[] { null, raw });
                }
            }
            // The split leaves one empty piece after the last line break.
            if (current.Lines.Count > 0 && current.Lines[current.Lines.Count - 1][0] == null && current.Lines[current.Lines.Count - 1][1] == "")
            {
                current.Lines.RemoveAt(current.Lines.Count - 1);
            }
        }

        private void Save()
        {
            StringBuilder sb = new StringBuilder();
            foreach (Section s in sections)
            {
                if (s.Name != null)
                {
                    sb.Append('[').Append(s.Name).Append(']').Append(Environment.NewLine);
                }
                foreach (string[] line in s.Lines)
                {
                    if (line[0] == null)
                        sb.Append(line[1]).Append(Environment.NewLine);
                    else
                        sb.Append(line[0]).Append('=').Append(line[1]).Append(Environment.NewLine);
                }
            }
            CreateFolder();
            File.WriteAllText(fileName, sb.ToString(), encoding);
            Loaded();
        }

        private void Append(string text)
        {
            CreateFolder();
            bool isNew = !File.Exists(fileName);
            using (FileStream fs = new FileStream(fileName, FileMode.Append, FileAccess.Write))
            {
                byte[] preamble = isNew ? encoding.GetPreamble() : new byte[0];
                byte[] data = encoding.GetBytes(text);
                fs.Write(preamble, 0, preamble.Length);
                fs.Write(data, 0, data.Length);
            }
            Loaded();
        }

        private void CreateFolder()
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(fileName));
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
        }

        /// <summary>
        /// Remembers the file as just written, so the next call does not parse it again.
        /// </summary>
        private void Loaded()
        {
            endsWithNewLine = true;
            FileInfo fi = new FileInfo(fileName);
            loadedTime = fi.LastWriteTimeUtc;
            loadedLength = fi.Length;
        }
    }
}
