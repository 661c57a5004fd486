using System;

namespace VectorData.Geometry
{
    /// <summary>
    /// Converts numbers between the machine order and a given byte order. The same call both
    /// encodes and decodes: GetBigEndian of a value read in machine order gives the value of
    /// big-endian bytes, and a value passed to BinaryWriter after GetBigEndian is written
    /// big-endian.
    /// </summary>
    public static class ByteEncoder
    {
        public static int GetBigEndian(int value)
        {
            return BitConverter.IsLittleEndian ? Swap(value) : value;
        }

        public static int GetLittleEndian(int value)
        {
            return BitConverter.IsLittleEndian ? value : Swap(value);
        }

        public static uint GetBigEndian(uint value)
        {
            return BitConverter.IsLittleEndian ? (uint)Swap((int)value) : value;
        }

        public static uint GetLittleEndian(uint value)
        {
            return BitConverter.IsLittleEndian ? value : (uint)Swap((int)value);
        }

        public static double GetBigEndian(double value)
        {
            return BitConverter.IsLittleEndian ? Swap(value) : value;
        }

        public static double GetLittleEndian(double value)
        {
            return BitConverter.IsLittleEndian ? value : Swap(value);
        }

        private static int Swap(int value)
        {
            uint v = (uint)value;
            return (int)((v >> 24) | ((v >> 8) & 0xFF00) | ((v << 8) & 0xFF0000) | (v << 24));
        }

        /// <summary>
        /// Works on the bit pattern, so a swapped value that reads as NaN keeps its bits.
        /// </summary>
        private static double Swap(double value)
        {
            byte[] bytes = BitConverter.GetBytes(value);
            Array.Reverse(bytes);
            return BitConverter.ToDouble(bytes, 0);
        }
    }
}
