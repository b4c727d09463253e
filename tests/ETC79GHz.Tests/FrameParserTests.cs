/*
 * Feeds hand-built frames into CommInterface through a fake transport and checks what the receive
 * side keeps: frames split or joined across reads, a bad checksum, a frame longer than 255 bytes,
 * log records of each type and requests that get no reply. FakeLink queues the fed bytes and calls
 * ReceiveData, which reads them back through _GetDataSize and _GetData; whatever the link sends
 * collects in Sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace ETC79GHz.Tests
{
    /// <summary>
    /// The receive side's framing rules, fed through the transport calls it reads from.
    /// </summary>
    public class FrameParserTests
    {
        private class FakeLink : CommInterface
        {
            private readonly Queue<byte> pending = new Queue<byte>();
            public readonly List<byte> Sent = new List<byte>();

            public void Feed(params byte[] bytes)
            {
                foreach (byte b in bytes) pending.Enqueue(b);
                ReceiveData();
            }
            protected override void _SendData(byte[] data, int size) { Sent.AddRange(data.Take(size)); }
            /// <summary>
            /// Dequeue throws when asked for more than is queued, so the parser must read no more
            /// than _GetDataSize reported.
            /// </summary>
            protected override void _GetData(byte[] data, int size) { for (int i = 0; i < size; i++) data[i] = pending.Dequeue(); }
            protected override int _GetDataSize() { return pending.Count; }
            public override bool AutoConnection() { return true; }
            public override void DisConnection() { }
        }

        /// <summary>
        /// Layout: 0x55 0xAA, payload length low then high byte, payload, then the low byte of the
        /// sum of both length bytes and the payload. For Version the length bytes are 5, 0 and
        /// 5+0+0x11+2+1 = 25 gives checksum 0x19.
        /// </summary>
        private static byte[] Frame(params byte[] payload)
        {
            byte[] f = new byte[payload.Length + 5];
            f[0] = 0x55; f[1] = 0xAA;
            f[2] = (byte)payload.Length; f[3] = (byte)(payload.Length >> 8);
            payload.CopyTo(f, 4);
            f[f.Length - 1] = (byte)f.Skip(2).Take(payload.Length + 2).Sum(b => b);
            return f;
        }

        private static readonly byte[] Version = Frame(0x11, 2, 1, 0, 0);
        private static readonly byte[] Counter = Frame(0x19, 7, 0, 0, 0);

        [Fact]
        public void AFrameSplitAcrossReadsIsTakenWhole()
        {
            FakeLink link = new FakeLink();
            // Version is 10 bytes: 3, then 4 more still leave it incomplete, and the last 3 finish
            // it.
            link.Feed(Version.Take(3).ToArray());
            link.Feed(Version.Skip(3).Take(4).ToArray());
            Assert.Equal(0, link.Frames);
            link.Feed(Version.Skip(7).ToArray());
            Assert.Equal(1, link.Frames);
            Assert.Equal("2.1.0.0", link.Softversion);
            Assert.Equal(Version.Length, link.BytesTotal);
        }

        [Fact]
        public void TwoFramesInOneReadAreBothTaken()
        {
            FakeLink link = new FakeLink();
            // The leading 0x00 and a 0x55 not followed by 0xAA must be skipped before the first
            // frame.
            link.Feed(new byte[] { 0x00, 0x55 }.Concat(Version).Concat(Counter).ToArray());
            Assert.Equal(2, link.Frames);
            Assert.Equal("2.1.0.0", link.Softversion);
            Assert.Equal(7u, link.Counter);
        }

        [Fact]
        public void AFrameWithABadChecksumIsDropped()
        {
            FakeLink link = new FakeLink();
            byte[] bad = (byte[])Version.Clone();
            bad[bad.Length - 1] ^= 0xFF;
            link.Feed(bad.Concat(Counter).ToArray());
            // Only good frames are counted, and the dropped one must not swallow the counter frame
            // after it.
            Assert.Equal(1, link.Frames);
            Assert.Null(link.Softversion);
            Assert.Equal(7u, link.Counter);
        }

        [Fact]
        public void EliminateRequestsThatAreNeverAnsweredFail()
        {
            FakeLink link = new FakeLink();
            // FakeLink never answers, so both requests must return false.
            Assert.False(link.EliminateFalseTargets());
            Assert.False(link.CancelEliminateTargets());
        }

        [Fact]
        public void LongFramesCountBothLengthBytesInTheChecksum()
        {
            FakeLink link = new FakeLink();
            // 513 payload bytes give length bytes 0x01 0x02, so the high byte is nonzero and must
            // enter the checksum.
            byte[] mem = new byte[513];
            mem[0] = 0x49;
            for (int i = 0; i < 256; i++) BitConverter.GetBytes((ushort)(i * 3)).CopyTo(mem, 1 + i * 2);
            link.Feed(Frame(mem));
            Assert.Equal(1, link.Frames);
            // The ushorts are little-endian i*3, so entry 255 is 765.
            Assert.Equal(765, link.MemData[255]);

            link.Debug_SendHighLowDataCmd(new ushort[256]);
            // 256 zero thresholds must go out as command 0x46 and 512 zero bytes in one long
            // frame.
            Assert.Equal(Frame(new byte[] { 0x46 }.Concat(new byte[512]).ToArray()), link.Sent);
        }
            private static byte[] Record(int id, int type, int d1, int d2, int d3, uint d4)
        {
            // Layout: id ushort, a uint at 2 (86400, one day, printed as 2018-01-02), byte 6 set
            // to 2, type, D1, D2, D3 ushort at 10, D4 uint at 12.
            byte[] r = new byte[16];
            BitConverter.GetBytes((ushort)id).CopyTo(r, 0);
            BitConverter.GetBytes(86400u).CopyTo(r, 2);
            r[6] = 2; r[7] = (byte)type; r[8] = (byte)d1; r[9] = (byte)d2;
            BitConverter.GetBytes((ushort)d3).CopyTo(r, 10);
            BitConverter.GetBytes(d4).CopyTo(r, 12);
            return r;
        }

        [Fact]
        public void LogRecordsOfEachTypeBecomeLines()
        {
            FakeLink link = new FakeLink();
            byte[] records = new[] { Record(1, 1, 5, 6, 7, 0x01020304), Record(2, 3, 1, 2, 3, 0x00050006), Record(3, 4, 1, 2, 3, 42),
                Record(4, 0x0A, 0x10, 0x02, 9, 0x00080007), Record(5, 0x30, 1, 2, 3, 4) }.SelectMany(r => r).ToArray();
            link.Feed(Frame(new byte[] { 0x71 }.Concat(records).ToArray()));
            Assert.Equal(5, link.Log_Cnt);
            Assert.Equal("00001$2018-01-02 00:00:00-20$设备开机 软件版本：1.2.3.4 D1=5 D2=6 D3=7", link.Log_Rec[0]);
            Assert.Equal("00002$2018-01-02 00:00:00-20$参数设置：1,2,3,5,6", link.Log_Rec[1]);
            Assert.Equal("00003$2018-01-02 00:00:00-20$有车 当前计数：42 D1=1 D2=2 D3=3", link.Log_Rec[2]);
            // Type 0x0A: D2 0x02 and D1 0x10 join to 528, D3 gives 9, and D4's low and high halves
            // give 7 and 8.
            Assert.Equal("00004$2018-01-02 00:00:00-20$背景大小：频点8:[528], 频点9:[9], 频点10:[7], 频点11:[8]", link.Log_Rec[3]);
            // Type 0x30 has no format of its own and prints its raw fields.
            Assert.Equal("00005$2018-01-02 00:00:00-20$其他：type=48,D1=1,D2=2,D3=3,D4=4", link.Log_Rec[4]);
        }
    }
}
