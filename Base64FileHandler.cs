using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ZALRIVIA.EvriRix
{
    /// <summary>
    /// 版本参数文件编码。An encoded file is two lines: the Base64 text of the plain file, then
    /// "SHA256=" and the hex SHA-256 of the plain bytes, which decoding checks.
    /// </summary>
    public static class Base64FileHandler
    {
        private const string HashTag = "SHA256=";

        /// <summary>
        /// Encodes sourcePath into targetPath; a null targetPath encodes the file in place.
        /// </summary>
        public static void EncodeFileWithIntegrity(string sourcePath, string targetPath)
        {
            byte[] data = File.ReadAllBytes(sourcePath);
            string text = Convert.ToBase64String(data) + "\r\n" + HashTag + Hash(data) + "\r\n";
            File.WriteAllText(targetPath ?? sourcePath, text, Encoding.ASCII);
        }

        /// <summary>
        /// Writes the plain file to targetPath and returns true only when sourcePath is an encoded
        /// file whose content still matches its hash; otherwise nothing is written.
        /// </summary>
        public static bool DecodeFileWithIntegrity(string sourcePath, string targetPath)
        {
            byte[] data;
            try
            {
                string[] lines = File.ReadAllText(sourcePath, Encoding.ASCII).Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                if (lines.Length != 2 || !lines[1].StartsWith(HashTag))
                {
                    return false;
                }
                data = Convert.FromBase64String(lines[0]);
                if (!string.Equals(Hash(data), lines[1].Substring(HashTag.Length).Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
            }
            catch (FormatException)
            {
                return false;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(targetPath)));
            File.WriteAllBytes(targetPath, data);
            return true;
        }

        private static string Hash(byte[] data)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return BitConverter.ToString(sha.ComputeHash(data)).Replace("-", "");
            }
        }
    }
}
