/*
 * Single socket client reached through getInstance. init connects to the server address and port
 * saved in PlayerPrefs and starts an asynchronous receive loop. Each received chunk is appended to
 * readBuff. decode then repeatedly cuts complete frames into Packet objects: a 16-byte header
 * holding the opcode, the body length and two ignored ints, followed by the body. Those packets
 * are queued on NetEventsDelegate for the main thread. Sending serializes a Packet into the reused
 * writeBuff and pushes it synchronously. IsDropping decides whether a socket failure raises the
 * reconnect prompt.
 */
using UnityEngine;
using System.Net.Sockets;
using System;
using System.Threading;
using System.IO;
using System.Text;
using PureMVC.Interfaces;
using PureMVC.Patterns;

/// <summary>
/// 网络包管理，消息收发处理
/// </summary>
public class PacketManager
{
    private Socket socket;//socket
    private MemoryStream writeBuff;//发送流对象
    private MemoryStream readBuff;//读取流对象
    private Thread socketThread;//线程接收消息
    /// <summary>
    /// When true, a failed receive or a send on a disconnected socket calls
    /// NetEventsDelegate.ReLink. When false, that failure only resets the flag to true, so one
    /// failure after Destory goes unreported.
    /// </summary>
    public bool IsDropping = true;
    /// <summary>
    /// 204800-byte buffer shared by every receive. Its bytes are copied into readBuff before the
    /// next receive is posted, so a new read never overwrites data still waiting to be parsed.
    /// </summary>
    private byte[] bytes = new byte[1024*200];

    private IAsyncResult result;
    private static PacketManager instance = null;

    // Opcode names the screens and commands use for IXVEVO.code's opcodes.
    public enum ProtoID
    {
        HP_EQUIP_SMELT_INFO = (int)IXVEVO.code.EQUIP_SMELT_INFO_C,
        HP_EQUIP_CREATE_REFRESH = (int)IXVEVO.code.EQUIP_SMELT_REFRESH_C,
        HP_EQUIP_SMELT = (int)IXVEVO.code.EQUIP_SMELT_C,
        HP_EQUIP_CREATE = (int)IXVEVO.code.EQUIP_SMELT_CREATE_C,
        HP_EQUIP_SPECIAL_CREATE = (int)IXVEVO.code.EQUIP_SPECIAL_CREATE_C
    }
    public enum ClientProto
    {
        SKILL_CARRY_YC = (int)IXVEVO.code.ROLE_CARRY_SKILL_C,
        CU_SHOP_REQ = (int)IXVEVO.code.SHOP_C,
        C_BUY_COIN = (int)IXVEVO.code.SHOP_COIN_C
    }
    public enum ServerProto
    {
        SKILL_INFO_ALL_YC = (int)IXVEVO.code.SKILL_INFO_SYNC_S,
        SKILL_CARRY_ALL_RET_YC = (int)IXVEVO.code.ROLE_CARRY_SKILL_S
    }

    /// <summary>
    /// Creates the single instance on the first call.
    /// </summary>
    public static PacketManager getInstance()
    {
        if (instance == null)
        {
            instance = new PacketManager();
        }
        return instance;
    }

    /// <summary>
    /// 初始化连接
    /// </summary>
    public void init()
    { string ip = PlayerPrefs.GetString("ServerIPKey");
    int port = PlayerPrefs.GetInt("ServerPortKey");
        // init must run before StartRecive or sendProto, because it creates the socket and both
        // streams.
        socket = GameSocket.Connect(ip, port);
        writeBuff = new MemoryStream();
        readBuff = new MemoryStream();
        StartRecive();
    }

    public void StartRecive()
    {
        AsyncCallback callback = new AsyncCallback(ReciveDataSync);
       result = socket.BeginReceive(bytes, 0, bytes.Length, SocketFlags.None, callback, socket);
    }
    public void ReciveDataSync(IAsyncResult ar)
    {
        int count = 0;
        try
        {
            // EndReceive returns the number of bytes read. A count of zero means the server
            // closed the connection, which is handled like a receive failure.
            count = socket.EndReceive(ar);
            if (count == 0) throw new SocketException((int)SocketError.ConnectionReset);
            receiveDataCallback(bytes, count);
            AsyncCallback callback = new AsyncCallback(ReciveDataSync);
            // The next receive is posted only after parsing finishes, so at most one receive is
            // outstanding.
            socket.BeginReceive(bytes, 0, bytes.Length, SocketFlags.None, callback, socket);
        }
        catch (System.Exception ex)
        {
            // After any exception here no new BeginReceive is posted, which ends the receive loop.
            if (IsDropping)
            {
                NetEventsDelegate.Instance.ReLink();
            }
            else
            {
                IsDropping = true;
            }
        }
        
    }

    /// <summary>
    /// 发送编码协议包
    /// </summary>
    /// <param name="opcode">协议号</param>
    /// <param name="proto">待发送的心跳包对象</param>
    public void sendProto(int opcode, object proto)
    {
        Packet packet = Packet.createPacket(opcode, proto);
        sendProto(packet);
    }

