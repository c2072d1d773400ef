using System.Text;
using System.Text.RegularExpressions;

namespace ZALRIVIA.EvriRix.Helper
{
    /// <summary>
    /// 数字转汉字
    /// </summary>
    public static class NumberFormat
    {
        private const string Digits = "零一二三四五六七八九";
        private static readonly string[] Units = { "", "十", "百", "千" };
        private static readonly string[] Sections = { "", "万", "亿" };

        /// <summary>
        /// Writes each run of digits as a Chinese number, e.g. "100" as "一百" and "10010" as
        /// "一万零一十". A run with a leading zero or of more than 12 digits is read digit by digit.
        /// </summary>
        public static string ConvertDigitsToChinese(string source)
        {
            return Regex.Replace(source, "[0-9]+", m => ToChinese(m.Value));
        }

        private static string ToChinese(string number)
        {
            StringBuilder sb = new StringBuilder();
            if ((number.Length > 1 && number[0] == '0') || number.Length > 12)
            {
                foreach (char c in number)
                {
                    sb.Append(Digits[c - '0']);
                }
                return sb.ToString();
            }
            bool zero = false;
            bool inSection = false;
            for (int i = 0; i < number.Length; i++)
            {
                int d = number[i] - '0';
                int pos = number.Length - 1 - i;
                if (d == 0)
                {
                    zero = sb.Length > 0;
                }
                else
                {
                    if (zero)
                    {
                        sb.Append('零');
                    }
                    zero = false;
                    inSection = true;
                    // 10 to 19 read 十, 十一 ... rather than 一十.
                    if (!(d == 1 && pos % 4 == 1 && sb.Length == 0))
                    {
                        sb.Append(Digits[d]);
                    }
                    sb.Append(Units[pos % 4]);
                }
                if (pos % 4 == 0 && pos > 0 && inSection)
                {
                    sb.Append(Sections[pos / 4]);
                    inSection = false;
                }
            }
            return sb.Length == 0 ? "零" : sb.ToString();
        }
    }
}
