/*
 * PacketHandler.handle switches on a packet's opcode and takes no action in any case. StateObject
 * groups a socket with a 20480-byte buffer.
 */
using UnityEngine;
using System.Net.Sockets;

/// <summary>
/// 网络包处理
/// </summary>
class PacketHandler
{
    public static void handle(Packet packet)
    {
        int opcode = packet.getOpcode();
        switch (opcode)
        {
            case 2:
                break;
        }
    }
}

public class StateObject
{
    public const int BUFF_SIZE = 20480;
    public Socket workSocket = null;
    public byte[] buffer = new byte[BUFF_SIZE];
}
