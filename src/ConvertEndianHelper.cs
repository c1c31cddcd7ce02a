/*
 * Static overloads that reverse a value's byte order only when the machine running the code is
 * little-endian, and return it unchanged otherwise. PacketManager.decode passes header ints read
 * by BinaryReader through the int overload. Every call probes the host order again before deciding
 * whether to swap. The long and int overloads reverse the raw bytes. The double and float
 * overloads reverse the bytes of the value's IEEE bit pattern and return the result as a number.
 */
using UnityEngine;
using System;

class ConvertEndianHelper
{
    /// <summary>
    /// 小端转大端
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static long CheckEndian(long value)
    {
        // BitConverter serializes 0x0102 in host order. Its first byte is therefore 0x02 on a
        // little-endian host and 0x01 on a big-endian one.
        short shortValue = 0x01 << 8 | 0x02;
        byte[] bytes = BitConverter.GetBytes(shortValue);
        if (bytes[0] == 0x02)
        {
            ulong uValue = (ulong)value;
           // Example: 0x0102030405060708 becomes 0x0807060504030201.
           return (long)((uValue & 0x00000000000000FF) << 56 | (uValue & 0x000000000000FF00) << 40 | (uValue & 0x0000000000FF0000) << 24 | (uValue & 0x00000000FF000000) << 8 | (uValue & 0x000000FF00000000) >> 8 | (uValue & 0x0000FF0000000000) >> 24 | (uValue & 0x00FF000000000000) >> 40 | (uValue & 0xFF00000000000000) >> 56);
        }

        return value;
    }

    /// <summary>
    /// 小端转大端
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static double CheckEndian(double value)
    {
        short shortValue = 0x01 << 8 | 0x02;
        byte[] bytes = BitConverter.GetBytes(shortValue);
        if (bytes[0] == 0x02)
        {
            // The IEEE bit pattern is taken as a ulong, its bytes are reversed,
            // and the reversed pattern comes back as a double value.
            ulong uValue = (ulong)BitConverter.DoubleToInt64Bits(value);
            return BitConverter.Int64BitsToDouble((long)((uValue & 0x00000000000000FF) << 56 | (uValue & 0x000000000000FF00) << 40 | (uValue & 0x0000000000FF0000) << 24 | (uValue & 0x00000000FF000000) << 8 | (uValue & 0x000000FF00000000) >> 8 | (uValue & 0x0000FF0000000000) >> 24 | (uValue & 0x00FF000000000000) >> 40 | (uValue & 0xFF00000000000000) >> 56));
        }

        return value;
    }
    /// <summary>
    /// 小端转大端
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static int CheckEndian(int value)
    {
        short shortValue = 0x01 << 8 | 0x02;
        byte[] bytes = BitConverter.GetBytes(shortValue);
        if (bytes[0] == 0x02)
        {
            // Masking the int with 0xFF000000 widens the expression to long, so the top byte
            // shifts down without sign extension. Example: 0x00000010 becomes 0x10000000.
            return (int)((value & 0x000000FF) << 24 | (value & 0x0000FF00) << 8 | (value & 0x00FF0000) >> 8 | (value & 0xFF000000) >> 24);
        }

        return value;
    }
    /// <summary>
    /// 小端转大端
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static short CheckEndian(short value)
    {
        short shortValue = 1 << 8 | 2;
        byte[] bytes = BitConverter.GetBytes(shortValue);
        if (bytes[0] == 0x02)
        {
            // Example: 0x0102 becomes 0x0201. Masking with 0xFF00 isolates the high byte even when
            // the sign-extended value is negative.
            return (short)((value & 0x00FF) << 8 | (value & 0xFF00) >> 8);
        }

        return value;
    }
    /// <summary>
    /// 小端转大端
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static float CheckEndian(float value)
    {
        short shortValue = 1 << 8 | 2;
        byte[] bytes = BitConverter.GetBytes(shortValue);
        if (bytes[0] == 0x02)
        {
            uint iValue = BitConverter.ToUInt32(BitConverter.GetBytes(value), 0);
            // The float's bit pattern is read as a uint. Its four bytes are reversed and the
            // result is returned as a float value.
            return BitConverter.ToSingle(BitConverter.GetBytes((iValue & 0x000000FF) << 24 | (iValue & 0x0000FF00) << 8 | (iValue & 0x00FF0000) >> 8 | (iValue & 0xFF000000) >> 24), 0);
        }

        return value;
    }
}
