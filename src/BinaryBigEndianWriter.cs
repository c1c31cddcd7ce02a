/*
 * A BinaryWriter that reverses the byte order of numbers before passing them to the base writer.
 * The base writer always stores little-endian bytes, so the int and short overloads put big-endian
 * bytes on the stream. WriteDouble, Write(float) and Write(long) first convert the value to an
 * unsigned integer, reverse that integer's bytes, and then write the resulting number through a
 * floating-point Write.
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
        // The cast to ulong keeps only the integer part, so 2.7 is handled as 2. The reversed
        // integer is then converted back to a double and written as eight bytes.
        ulong iValue = (ulong)value;
        base.Write((double)((iValue & 0x00000000000000FF) << 56 | (iValue & 0x000000000000FF00) << 40 | (iValue & 0x0000000000FF0000) << 24 | (iValue & 0x00000000FF000000) << 8 | (iValue & 0x000000FF00000000) >> 8 | (iValue & 0x0000FF0000000000) >> 24 | (iValue & 0x00FF000000000000) >> 40 | (iValue & 0xFF00000000000000) >> 56));
    }
    /// <summary>
    /// 写入 float 型正整数 小端转大端
    /// </summary>
    /// <param name="value"></param>
    public override void Write(float value)
    {
        uint iValue = (uint)value;
        base.Write((float)((iValue & 0x000000FF) << 24 | (iValue & 0x0000FF00) << 8 | (iValue & 0x00FF0000) >> 8 | (iValue & 0xFF000000) >> 24));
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
        // The reversed 64-bit pattern is converted to a double by numeric value and written
        // through the double overload, so eight bytes are written.
        base.Write((double)((iValue & 0x00000000000000FF) << 56 | (iValue & 0x000000000000FF00) << 40 | (iValue & 0x0000000000FF0000) << 24 | (iValue & 0x00000000FF000000) << 8 | (iValue & 0x000000FF00000000) >> 8 | (iValue & 0x0000FF0000000000) >> 24 | (iValue & 0x00FF000000000000) >> 40 | (iValue & 0xFF00000000000000) >> 56));
    }
}
