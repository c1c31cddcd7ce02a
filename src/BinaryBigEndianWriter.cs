/*
 * A BinaryWriter that reverses the byte order of numbers before passing them to the base writer.
 * The base writer always stores little-endian bytes, so the int and short overloads put big-endian
 * bytes on the stream. WriteDouble, Write(float) and Write(long) take the value's bit pattern as an
 * unsigned integer, reverse that integer's bytes, and then write the resulting bits through an
 * unsigned integer Write.
 */
using System;
using System.IO;
using UnityEngine;

class BinaryBigEndianWriter : BinaryWriter
{
    public BinaryBigEndianWriter(Stream stream) : base(stream)
    {

    }
    /// <summary>
    /// 写入 Double型正整数 小端转大端
    /// </summary>
    /// <param name="value"></param>
    public void WriteDouble(double value)
    {
        // The double's 64-bit pattern is taken as an unsigned integer. The reversed
        // pattern is then written as eight bytes.
        ulong iValue = (ulong)BitConverter.DoubleToInt64Bits(value);
        base.Write((iValue & 0x00000000000000FF) << 56 | (iValue & 0x000000000000FF00) << 40 | (iValue & 0x0000000000FF0000) << 24 | (iValue & 0x00000000FF000000) << 8 | (iValue & 0x000000FF00000000) >> 8 | (iValue & 0x0000FF0000000000) >> 24 | (iValue & 0x00FF000000000000) >> 40 | (iValue & 0xFF00000000000000) >> 56);
    }
    /// <summary>
    /// 写入 float 型正整数 小端转大端
    /// </summary>
    /// <param name="value"></param>
    public override void Write(float value)
    {
        uint iValue = BitConverter.ToUInt32(BitConverter.GetBytes(value), 0);
        base.Write((iValue & 0x000000FF) << 24 | (iValue & 0x0000FF00) << 8 | (iValue & 0x00FF0000) >> 8 | (iValue & 0xFF000000) >> 24);
    }
    /// <summary>
    /// 写入 Int 型正整数 小端转大端
    /// </summary>
    /// <param name="value"></param>
    public override void Write(int value)
    {
        // Example: 0x01020304 becomes 0x04030201, which the base writer stores as the bytes 01 02
        // 03 04.
        base.Write((int)((value & 0x000000FF) << 24 | (value & 0x0000FF00) << 8 | (value & 0x00FF0000) >> 8 | (value & 0xFF000000) >> 24));
    }
    /// <summary>
    /// 写入 Short 型正整数 小端转大端
    /// </summary>
    /// <param name="value"></param>
    public override void Write(short value)
    {
        // Example: 0x0102 becomes 0x0201, which is stored as the bytes 01 02.
        base.Write((short)((value & 0x00FF) << 8 | (value & 0xFF00) >> 8));
    }
    /// <summary>
    /// 写入 Int64 型正整数 小端转大端
    /// </summary>
    /// <param name="value"></param>
    public override void Write(long value)
    {
        ulong iValue = (ulong)value;
        // The reversed 64-bit pattern is written through the unsigned long overload, so
        // eight bytes are written.
        base.Write((iValue & 0x00000000000000FF) << 56 | (iValue & 0x000000000000FF00) << 40 | (iValue & 0x0000000000FF0000) << 24 | (iValue & 0x00000000FF000000) << 8 | (iValue & 0x000000FF00000000) >> 8 | (iValue & 0x0000FF0000000000) >> 24 | (iValue & 0x00FF000000000000) >> 40 | (iValue & 0xFF00000000000000) >> 56);
    }
}
