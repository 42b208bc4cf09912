using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;

namespace libCommon
{
    public static class libCommon
    {
        private const string _xorKey = "obroRen";                                       // db.dat编码密钥

        /// <summary>
        /// XORs each character with the key, so one call encodes and the same call decodes. The key
        /// characters are below 0x80, so only the low bits change: ASCII stays ASCII and a CJK
        /// character or surrogate stays in its range, and the text survives UTF-8 files.
        /// </summary>
        public static string xorEncDecryptString(string text)
        {
            StringBuilder sb = new StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                sb.Append((char)(text[i] ^ _xorKey[i % _xorKey.Length]));
            }
            return sb.ToString();
        }
        public static void CreateFolder(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }
        public static bool IsFileExists(string path)
        {
            return File.Exists(path);
        }
        public static bool IsConnectedToInternet()
        {
            return NetworkInterface.GetAllNetworkInterfaces().Any(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
        }
    }
}
