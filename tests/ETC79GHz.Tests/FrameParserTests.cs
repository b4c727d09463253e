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
            protected override void _GetData(byte[] data, int size) { for (int i = 0; i < size; i++) data[i] = pending.Dequeue(); }
            protected override int _GetDataSize() { return pending.Count; }
            public override bool AutoConnection() { return true; }
            public override void DisConnection() { }
        }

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
            Assert.Equal(1, link.Frames);
            Assert.Null(link.Softversion);
            Assert.Equal(7u, link.Counter);
        }

        [Fact]
        public void LongFramesCountBothLengthBytesInTheChecksum()
        {
            FakeLink link = new FakeLink();
            byte[] mem = new byte[513];
            mem[0] = 0x49;
            for (int i = 0; i < 256; i++) BitConverter.GetBytes((ushort)(i * 3)).CopyTo(mem, 1 + i * 2);
            link.Feed(Frame(mem));
            Assert.Equal(1, link.Frames);
            Assert.Equal(765, link.MemData[255]);

            link.Debug_SendHighLowDataCmd(new ushort[256]);
            Assert.Equal(Frame(new byte[] { 0x46 }.Concat(new byte[512]).ToArray()), link.Sent);
        }
    }
}
