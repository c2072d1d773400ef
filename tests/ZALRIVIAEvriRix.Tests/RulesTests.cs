using System.IO;
using Microsoft.International.Converters.PinYinConverter;
using Xunit;

namespace ZALRIVIA.EvriRix.Tests
{
    public class RulesTests
    {
        static string Temp(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "evririx-tests");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            if (File.Exists(path)) File.Delete(path);
            return path;
        }

        // The settings and data files: a missing file is made, a write is on disk at once (another
        // reader sees it), empty keys and Chinese text read back, an erased section is gone.
        [Fact]
        public void IniFileKeepsWhatItWasWritten()
        {
            string path = Temp("rules.ini");
            var ini = new UseIniFile(path);
            ini.WriteString("Language", "", "ZH");
            ini.WriteString("信道", "名称", "信道一");
            ini.WriteInteger("Count", "", 42);
            ini.WriteString("Gone", "k", "v");
            ini.EraseSection("Gone");
            Assert.True(File.Exists(path));
            var again = new UseIniFile(path);
            Assert.Equal("ZH", again.ReadString("Language", "", ""));
            Assert.Equal("信道一", again.ReadString("信道", "名称", ""));
            Assert.Equal(42, again.ReadInteger("Count", "", 0));
            Assert.Equal("none", again.ReadString("Gone", "k", "none"));
        }

        // The exported version parameters decode to what was encoded; a changed file is refused
        // and nothing is written.
        [Fact]
        public void EncodedFileDecodesOnlyWhenUnchanged()
        {
            string src = Temp("vp-export.ini"), dst = Temp("vp-import.ini");
            File.WriteAllText(src, "[ModelName]\n=TD5508\n");
            Base64FileHandler.EncodeFileWithIntegrity(src, null);
            Assert.DoesNotContain("TD5508", File.ReadAllText(src));
            Assert.True(Base64FileHandler.DecodeFileWithIntegrity(src, dst));
            Assert.Equal("[ModelName]\n=TD5508\n", File.ReadAllText(dst));

            File.Delete(dst);
            string text = File.ReadAllText(src);
            File.WriteAllText(src, text.Substring(0, 4) + (text[4] == 'A' ? 'B' : 'A') + text.Substring(5));
            Assert.False(Base64FileHandler.DecodeFileWithIntegrity(src, dst));
            Assert.False(File.Exists(dst));
        }

        // A name's second copy: each Chinese character by its reading in a word the dictionary
        // knows (银行 is yin2 hang2, not yin2 xing2), other characters kept in place.
        [Fact]
        public void NamesAreConvertedByTheirReading()
        {
            FormMain m = TestEnv.NewMain();
            string converted = (string)TestEnv.Call(m, "getConvertString", "A银行1");
            Assert.Equal(4, converted.Length);
            Assert.Equal('A', converted[0]);
            Assert.Equal('1', converted[3]);
            Assert.Equal("YIN2", new ChineseChar(converted[1]).Pinyins[0]);
            Assert.Equal("HANG2", new ChineseChar(converted[2]).Pinyins[0]);
            m.Dispose();
        }

        // The default RX group list names fit their field in the longest language: list 32 of
        // each protocol (DPMR 0, DMR 1, NXDN 5) in English.
        [Fact]
        public void DefaultRxGroupListNamesFitTheirField()
        {
            FormMain m = TestEnv.NewMain(LanguageEnum.EN);
            foreach (byte type in new byte[] { 0, 1, 5 })
                TestEnv.Call(m, "CommonRxGroupListinfo_InitSet", new System.Collections.Generic.Dictionary<byte, byte[]>(), type, 32);
            m.Dispose();
        }
    }
}
