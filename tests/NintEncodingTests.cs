/*
 * Xunit facts pinning NintEncoding's byte formats with fixed arrays: integer Encode and Decode,
 * and the string pair Unicode and ToString, including a round trip.
 */
using Xunit;
public class NintEncodingTests {
    [Fact]
    public void EncodeEndsSomeLengthsWithZero () {
        Assert.Equal(new byte[] {0xAC, 0x01}, NintEncoding.Encode(300));
        // 300 encodes to two bytes ending in 0x01, while 200 needs a trailing 0x00.
        Assert.Equal(new byte[] {0xC8, 0x00}, NintEncoding.Encode(200));
    }
    [Fact]
    public void DecodeReadsThreeBytes () {
        Assert.Equal(16512, NintEncoding.Decode(new byte[] {0x80, 0x80, 0x00}));
    }
    [Fact]
    public void UnicodeDropsZeroUnlessAsciiFollows () {
        Assert.Equal(new byte[] {0xAD, 0x9B, 0xAD, 0x9B, 0x00, 0x41}, NintEncoding.Unicode("中中A"));
        Assert.Equal(new byte[] {0xAD, 0x9B}, NintEncoding.Unicode("中"));
    }
    [Fact]
    public void ToStringRoundTripsAndReplacesBadCodePoints () {
        Assert.Equal("héllo €😀", NintEncoding.ToString(NintEncoding.Unicode("héllo €😀")));
        // Seven input bytes are expected to yield exactly three replacement characters and nothing
        // else.
        Assert.Equal("\uFFFD\uFFFD\uFFFD", NintEncoding.ToString(new byte[] {0, 0x80, 0xAF, 0x02, 0x80, 0xFF, 0x42}));
    }
}