    /// <summary>
    /// 发送编码协议包
    /// </summary>
    /// <param name="packet">待发送的协议包对象</param>
    public void sendProto(Packet packet)
    {
        // A null socket means init has not run. The packet is dropped with a log line only.
        if(socket==null)
		{
			UnityEngine.Debug.Log("scoket is null");
			return;
		}
		// A disconnected socket follows the same IsDropping rule as a receive failure, and the
		// packet is not sent.
		if (!socket.Connected)
        {
            if (IsDropping)
            {
                NetEventsDelegate.Instance.ReLink();
            }
            else
            {
                IsDropping = true;
            }
            Debug.Log("send packet : socket create fail");
            return;
        }

        //先将流重置
        writeBuff.Position = 0;
        // writeBuff is reused. Bytes left from a longer earlier packet stay in the array but are
        // not sent, because the send length comes from the new write position.
        packet.writeToStream(writeBuff);
        //在发数据
        int size = (int)writeBuff.Position;
        // GetBuffer exposes the whole underlying array, so the send is bounded by size, the length
        // of the packet just written.
        writeBuff.Position = 0;
        int sendLen = socket.Send(writeBuff.GetBuffer(), 0, size, SocketFlags.None);
        if (sendLen == 0)
        {
           Debug.Log("send failed");
        }

    }

    /// <summary>
    /// 收包
    /// </summary>
    private void receiveData()
    {
        // Blocking receive loop that parses each read the same way as ReciveDataSync. It leaves
        // the loop only when the socket reports that it is disconnected.
        while (true)
        {
            try
            {
                //没有连接
                if (!socket.Connected)
                {
                    UnityEngine.Debug.Log("KickOut");
                    break;
                }
                
                int readLen = socket.Receive(bytes);//接收字节流到字节数组
                
                receiveDataCallback(bytes, readLen);
            }
            catch (System.Exception ex)
            {
                //是否在抖动
                if (IsDropping)
                {
                    NetEventsDelegate.Instance.ReLink();
                }
                else
                {
                    IsDropping = false;
                }
            }
        }
    }

    public void Destory()
    {
        if (socket != null)
        {
            IsDropping = false;
            socket.Close();
        }

        if (socketThread != null)
        {
            socketThread.Abort();  
        }
    }
    /// <summary>
    /// 数据（包）处理, 将收到的消息字节进行处理解析
    /// </summary>
    /// <param name="bs">待处理字节流</param>
    /// <param name="bytesRead">待处理字节流长度</param>
    private void receiveDataCallback(byte[] bs, int bytesRead)
    {

        try
        {
            if (bytesRead > 0)
            {
                // Bytes are appended at readBuff's current position, which decode leaves at the
                // end of any unconsumed partial frame. New data therefore follows the leftover
                // bytes.
                readBuff.Write(bs, 0, bytesRead);
                // On entry Position equals the number of buffered bytes. The loop runs while a
                // full header is present and stops when decode returns null.
                while (readBuff.Position >= 16) // 最少16个字节的包头。不够就等下次收取
                {
                    Packet packet = decode();
                    if (packet != null)
                    {
                        // The queue key is getModula() as a trimmed string. FixedUpdate later
                        // sends it as the notification name.
                        NetEventsDelegate.Instance.AddEvent(packet.getModula().ToString().Trim(), packet);
                    }
                    else
                    {
                        break;
                    }
                }
            }
            else
            {
                Debug.Log("read 0");
            }
        }
        catch (Exception ex)
        {
            // Parse exceptions go to Console, not the Unity log.
            Console.WriteLine(ex.ToString());
        }
    }

    /// <summary>
    /// 数据解码
    /// </summary>
    private Packet decode()
    {
        // Position marks the end of the buffered data. decode reads from 0, so it must either
        // restore Position or move it to the end of the remaining bytes.
        int curPos = (int)readBuff.Position;
        if (curPos >= 16) // 最少16个字节的包头。不够就等下次收取
        {
            
            readBuff.Position = 0;

            BinaryReader reader = new BinaryReader(readBuff);
            // The opcode and body length are the first two ints. The two ints after them are read
            // only to skip them, completing the 16-byte header.
            int opcode = ConvertEndianHelper.CheckEndian(reader.ReadInt32());
            int len = ConvertEndianHelper.CheckEndian(reader.ReadInt32());
            reader.ReadInt32(); 
            reader.ReadInt32();
            // A negative length throws away all buffered bytes; SetLength(0) also moves Position
            // to 0. Returning null stops the loop in receiveDataCallback.
            if (len < 0)
            {
                // 包长非法，丢弃已缓存的数据
                readBuff.SetLength(0);
                return null;
            }
            // Compares the bytes after the header with the body length. Example: with 40 bytes
            // buffered and len 20, 24 bytes are available, so one packet is cut.
            if (curPos - readBuff.Position >= len)
            {
                byte[] value = reader.ReadBytes(len);
                Packet ret = Packet.createPacket(opcode, value);
                // Copies the unread bytes from pos to curPos to the front of the buffer and leaves
                // Position at their end. Continuing the example, pos is 36, four bytes move to
                // offsets 0 to 3, and Position becomes 4. When nothing is left, Position is simply
                // reset to 0.
                if (curPos >= readBuff.Position)
                {
                    int pos = (int)readBuff.Position;
                    readBuff.Position = 0;
                    if (curPos > pos)
                    {
                        readBuff.Write(readBuff.GetBuffer(), pos, curPos - pos);
                    }
                }
                return ret;
            }
            else
            {
                // The body is incomplete, so Position goes back to the end of the data. The next
                // receive appends after it, and the same header is parsed again later.
                readBuff.Position = curPos;
            }

        }
        return null;
    }
}
