using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace ZALRIVIA.EvriRix.Entity
{
    /// <summary>
    /// 拼音字典: the Key and Value attributes of each Item element of an XML file, e.g.
    /// &lt;Item Key="重庆" Value="chong2 qing4" /&gt; (Dictionary.xml, word to toned pinyin) or
    /// &lt;Item Key="zhong1" Value="中" /&gt; (Dictionary2.xml, toned syllable to one character).
    /// A relative path is taken from the program's folder; each file is read once.
    /// </summary>
    public class PinyinDictionary
    {
        private static Dictionary<string, Dictionary<string, string>> loaded = new Dictionary<string, Dictionary<string, string>>();

        public Dictionary<string, string> Dictionary { get; private set; }

        public PinyinDictionary(string xmlPath)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, xmlPath);
            Dictionary<string, string> dic;
            lock (loaded)
            {
                if (!loaded.TryGetValue(path, out dic))
                {
                    dic = new Dictionary<string, string>();
                    XmlDocument doc = new XmlDocument();
                    using (FileStream fs = File.OpenRead(path))
                    {
                        doc.Load(fs);
                    }
                    foreach (XmlElement item in doc.DocumentElement.GetElementsByTagName("Item"))
                    {
                        dic[item.GetAttribute("Key")] = item.GetAttribute("Value");
                    }
                    loaded.Add(path, dic);
                }
            }
            // Each caller gets its own copy, so a change by one cannot reach the others.
            Dictionary = new Dictionary<string, string>(dic);
        }
    }
}
