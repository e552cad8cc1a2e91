/*
 * Converts numbers between the host machine's byte order and a fixed big-endian or little-endian
 * order. Each public GetBigEndian or GetLittleEndian overload checks BitConverter.IsLittleEndian.
 * It then either returns the value untouched or passes it to the private swapByteOrder overload
 * for that type. Applying the same call twice gives back the original value. Integer swaps use
 * masks and shifts, the double swap reverses a byte array, and the float path swaps the value's
 * raw bits as an int.
 */
using System;


namespace LuaFramework {
    public class Converter {

        /// <summary>
        /// Static methods to convert the Endian of a number.
        /// </summary>
        public static int GetBigEndian(int value) {
            // On a little-endian host the bytes are reversed, e.g. 0x12345678 becomes 0x78563412;
            // on a big-endian host the value is already big-endian.
            if (BitConverter.IsLittleEndian) {
                return swapByteOrder(value);
            } else {
                return value;
            }
        }

        public static ushort GetBigEndian(UInt16 value) {
            if (BitConverter.IsLittleEndian) {
                return swapByteOrder(value);
            } else {
                return value;
            }
        }

        public static uint GetBigEndian(uint value) {
            if (BitConverter.IsLittleEndian) {
                return swapByteOrder(value);
            } else {
                return value;
            }
        }

        public static Int64 GetBigEndian(Int64 value) {
            if (BitConverter.IsLittleEndian) {
                return swapByteOrder(value);
            } else {
                return value;
            }
        }

        public static double GetBigEndian(double value) {
            if (BitConverter.IsLittleEndian) {
                return (swapByteOrder(value));
            } else {
                return value;
            }
        }

        public static float GetBigEndian(float value) {
            if (BitConverter.IsLittleEndian) {
                // SingleToInt32Bits and Int32BitsToSingle keep the raw 32 bits, so the swap moves
                // bytes instead of rounding the number.
                return BitConverter.Int32BitsToSingle(swapByteOrder(BitConverter.SingleToInt32Bits(value)));
            } else {
                return value;
            }
        }

        /// <summary>
        /// Just return the value as we read with Little endian.
        /// </summary>  
        public static int GetLittleEndian(int value) {
            // Only a big-endian host has to swap here, which mirrors GetBigEndian.
            if (BitConverter.IsLittleEndian) {
                return value;
            } else {
                return swapByteOrder(value);
            }
        }

        public static uint GetLittleEndian(uint value) {
            if (BitConverter.IsLittleEndian) {
                return value;
            } else {
                return swapByteOrder(value);
            }
        }

        public static UInt16 GetLittleEndian(UInt16 value) {
            if (BitConverter.IsLittleEndian) {
                return value;
            } else {
                return swapByteOrder(value);
            }
        }

        public static double GetLittleEndian(double value) {
            if (BitConverter.IsLittleEndian) {
                return value;
            } else {
                return swapByteOrder(value);
            }
        }

        /// <summary>
        /// Methods to swap the endian of integers and doubles.
        /// </summary>
        private static int swapByteOrder(int value) {
            // Each shifted copy is masked to keep one byte in its new slot: the top byte moves to
            // the bottom, the bottom byte to the top, and the two middle bytes trade places.
            return (int)(((0xFF & (value >> 24)) |
           (0xFF00 & (value >> 8)) |
           (0xFF0000 & (value << 8)) |
           (0xFF000000 & (value << 24))));
        }

        private static Int64 swapByteOrder(Int64 value) {
            // Working on the ulong keeps the shifts and masks unsigned; the cast back restores the
            // signed type with the same bits.
            ulong uvalue = (ulong)value;
            var swapped = ((0x00000000000000FF) & (uvalue >> 56) |
                           (0x000000000000FF00) & (uvalue >> 40) |
                           (0x0000000000FF0000) & (uvalue >> 24) |
                           (0x00000000FF000000) & (uvalue >> 8) |
                           (0x000000FF00000000) & (uvalue << 8) |
                           (0x0000FF0000000000) & (uvalue << 24) |
                           (0x00FF000000000000) & (uvalue << 40) |
                           (0xFF00000000000000) & (uvalue << 56));
            return (Int64)(swapped);
        }

        private static UInt16 swapByteOrder(UInt16 value) {
            // For 0x1234 this gives 0x3412; the ushort cast drops the bits shifted past 16.
            return (ushort)((0xFF & (value >> 8)) |
                             (0xFF00 & (value << 8)));
        }

        private static uint swapByteOrder(uint value) {
            return ((0xFF & (value >> 24)) |
                                   (0xFF00 & (value >> 8)) |
                                   (0xFF0000 & (value << 8)) |
                                   (0xFF000000 & (value << 24)));
        }

        private static double swapByteOrder(double value) {
            byte[] temp = BitConverter.GetBytes(value);
            System.Array.Reverse(temp, 0, temp.Length);
            return BitConverter.ToDouble(temp, 0);
        }
    }
}
