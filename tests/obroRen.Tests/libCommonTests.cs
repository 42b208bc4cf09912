/*
 * Tests two libCommon helpers against real files in a fresh Harness folder: the INI helper must
 * change one key in place and add a missing key to its section, and the xor string function,
 * applied twice, must give back the original text after a file write and read.
 */
using System.IO;
using libCommon;
using Xunit;

namespace obroRen.Tests
{
    public class libCommonTests
    {
        [Fact]
        public void IniWriteStringKeepsOtherLinesAndAddsAMissingKey()
        {
            string path = Path.Combine(Harness.NewFolder(), "config.ini");
            // The same key under [other] must keep 7, so writes must stay within their section.
            File.WriteAllText(path, "# 注释\n[config]\ntbDataName=db.dat\ntbVersion=0\n\n[other]\ntbVersion=7");
            libIniHelper ini = new libIniHelper(path);
            ini.WriteString("config", "tbVersion", "20261201");
            ini.WriteString("config", "tbVersionUrl", "http://127.0.0.1:8731/data_version.json");
            // The added key goes after the last key of [config], before the blank line.
            Assert.Equal(new[] { "# 注释", "[config]", "tbDataName=db.dat", "tbVersion=20261201", "tbVersionUrl=http://127.0.0.1:8731/data_version.json", "", "[other]", "tbVersion=7" }, File.ReadAllLines(path));
            Assert.Equal("7", ini.ReadString("other", "tbVersion", ""));
        }

        [Fact]
        public void DbDatEncodingRoundTripsThroughAFile()
        {
            // Mixed CRLF and LF endings, a character outside the Basic Multilingual Plane and
            // empty fields test that line breaks and surrogate pairs survive the round trip.
            string text = "tb0001|语文一年级上册|统编版|小学,语文,|http://127.0.0.1/transcode/image/\r\ntb0002|𠀀数学·三年级|其他||\n";
            string path = Path.Combine(Harness.NewFolder(), "db.dat");
            File.WriteAllText(path, libCommon.libCommon.xorEncDecryptString(text));
            string encoded = File.ReadAllText(path);
            Assert.DoesNotContain("语文", encoded);
            Assert.Equal(text, libCommon.libCommon.xorEncDecryptString(encoded));
        }
    }
}
