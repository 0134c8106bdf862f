/*
 * Checks how V31Response splits a received packet into its fields and which packets it refuses.
 */
using System;
using TalleLix.DeviceControls;
using Xunit;

namespace TalleLix.Tests
{
    public class V31ResponseTests
    {
        [Fact]
        public void GoodAnswerGivesItsFieldsAndData()
        {
            // LEN is 9 for this 11-byte packet, two less than its length; the three bytes between
            // RPS3 and 0x03 become Data.
            var res = new V31Response(new byte[] { 0x02, 0x09, 0x33, 0x30, 0x31, 0x32, 0x41, 0x42, 0x43, 0x03, 0x4A });

            Assert.Equal(0x09, res.LEN);
            Assert.Equal(0x33, res.CMD);
            Assert.Equal(0x30, res.RPS1);
            Assert.Equal(0x31, res.RPS2);
            Assert.Equal(0x32, res.RPS3);
            Assert.Equal(new byte[] { 0x41, 0x42, 0x43 }, res.Data);
            Assert.Equal(3, res.DataLength);
            // With LEN 6 there are no data bytes, and Data is null rather than empty.
            Assert.Null(new V31Response(new byte[] { 0x02, 0x06, 0x10, 0x30, 0x30, 0x30, 0x03, 0x25 }).Data);
        }

        [Fact]
        public void BadPacketsAreRejected()
        {
            Assert.Throws<ArgumentNullException>(() => new V31Response(null));
            // A 7-byte array and a 258-byte array give ArgumentException, the latter even though
            // its first byte is not 0x02.
            Assert.Throws<ArgumentException>(() => new V31Response(new byte[] { 0x02, 0x06, 0x10, 0x30, 0x30, 0x03, 0x25 }));
            Assert.Throws<ArgumentException>(() => new V31Response(new byte[258]));
            // A wrong first byte, a wrong byte before the last, or a LEN that does not match the
            // length each give FormatException.
            Assert.Throws<FormatException>(() => new V31Response(new byte[] { 0x01, 0x06, 0x10, 0x30, 0x30, 0x30, 0x03, 0x25 }));
            Assert.Throws<FormatException>(() => new V31Response(new byte[] { 0x02, 0x06, 0x10, 0x30, 0x30, 0x30, 0x04, 0x25 }));
            Assert.Throws<FormatException>(() => new V31Response(new byte[] { 0x02, 0x05, 0x10, 0x30, 0x30, 0x30, 0x03, 0x25 }));
        }
    }
}
