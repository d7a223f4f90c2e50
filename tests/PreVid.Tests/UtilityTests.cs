/*
 * Checks Utility.DeserializeValues, which turns key=value lines such as ffprobe's output into a
 * dictionary.
 */
using Xunit;

namespace PreVid.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void DeserializeValuesReadsKeyValueLinesAndSkipsOthers()
        {
            // Lines are split at their first '=' only, so "TAG:title=a=b" gives "a=b"; the section
            // lines and the blank line have no '=' and are skipped, leaving 3.
            var values = Utility.DeserializeValues("[STREAM]\nindex=0\r\ncodec_type=video\nTAG:title=a=b\n\n[/STREAM]\n");

            Assert.Equal(3, values.Count);
            Assert.Equal("0", values["index"]);
            Assert.Equal("video", values["codec_type"]);
            Assert.Equal("a=b", values["TAG:title"]);
        }

        [Fact]
        public void DeserializeValuesOfNothingIsEmpty()
        {
            Assert.Empty(Utility.DeserializeValues(null));
            Assert.Empty(Utility.DeserializeValues(""));
        }

        [Fact]
        public void DeserializeValuesKeepsTheLastOfARepeatedKey()
        {
            Assert.Equal("2", Utility.DeserializeValues("pan=1\npan=2")["pan"]);
        }
    }
}
