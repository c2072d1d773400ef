/*
 * Holds the version and branding settings kept in VersionParameter.ini, loads them through
 * UseIniFile and copies them into static fields of FormMain and FormPreload. The constructor calls
 * fileToInfo, which keeps the UseIniFile instance in dataFile. updateLanguage and
 * updateSelectedFreqId write single keys back through that same instance. updateFormMainInfo
 * converts the stored strings and integers into the enums and booleans the forms use, and
 * getVersionParameterPath places the file under the roaming application data folder, keyed by the
 * executable's folder name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ZALRIVIA.EvriRix
{
    /// <summary>
    /// 版本参数
    /// </summary>
    public class VersionParameter
    {
        /// <summary>
        /// 语言
        /// </summary>
        public string language = "ZH";
        /// <summary>
        /// 版本类型
        /// </summary>
        public int versionType = (int)VersionType.THREE_MODE;
        /// <summary>
        /// 型号名
        /// </summary>
        public string modelName = "TD5508";
        /// <summary>
        /// 是否启用DEBUG
        /// </summary>
        public int debugRF = 0;
        /// <summary>
        /// 0 为DMR、NXDN双加载， 1为NXDN加载， 2为DMR加载
        /// </summary>
        public int digtalType = 0;
        /// <summary>
        /// 是否支持录音
        /// </summary>
        public int recorder = 1;
        /// <summary>
        /// 选择的频段
        /// </summary>
        public string deviceFreqRanges = "7";
        public int brandType = 2;
        public string branIconName = "TDCPS.png";
        public string logoName = "TDCPS.ico";
        /// <summary>
        /// 自定义超宽频频段列表
        /// </summary>
        public System.Collections.Generic.List<FreqRangeModel.CustomFreqRange> customFreqRangeList = new System.Collections.Generic.List<FreqRangeModel.CustomFreqRange>();
        /// <summary>
        /// 当前机器选定的频段
        /// </summary>
        public int customFreqSelectIndex = 0;

        /// <summary>
        /// 参数文件数据
        /// </summary>
        private UseIniFile dataFile = null;

        /// <summary>
        /// 通过该版本用户选择的配置文件里面的值加载该参数
        /// </summary>
        /// <param name="paramFilePath">版本参数配置文件的某一示例</param>
        public VersionParameter(string paramFilePath)
        {
            // Loading runs here, so every field initializer is overwritten before the constructor
            // returns. The one exception is customFreqRangeList, which stays empty when the
            // customFreqRange value is empty.
            fileToInfo(paramFilePath);
        }

        /// <summary>
        /// 将配置文件所有信息导入当前实例
        /// </summary>
        /// <param name="paramFilePath"></param>
        public void fileToInfo(string paramFilePath)
        {
            if (null != dataFile)
                dataFile = null;

            dataFile = new UseIniFile(paramFilePath);

            language = dataFile.ReadString("Language", "", "");
            versionType = dataFile.ReadInteger("VersionType", "", 0);
            modelName = dataFile.ReadString("ModelName", "", "");
            debugRF = dataFile.ReadInteger("DBG", "", 0);
            digtalType = dataFile.ReadInteger("DigType", "", 0);
            recorder = dataFile.ReadInteger("Recorder", "", 1);
            deviceFreqRanges = dataFile.ReadString("SelectedFreqRange", "", "7");
            brandType = dataFile.ReadInteger("BrandType", "", 7);
            branIconName = dataFile.ReadString("brandIconName", "", "");
            logoName = dataFile.ReadString("logoName", "", "");
            customFreqSelectIndex = dataFile.ReadInteger("customFreqSelectIndex", "", 0);

            string tmp = dataFile.ReadString("customFreqRange", "", "");
            if (tmp != null && tmp.Length > 0)
            {
                // The list is cleared only when the key has text, so calling fileToInfo again on a
                // file with an empty value keeps the ranges already loaded.
                customFreqRangeList.Clear();
                String[] freqRange = tmp.Split(',');

                foreach (string one in freqRange)
                {
                    // 输入 300 - 301, 截取后变为300 - 301，拆分判断
                    string[] segStr = one.Split('-');

                    // Each comma-separated item is split on '-'. NumberStyles.Any with
                    // InvariantCulture accepts surrounding spaces and '.' as the decimal point, so
                    // "300 - 301" and "300-301" both parse.
                    decimal left;
                    if (!decimal.TryParse(segStr[0], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out left))
                    {
                        // An item that fails to parse is skipped, and the remaining items are
                        // still read.
                        continue;
                    }

                    decimal right;
                    if (!decimal.TryParse(segStr[1], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out right))
                    {
                        continue;
                    }

                    customFreqRangeList.Add(new FreqRangeModel.CustomFreqRange(left, right));
                }

            }
        }

        /// <summary>
        /// 将当前对象用到的信息导入到FormMain对象的静态字段
        /// </summary>
        public void updateFormMainInfo()
        {
            FormMain.brandIconName = Path.Combine(System.Windows.Forms.Application.StartupPath, "images", branIconName);
            FormMain.logoIconName = Path.Combine(System.Windows.Forms.Application.StartupPath, "images", logoName);
            // brandType is set before getBrandTypeVersion is called, because that call reads
            // FormMain.brandType.
            FormMain.brandType = (FormMain.CustomBrandType)brandType;
            FormMain.thisver = FormMain.getBrandTypeVersion(FormMain.brandType);

            String str_language = language;
            // Only "ZH" and "CHT" are recognized. Any other value, including an empty one, selects
            // English, and FormMain and FormPreload always get the same language.
            if (language == "ZH")
            {
                FormMain.versionLanguage = LanguageEnum.CHS;
                FormPreload.lang = LanguageEnum.CHS;
            }
            else if (language == "CHT")
            {
                FormMain.versionLanguage = LanguageEnum.TW;
                FormPreload.lang = LanguageEnum.TW;
            }
            else
            {
                FormMain.versionLanguage = LanguageEnum.EN;
                FormPreload.lang = LanguageEnum.EN;
            }

            FormMain.versionType = (VersionType)versionType;
            FormMain.modelName = modelName;
            // Only the value 1 turns the flag on; any other number, including 2, leaves it false.
            // The same rule applies to recorder below.
            FormMain.rfVersion = (debugRF == 1) ? true : false;
            // The integer is cast directly, so 0, 1 and 2 become PRE_DMR, PRE_NXDN and
            // PRE_DMR_OR_NXDN, and other numbers become unnamed enum values.
            FormPreload.preload_type = (PreloadType)digtalType;
            FormMain.recorderSupport = (recorder == 1) ? true : false;
        }


        //以下为定制化属性


        public void updateLanguage(LanguageEnum l)
        {
            // Reverses the mapping in updateFormMainInfo: TW is saved as "CHT", and anything other
            // than CHS or TW is saved as "EN". The value is written straight to the file through
            // dataFile.
            if (l == LanguageEnum.CHS)
            {
                language = "ZH";
            }
            else if (l == LanguageEnum.TW)
            {
                language = "CHT";
            }
            else
            {
                language = "EN";
            }

            dataFile.WriteString("Language", "", language);
        }

        public void updateSelectedFreqId(int i)
        {
            // Out-of-range indices are ignored and nothing is written; with two custom ranges,
            // only 0 and 1 are saved.
            if (i < 0 || i >= customFreqRangeList.Count)
            {
                return;
            }
            else
            {
                customFreqSelectIndex = i;
                dataFile.WriteInteger("customFreqSelectIndex", "", customFreqSelectIndex);
            }
        }

        public static string customFreqRangeListToString(List<FreqRangeModel.CustomFreqRange> list) 
        {
            StringBuilder sb = new StringBuilder();
            foreach (FreqRangeModel.CustomFreqRange f in list) {
                sb.Append(f.freqRangeString).Append(",");
            }

            // Drops the trailing comma, so ranges 300-301 and 400-480 give "300-301,400-480",
            // which fileToInfo parses back. An empty list gives an empty string.
            if (sb.Length > 0)
                sb.Length--;
            return sb.ToString();
        }

        public static string getVersionParameterPath()
        {
            string applicationDataFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            // For an executable inside a folder named Radio, this gives
            // ApplicationData\BBRadio\Radio\VersionParameter.ini, so installs in differently named
            // folders keep separate settings.
            string path = Path.Combine(applicationDataFolderPath, "BBRadio", GetLastFolderName(), "VersionParameter.ini");

            return path;
        }

        // 获取当前exe文件所存储的文件夹，只有最后一个文件名夹名
        public static string GetLastFolderName()
        {
            // 获取当前应用程序可执行文件的完整路径
            string exePath = System.Windows.Forms.Application.ExecutablePath;
            // 使用 Path.GetDirectoryName 获取exe文件所在的文件夹路径
            string folderPath = Path.GetDirectoryName(exePath);

            // When GetDirectoryName returns null or blank, the path root without its trailing
            // separator is used, or "RootDirectory" if there is no root.
            if (string.IsNullOrWhiteSpace(folderPath))
            {
                // 返回根目录或默认名称
                return Path.GetPathRoot(exePath)?.TrimEnd(Path.DirectorySeparatorChar) ?? "RootDirectory";
            }
            // 使用 DirectoryInfo 获取文件夹名称，包括最后恶一级目录
            DirectoryInfo dirInfo = new DirectoryInfo(folderPath);
            return dirInfo.Name;
        }
    }
}
