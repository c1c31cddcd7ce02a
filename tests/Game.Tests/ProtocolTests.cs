/*
 * Checks how a packet opcode splits into modula and subcode, and runs a full loopback round trip
 * through PacketManager. The round-trip test starts a local TCP listener and stores its address
 * and port in the game's preferences. An echo task reads whole frames with ReadFrame and
 * ReadExactly and writes them back in awkward chunkings. Packets sent with sendProto are then read
 * out of NetEventsDelegate's private queue by WaitForQueued and decoded again with protobuf-net to
 * compare field by field. The listener, the host object and the preferences are all set up before
 * init, and the finally block tears down PacketManager before the listener and the host.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class ProtocolTests
{
    [Fact]
    public void ModulaAndSubcodeSplitTheOpcode()
    {
        // Each row is an opcode followed by the modula and subcode it must yield; for example 9021
        // must give 9 and 21, and 107 must give 107 for both.
        int[][] cases = { new[] { 107, 107, 107 }, new[] { 1001, 1, 1 }, new[] { 9021, 9, 21 }, new[] { 81602, 80, 602 } };
        foreach (int[] c in cases)
        {
            // An empty body is enough, since only the opcode is under test.
            Packet packet = Packet.createPacket(c[0], new byte[0]);
            Assert.Equal(c[1], packet.getModula());
            Assert.Equal(c[2], packet.getSubcode());
        }
    }

    [Fact]
    public void FramesSentByPacketManagerComeBackThroughItsReceivePath()
    {
        // Port 0 lets the system choose a free port; the real port is read back from LocalEndpoint
        // once Start has bound it.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        GameObject host = new GameObject("NetEvents");
        try
        {
            // WaitForQueued reads its queue through NetEventsDelegate.Instance, so the component
            // is added before anything is sent.
            host.AddComponent<NetEventsDelegate>();
            // The address and port are stored before init runs, and the echo task accepts exactly
            // one connection on this listener.
            PlayerPrefs.SetString("ServerIPKey", "127.0.0.1");
            PlayerPrefs.SetInt("ServerPortKey", ((IPEndPoint)listener.LocalEndpoint).Port);
            // The echo side: the first frame goes back split over two writes, the next two
            // frames go back together in one write.
            Task echo = Task.Run(() =>
            {
                using (Socket peer = listener.AcceptSocket())
                {
                    byte[] first = ReadFrame(peer);
                    // Ten bytes stop inside the 16-byte header, so the receive path has to hold a
                    // partial header and finish it on a later read.
                    peer.Send(first, 0, 10, SocketFlags.None);
                    Thread.Sleep(100);
                    peer.Send(first, 10, first.Length - 10, SocketFlags.None);
                    MemoryStream both = new MemoryStream();
                    both.Write(ReadFrame(peer));
                    both.Write(ReadFrame(peer));
                    // Both frames in one write make the receive path cut two packets out of a
                    // single read.
                    peer.Send(both.ToArray());
                    // Keeps the socket open for a while before the using block closes it, so the
                    // client can take the last bytes first.
                    Thread.Sleep(500);
                }
            });
            PacketManager.getInstance().init();

            Alliance.HPAllianceEnterS enter = new Alliance.HPAllianceEnterS();
            enter.hasAlliance = true;
            enter.myInfo = new Alliance.AllianceMember();
            enter.myInfo.id = 7;
            enter.myInfo.name = "Ann";
            PacketManager.getInstance().sendProto(9021, enter);
            // The queue key for 9021 is "9", the same value the first test expects from getModula.
            List<KeyValuePair<string, Packet>> queued = WaitForQueued(1);
            Assert.Equal("9", queued[0].Key);
            Assert.Equal(9021, queued[0].Value.getOpcode());
            Alliance.HPAllianceEnterS enterBack = ProtoBuf.Serializer.Deserialize<Alliance.HPAllianceEnterS>(queued[0].Value.generateStream());
            Assert.True(enterBack.hasAlliance);
            Assert.Equal(7, enterBack.myInfo.id);
            Assert.Equal("Ann", enterBack.myInfo.name);

            Activity.HPAccLoginInfoRet login = new Activity.HPAccLoginInfoRet();
            login.loginDays = 3;
            login.gotAwardCfgId.Add(1);
            login.gotAwardCfgId.Add(2);
            PacketManager.getInstance().sendProto(81602, login);
            // A null body still produces a frame, and it is expected back with a zero-length
            // stream.
            PacketManager.getInstance().sendProto(108, null);
            // The count is cumulative: the 9021 packet is still held, so the two new packets sit
            // at indexes 1 and 2 in send order.
            queued = WaitForQueued(3);
            Assert.Equal("80", queued[1].Key);
            Assert.Equal(81602, queued[1].Value.getOpcode());
            Activity.HPAccLoginInfoRet loginBack = ProtoBuf.Serializer.Deserialize<Activity.HPAccLoginInfoRet>(queued[1].Value.generateStream());
            Assert.Equal(3, loginBack.loginDays);
            Assert.Equal(new List<int> { 1, 2 }, loginBack.gotAwardCfgId);
            Assert.Equal("108", queued[2].Key);
            Assert.Equal(108, queued[2].Value.getOpcode());
            Assert.Equal(0, queued[2].Value.generateStream().Length);
            // Wait rethrows any failure inside the echo task and returns false after five seconds,
            // so a hung or broken echo side fails here.
            Assert.True(echo.Wait(5000));
        }
        finally
        {
            PacketManager.getInstance().Destory();
            listener.Stop();
            UnityEngine.Object.DestroyImmediate(host);
        }
    }

    /// <summary>
    /// Reads one whole frame with its header, so it can be echoed unchanged. Bytes 4 to 7 of the
    /// 16-byte header hold the payload length big-endian: 0,0,1,2 gives 258 more bytes to read.
    /// </summary>
    static byte[] ReadFrame(Socket peer)
    {
        byte[] header = ReadExactly(peer, 16);
        int length = header[4] << 24 | header[5] << 16 | header[6] << 8 | header[7];
        MemoryStream frame = new MemoryStream();
        frame.Write(header);
        frame.Write(ReadExactly(peer, length));
        return frame.ToArray();
    }

    /// <summary>
    /// Loops because Receive may return fewer bytes than asked for; a return of 0 means the peer
    /// has closed, which raises IOException instead of spinning forever.
    /// </summary>
    static byte[] ReadExactly(Socket peer, int count)
    {
        byte[] buffer = new byte[count];
        for (int read = 0; read < count; )
        {
            int n = peer.Receive(buffer, read, count - read, SocketFlags.None);
            if (n == 0) throw new IOException("closed");
            read += n;
        }
        return buffer;
    }

    // The packets NetEventsDelegate holds for its next FixedUpdate, in arrival order.
    static List<KeyValuePair<string, Packet>> WaitForQueued(int count)
    {
        // packetList is private, so reflection reads it as an array of lists, which are copied
        // under syncRoot and flattened in array order.
        FieldInfo field = typeof(NetEventsDelegate).GetField("packetList", BindingFlags.Instance | BindingFlags.NonPublic);
        DateTime until = DateTime.UtcNow.AddSeconds(5);
        while (true)
        {
            List<KeyValuePair<string, Packet>> all = new List<KeyValuePair<string, Packet>>();
            lock (NetEventsDelegate.syncRoot)
            {
                foreach (List<KeyValuePair<string, Packet>> list in (List<KeyValuePair<string, Packet>>[])field.GetValue(NetEventsDelegate.Instance))
                    all.AddRange(list);
            }
            // Polls every 10 ms for up to five seconds. The exact equality then fails both when
            // too few packets came before the deadline and when more arrived than expected.
            if (all.Count >= count || DateTime.UtcNow > until)
            {
                Assert.Equal(count, all.Count);
                return all;
            }
            Thread.Sleep(10);
        }
    }
}
