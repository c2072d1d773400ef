// Stand-in for the outside library Microsoft.International.Converters.PinYinConverter (ChnCharInfo),
// which no package registry here serves: only the members the program uses. The readings come
// from the Unicode Han database's kMandarin field, which the build copies next to the program as
// Unihan_kMandarin.txt (lines "U+4E2D<TAB>kMandarin<TAB>zhōng").
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Text;

namespace Microsoft.International.Converters.PinYinConverter
{
    public class ChineseChar
    {
        private static Dictionary<char, string[]> readings;
        private static readonly object sync = new object();

        private ReadOnlyCollection<string> pinyins;

        /// <summary>
        /// Throws NotSupportedException for a character without a Mandarin reading.
        /// </summary>
        public ChineseChar(char ch)
        {
            string[] list;
            if (!Readings().TryGetValue(ch, out list))
            {
                throw new NotSupportedException("Character is not supported: " + ch);
            }
            pinyins = new ReadOnlyCollection<string>(list);
        }

        /// <summary>
        /// The readings, most common first, in capitals with the tone as a digit (5 for the
        /// neutral tone) and V for ü: "ZHONG1", "LV4".
        /// </summary>
        public ReadOnlyCollection<string> Pinyins
        {
            get { return pinyins; }
        }

        public short PinyinCount
        {
            get { return (short)pinyins.Count; }
        }

        private static Dictionary<char, string[]> Readings()
        {
            lock (sync)
            {
                if (readings == null)
                {
                    Dictionary<char, string[]> table = new Dictionary<char, string[]>();
                    foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Unihan_kMandarin.txt"), Encoding.UTF8))
                    {
                        string[] fields = line.Split('\t');
                        int code;
                        if (fields.Length < 3 || fields[1] != "kMandarin" || !int.TryParse(fields[0].Substring(2), System.Globalization.NumberStyles.HexNumber, null, out code) || code > 0xFFFF)
                        {
                            continue;
                        }
                        string[] values = fields[2].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        for (int i = 0; i < values.Length; i++)
                        {
                            values[i] = ToneNumber(values[i]);
                        }
                        table[(char)code] = values;
                    }
                    readings = table;
                }
                return readings;
            }
        }

        /// <summary>
        /// "zhōng" to "ZHONG1": the tone mark becomes a digit after the syllable.
        /// </summary>
        private static string ToneNumber(string reading)
        {
            StringBuilder sb = new StringBuilder();
            int tone = 5;
            foreach (char c in reading.Normalize(NormalizationForm.FormD))
            {
                switch (c)
                {
                    case '\u0304': tone = 1; break;
                    case '\u0301': tone = 2; break;
                    case '\u030C': tone = 3; break;
                    case '\u0300': tone = 4; break;
                    case '\u0308': sb[sb.Length - 1] = 'v'; break;
                    default:
                        if (c < '\u0300' || c > '\u036F')
                        {
                            sb.Append(c);
                        }
                        break;
                }
            }
            return sb.ToString().ToUpperInvariant() + tone;
        }
    }
}
