// Tests of LuaFramework.Converter: each width swapped to big-endian and back, and left alone for
// little-endian (this host is little-endian).
using System;
using LuaFramework;
using Xunit;

namespace Tests
{
    public class ConverterTests
    {
        /// <summary>
        /// Reverses the array in place and returns that same array, giving the expected big-endian
        /// bytes of a value.
        /// </summary>
        private static byte[] Reversed(byte[] bytes)
        {
            Array.Reverse(bytes);
            return bytes;
        }

        [Fact]
        public void BigEndianReversesTheBytesOfEachWidthAndIsItsOwnInverse()
        {
            // The expectations below hold only on a little-endian host, where big-endian
            // conversion must swap bytes; on any other host this assertion fails first.
            Assert.True(BitConverter.IsLittleEndian);

            // Worked example: the bytes 12 34 56 78 swap to 78 56 34 12. Swapping twice must give
            // back the input, including negative values whose sign byte moves.
            Assert.Equal(0x78563412, Converter.GetBigEndian(0x12345678));
            Assert.Equal(-2, Converter.GetBigEndian(Converter.GetBigEndian(-2)));
            Assert.Equal((ushort)0x3412, Converter.GetBigEndian((ushort)0x1234));
            // The top byte 0xF2 becomes the low byte, and the unsigned result must stay 0x785634F2
            // with no sign extension.
            Assert.Equal(0x785634F2u, Converter.GetBigEndian(0xF2345678u));
            Assert.Equal(0x0807060504030201L, Converter.GetBigEndian(0x0102030405060708L));
            Assert.Equal(-5L, Converter.GetBigEndian(Converter.GetBigEndian(-5L)));

            // The double is checked through its byte pattern: the converted value's bytes must
            // equal the original bytes reversed.
            Assert.Equal(Reversed(BitConverter.GetBytes(2.5)), BitConverter.GetBytes(Converter.GetBigEndian(2.5)));
            Assert.Equal(2.5, Converter.GetBigEndian(Converter.GetBigEndian(2.5)));
        }

        [Fact]
        public void BigEndianSwapsTheFloatsOwnBytes()
        {
            // Floats are checked the same way, so their own four bytes are swapped; round trips of
            // 1.5 and -0.1 must return the exact value.
            Assert.Equal(Reversed(BitConverter.GetBytes(1.5f)), BitConverter.GetBytes(Converter.GetBigEndian(1.5f)));
            Assert.Equal(1.5f, Converter.GetBigEndian(Converter.GetBigEndian(1.5f)));
            Assert.Equal(-0.1f, Converter.GetBigEndian(Converter.GetBigEndian(-0.1f)));
        }

        [Fact]
        public void LittleEndianLeavesEachWidthAsItIs()
        {
            // On this little-endian host, GetLittleEndian must return every width unchanged.
            Assert.Equal(0x12345678, Converter.GetLittleEndian(0x12345678));
            Assert.Equal(0xF2345678u, Converter.GetLittleEndian(0xF2345678u));
            Assert.Equal((ushort)0x1234, Converter.GetLittleEndian((ushort)0x1234));
            Assert.Equal(2.5, Converter.GetLittleEndian(2.5));
        }
    }
}
