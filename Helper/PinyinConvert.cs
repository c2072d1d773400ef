/*
 * Rewrites the Chinese characters in a string by converting them to tone-marked pinyin and back,
 * leaving every other character in its place. getConvertString pulls out the CJK characters.
 * ConvertCnToPinyin segments them against the word list of Dictionary.xml and maps each segment to
 * pinyin, falling back to ChineseChar's first reading for an unknown single character.
 * ConvertPinyinToCn then maps each space-separated syllable back through Dictionary2.xml. Both
 * converters show a FormMsg dialog, with text from FormMain's resources, and return an empty
 * string when they reject their input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Resources;
using Microsoft.International.Converters.PinYinConverter;
using ZALRIVIA.EvriRix.Entity;

namespace ZALRIVIA.EvriRix.Helper
{
    /// <summary>
    /// 写入词条时拼音转换功能
    /// </summary>
    class PinyinConvert
    {
        private ComponentResourceManager res = new ComponentResourceManager(typeof(FormMain));
        private string filename = "Dictionary\\\\Dictionary.xml";
        private string filename2 = "Dictionary\\\\Dictionary2.xml";

        // 是否将数字转换为汉字，例如100转换为"一百"。
        private bool isTransform = false;

        #region
        // 获取汉字发音,汉字拼音（带声调）
        public static System.Collections.ObjectModel.ReadOnlyCollection<string> GetPinYinWithTone(char inputChar)
        {
            ChineseChar chineseChar = new ChineseChar(inputChar);
            return chineseChar.Pinyins;
        }
        //获取汉字拼音数目
        public static short GetPinYinCount(char inputChar)
        {
            ChineseChar chineseChar = new ChineseChar(inputChar);
            return chineseChar.PinyinCount;
        }
        //获取汉字第一个发音（带语调）
        public static string GetFirstPinYinCount(char inputChar)
        {
            // Takes the first reading that ChineseChar lists for the character; ConvertCnToPinyin
            // lowercases it before use.
            return GetPinYinWithTone(inputChar)[0];
        }

        /// <summary>
        /// 拼音转汉字
        /// </summary>
        /// <param name="sourceString"></param>
        /// <returns></returns>
        private string ConvertPinyinToCn(string sourceString)
        {
            string targetString = "";
            if (string.IsNullOrEmpty(sourceString))
            {
                MsgboxShow(res.GetString("MESSAGEBOX_STR[9]"), res.GetString("MSGBOX_STR_OK"), "", res.GetString("tip_pinyin_null"));
                return targetString;
            }
            PinyinDictionary pinyinDic = new PinyinDictionary(filename2);
            List<string> pinyins = sourceString.Split(' ').ToList();
            foreach (var item in pinyins)
            {
                // The digit 5 is removed before lookup, so "ma5" is looked up as "ma". A syllable
                // missing from Dictionary2.xml adds "," instead of text, and the pieces are
                // concatenated with no separator.
                targetString += pinyinDic.Dictionary.ContainsKey(item.Replace("5", "")) ? pinyinDic.Dictionary[item.Replace("5", "")] : ",";
            }
            targetString = targetString.Trim();
            return targetString;
        }
        /// <summary>
        /// 汉字转拼音
        /// </summary>
        /// <param name="sourceString"></param>
        /// <param name="isWithTone">用来指定返回值中是否包含音调，true：包含，false：不包含</param>
        /// <returns></returns>
        private string ConvertCnToPinyin(string sourceString, bool isWithTone)
        {
            string targetString = "";

            if (string.IsNullOrEmpty(sourceString))
            {
                MsgboxShow(res.GetString("MESSAGEBOX_STR[9]"), res.GetString("MSGBOX_STR_OK"), "", res.GetString("tip_pinyin_null"));
                return targetString;
            }
            if (!CheckInputText(sourceString))
            {
                MsgboxShow(res.GetString("MESSAGEBOX_STR[9]"), res.GetString("MSGBOX_STR_OK"), "", res.GetString("tip_pinyin_all_chinese"));
                return targetString;
            }
            PinyinDictionary pinyinDic = new PinyinDictionary(filename);
            List<string> pyDictionary = pinyinDic.Dictionary.Keys.ToList<string>();

            var retList = Segmentation.SegMMLeftToRight(sourceString, ref pyDictionary);
            if (null == retList)
            {
                MessageBox.Show("正向分词模块执行失败");
                return targetString;
            }



            String tmp = ""; // 拼音字典搜索出的字或词
            foreach (string item in retList)
            {
                // A single character absent from Dictionary.xml falls back to its first
                // ChineseChar reading; every other segment is read directly from the dictionary.
                if (item.Length == 1 && !pinyinDic.Dictionary.ContainsKey(item))
                {
                    // 当一个汉字及其后续汉字无法在字典里匹配时将其对应为首拼音
                    tmp = GetFirstPinYinCount(item.ToCharArray()[0]).ToLower();
                }
                else
                {
                    tmp = pinyinDic.Dictionary[item].ToLower();
                }
                if (!isWithTone)
                {
                    // Without tones every digit is stripped, so "zhong1" becomes "zhong".
                    tmp = Regex.Replace(tmp, "\\d", "");
                }

                targetString += tmp;
                // Segments are separated by one space, the separator ConvertPinyinToCn splits on;
                // Trim removes the final one.
                targetString += " ";
            }
            targetString = targetString.Trim();
            return targetString;

        }

        private bool CheckInputText(string inputStr)
        {
            if (string.IsNullOrEmpty(inputStr))
                return false;
            // Matches only CJK ideographs U+4E00 to U+9FA5. Digits, Latin letters, line breaks
            // and punctuation fail.
            string  pattern = "^[\\u4e00-\\u9fa5]+$";

            if (Regex.IsMatch(inputStr, pattern))
            {
                return true;
            }
            else
                return false;
        }

        #endregion


        #region

        public string getConvertString(string source)
        {
            // isTransform starts false and this class never sets it, so digits pass through
            // unchanged here.
            if (isTransform)
            {
                source = NumberFormat.ConvertDigitsToChinese(source);
            }
            List<int> listNum = new List<int>();
            string strCN = "";
            //取出汉字
            for (int i = 0; i < source.Count(); i++)
            {
                if (CheckInputText(source[i].ToString()))
                {
                    strCN = strCN + source[i];
                }
                else
                {
                    // Indices of non-CJK characters are recorded in ascending order and refer to
                    // positions in the original source.
                    listNum.Add(i);
                }
            }
            //输出汉语拼音
            string strCNToPy = "";
            string strPYToCN = "";
            if (strCN != "")
            {
                strCNToPy = ConvertCnToPinyin(strCN, true);
                strPYToCN = ConvertPinyinToCn(strCNToPy);
            }
            // Inserting in ascending order puts each character back at its original position, as
            // long as the round trip returns one character per CJK character. Example: "A中1" gives
            // strCN "中" and listNum [0, 2]. If the round trip returns "中", inserting 'A' at 0
            // gives "A中", and inserting '1' at 2 gives "A中1".
            for (int i = 0; i < listNum.Count; i++)
            {
                strPYToCN = strPYToCN.Insert(listNum[i], source[listNum[i]].ToString());
            }
            //点转“典”
            strPYToCN = strPYToCN.Replace(".", "典");
            return strPYToCN;
        }
        #endregion

        /// <summary>
        /// Returns true only when the dialog closes with DialogResult.OK.
        /// </summary>
        private bool MsgboxShow(string titlestr, string acceptedstr, string cancelstr, string showmsg)
        {
            bool retVal = false;
            FormMsg form_Msg = new FormMsg(titlestr, acceptedstr, cancelstr, showmsg);
            //Modal Form接着先创建窗体实例，然后调用ShowDialog() method 启动模式对话框。
            if (form_Msg.ShowDialog() == DialogResult.OK)
            {
                retVal = true;
            }
            return retVal;
        }
    }
}
