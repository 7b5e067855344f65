/*
 * Checks TLV.parseTLVData on hex text and on bytes: tag sizes, short and long lengths, constructed
 * tags, zero padding and input that is cut off. The parser returns a flat list in which a
 * constructed tag comes before the tags inside it. getTagValue finds a value by tag name in that
 * list, so inner tags are reachable directly.
 */
using System;
using System.Linq;
using TelsaLio;
using Xunit;

namespace PCIPEDHASim.Tests
{
    public class TLVTests
    {
        [Fact]
        public void ConstructedTagsKeepTheirValueAndListTheirInnerTags()
        {
            // F9 holds DFDF55 and FA; FA holds DFDF3F, as a CA public key reply does.
            var list = TLV.parseTLVData("F90EDFDF550102FA07DFDF3F03A00000");

            Assert.Equal(new[] { "F9", "DFDF55", "FA", "DFDF3F" }, list.Select(t => t.Tag));
            Assert.Equal("DFDF550102FA07DFDF3F03A00000", TLV.getTagValue(list, "F9"));
            Assert.Equal("A00000", TLV.getTagValue(list, "DFDF3F"));
        }

        [Fact]
        public void TwoAndThreeByteTagsAreRead()
        {
            var list = TLV.parseTLVData(new byte[] { 0x9F, 0x02, 0x01, 0x11, 0xDF, 0xDF, 0x22, 0x01, 0x22 });

            Assert.Equal("11", TLV.getTagValue(list, "9F02"));
            Assert.Equal("22", TLV.getTagValue(list, "DFDF22"));
        }

        [Fact]
        public void LongFormLengthsAreRead()
        {
            byte[] value = Enumerable.Repeat((byte)0xAB, 300).ToArray();
            // 82 says two length bytes follow, 01 2C, giving 300; 81 says one follows, giving 1.
            byte[] data = new byte[] { 0xDF, 0xDF, 0x7B, 0x82, 0x01, 0x2C }.Concat(value).Concat(new byte[] { 0x5A, 0x81, 0x01, 0x42 }).ToArray();

            var list = TLV.parseTLVData(data);

            // 300 bytes show as 600 hex characters.
            Assert.Equal(600, TLV.getTagValue(list, "DFDF7B").Length);
            Assert.Equal("42", TLV.getTagValue(list, "5A"));
        }

        [Fact]
        public void HexTextAndBytesGiveTheSameObjects()
        {
            // Lower case and spaces are accepted, and the tag is returned in upper case.
            var fromText = TLV.parseTLVData("5a 02 12 34");
            var fromBytes = TLV.parseTLVData(utils.HexStringToByteArray("5A021234"));

            Assert.Equal("5A", fromText[0].Tag);
            Assert.Equal(fromBytes[0].Value, fromText[0].Value);
            Assert.Equal("1234", fromText[0].Value);
        }

        [Fact]
        public void ZeroPaddingBeforeBetweenAndAfterObjectsIsSkipped()
        {
            // A framed reply is padded with '00' bytes to the cipher block.
            var list = TLV.parseTLVData("00005A0212340000F90495020102000000");

            Assert.Equal(new[] { "5A", "F9", "95" }, list.Select(t => t.Tag));
            Assert.Equal("0102", TLV.getTagValue(list, "95"));
        }

        [Fact]
        public void InputCutShortIsRefused()
        {
            // 9F02 claims 6 bytes but only 1 follows, and a lone 9F lacks its tag's second byte.
            Assert.Throws<FormatException>(() => TLV.parseTLVData("9F020612"));
            Assert.Throws<FormatException>(() => TLV.parseTLVData("9F"));
        }
    }
}
