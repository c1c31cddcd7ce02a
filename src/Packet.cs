/*
 * One network frame: an opcode and its protobuf-net body. On the wire it is a 16-byte big-endian
 * header (opcode, body length, 0, 0) followed by the body, as PacketManager.decode reads it.
 */
using System.IO;

public class Packet
{
    private int opcode;
    private byte[] body;

    /// <summary>
    /// Serializes proto by its runtime type; a null proto gives an empty body.
    /// </summary>
    public static Packet createPacket(int opcode, object proto)
    {
        MemoryStream ms = new MemoryStream();
        if (proto != null)
        {
            ProtoBuf.Serializer.NonGeneric.Serialize(ms, proto);
        }
        return createPacket(opcode, ms.ToArray());
    }

    public static Packet createPacket(int opcode, byte[] body)
    {
        Packet packet = new Packet();
        packet.opcode = opcode;
        packet.body = body ?? new byte[0];
        return packet;
    }

    /// <summary>
    /// Writes the header and the body at the stream's current position.
    /// </summary>
    public void writeToStream(MemoryStream stream)
    {
        BinaryBigEndianWriter writer = new BinaryBigEndianWriter(stream);
        writer.Write(opcode);
        writer.Write(body.Length);
        writer.Write(0);
        writer.Write(0);
        writer.Write(body);
        writer.Flush();
    }

    public int getOpcode()
    {
        return opcode;
    }

    /// <summary>
    /// The notification name: the opcode itself below 1000, 80 for all activity codes from 80000
    /// up, else the module (opcode / 1000).
    /// </summary>
    public int getModula()
    {
        if (opcode < 1000)
        {
            return opcode;
        }
        if (opcode >= 80000)
        {
            return 80;
        }
        return opcode / 1000;
    }

    public int getSubcode()
    {
        return opcode % 1000;
    }

    /// <summary>
    /// A fresh stream over the body on every call, so a packet can be read more than once.
    /// </summary>
    public Stream generateStream()
    {
        return new MemoryStream(body);
    }
}
