/*
 * Resolves a host through DNS and tries each returned address in turn, giving back the first TCP
 * socket that connects, or null when every address is refused or none is returned.
 */
using UnityEngine;
using System.Net;
using System.Net.Sockets;

public class GameSocket :MonoBehaviour
{
    public GameSocket() { }

    public static Socket Connect(string server,int port)
    {
        Socket textSocket = null;
        IPHostEntry hostEntry = null;
        hostEntry = Dns.GetHostEntry(server);
        foreach (IPAddress address in hostEntry.AddressList)
        {
            IPEndPoint iPEnd = new IPEndPoint(address, port);
            Socket socket = new Socket(iPEnd.AddressFamily, SocketType.Stream, ProtocolType.Tcp);

            // Blocking; a refused address is skipped after its socket is closed.
            try
            {
                socket.Connect(iPEnd);
            }
            catch (SocketException)
            {
                socket.Close();
                continue;
            }
            if (socket.Connected)
            {
                textSocket = socket;
                break;
            }
        }
        // Null here means no address accepted the connection, so callers must check before
        // sending.
        return textSocket;
    }
}
