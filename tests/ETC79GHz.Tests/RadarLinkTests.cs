/*
 * Connects CommSerial to the fixture's unit in each test and checks reads, parameter setters and
 * their range checks, log reading, target streaming, recording to a data file and threshold frames
 * longer than 255 bytes. Each test disconnects in finally, so a failed assertion still frees the
 * port for the next class in the shared "unit" collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ETC79GHz.Tests
{
    /// <summary>
    /// Each kind of CommInterface call, through CommSerial over the pseudo-terminal to the stand-in.
    /// </summary>
    [Collection("unit")]
    public class RadarLinkTests
    {
        private readonly UnitFixture unit;

        public RadarLinkTests(UnitFixture unit)
        {
            this.unit = unit;
        }

        [Fact]
        public void ReadsReturnTheUnitsValues()
        {
            CommSerial comm = unit.Connect();
            try
            {
                // These are the values the fixture's unit reports.
                Assert.Equal("1.0.3.6", comm.GetSoftwareVersion());
                Assert.Equal("ETC79-000123", comm.GetSN());
                Assert.Equal("MB-4567", comm.GetMBSN());
                Assert.Equal("1.2.0.0", comm.GetWifiVersion());
            }
            finally { comm.DisConnection(); }
        }

        [Fact]
        public void SettersReadBackAndOutOfRangeIsRefused()
        {
            CommSerial comm = unit.Connect();
            try
            {
                Assert.True(comm.SetDetectRange(4.5));
                Assert.True(comm.SetLeftWidth(1.25f));
                Assert.True(comm.SetRodPos(RodPos.Single));
                Assert.True(comm.SetDiffMan(true));
                // ReadParameters reloads Range, LeftRange, RodPos and IsMan from the unit, so the
                // asserts see what the unit kept, not what was sent.
                Assert.True(comm.ReadParameters());
                Assert.Equal(4.5, comm.Range);
                Assert.Equal(1.25f, comm.LeftRange);
                Assert.Equal(RodPos.Single, comm.RodPos);
                Assert.True(comm.IsMan);

                // Out-of-range values return false, and the reread Range is still 4.5, so a
                // refused set changes nothing.
                Assert.False(comm.SetDetectRange(0.5));
                Assert.False(comm.SetFallTime(1500));
                Assert.False(comm.SetWidth((WidthMode)7));
                Assert.True(comm.ReadParameters());
                Assert.Equal(4.5, comm.Range);

                // Counter is refreshed only through ReadCounter after the clear.
                Assert.True(comm.ClearCounter());
                Assert.True(comm.ReadCounter());
                Assert.Equal(0u, comm.Counter);
            }
            finally { comm.DisConnection(); }
        }

        [Fact]
        public void LogRecordsArriveParsed()
        {
            CommSerial comm = unit.Connect();
            try
            {
                // The send only reports that the request went out; records arrive later, so the
                // test waits up to 8 s for Log_Cnt.
                Assert.True(comm.SendReadLogCmd(0, 1));
                UnitFixture.WaitFor(8000, () => comm.Log_Cnt >= 1);
                Assert.Equal(1, comm.Log_Cnt);
                Assert.StartsWith("00000$", comm.Log_Rec[0]);
                Assert.Contains("1.0.3.6", comm.Log_Rec[0]);
            }
            finally { comm.DisConnection(); }
        }

        [Fact]
        public void TargetsReachTheirTargetObjects()
        {
            CommSerial comm = unit.Connect();
            try
            {
                PolarDiagram polar = new PolarDiagram(new System.Drawing.Point(200, 200), 200, 2.0);
                // Both targets draw on one PolarDiagram; streaming runs until the first has more
                // than three track points.
                comm.ATarget = new[] { new Target(polar), new Target(polar) };
                comm.StartTransTargets();
                UnitFixture.WaitFor(8000, () => comm.ATarget[0].Track.Count > 3);
                comm.StopTransTargets();
                Assert.True(comm.ATarget[0].Track.Count > 3);
                Assert.Equal(2, comm.Targets.Length);
                // Range 1.3 of the second target shows up as Cur_y 1300, a factor of 1000.
                Assert.Equal(1.3, comm.Targets[1].range);
                Assert.Equal(1300, comm.ATarget[1].Cur_y);
            }
            finally { comm.DisConnection(); }
        }

        [Fact]
        public void DataFileRecordsTheBytesReceived()
        {
            CommSerial comm = unit.Connect();
            string before = Directory.GetCurrentDirectory();
            string dir = Path.Combine(Path.GetTempPath(), "etc79-datafile");
            Directory.CreateDirectory(dir);
            // CreateDataFile writes into the current directory, so the test switches to a
            // temporary one and restores it in finally.
            Directory.SetCurrentDirectory(dir);
            try
            {
                // Returns 1 on success; bytes counted from here on must match the file's length
                // exactly.
                Assert.Equal(1, comm.CreateDataFile());
                int start = comm.BytesTotal;
                Assert.NotNull(comm.GetSoftwareVersion());
                comm.CloseDataFile();
                // The newest *_log.dat is this run's file, since the folder is reused across runs.
                string file = Directory.GetFiles(dir, "*_log.dat").OrderBy(File.GetLastWriteTime).Last();
                byte[] bytes = File.ReadAllBytes(file);
                Assert.Equal(comm.BytesTotal - start, bytes.Length);
                // The file starts with the version reply frame: 0x55 0xAA, length 5, command 0x11,
                // then 1, 0, 3, 6.
                Assert.Equal(new byte[] { 0x55, 0xAA, 0x05, 0x00, 0x11, 1, 0, 3, 6 }, bytes.Take(9));
            }
            finally
            {
                Directory.SetCurrentDirectory(before);
                comm.DisConnection();
            }
        }

        [Fact]
        public void ThresholdTableRoundTripsInFramesLongerThan255Bytes()
        {
            CommSerial comm = unit.Connect();
            try
            {
                // 256 values from 0 to 63750, all within ushort, which with the command fill a
                // 513-byte payload.
                ushort[] table = Enumerable.Range(0, 256).Select(i => (ushort)(i * 250)).ToArray();
                // Selects the High table first; the data frame and the read then refer to it.
                comm.Debug_SendHighLowLimitCmd(ThresholdType.High);
                comm.Debug_SendHighLowDataCmd(table);
                // Gives the unit time to store the table before it is read back.
                System.Threading.Thread.Sleep(300);
                comm.Debug_SendReadMemDataCmd(MemDataType.High);
                // Entry 255 is 63750, so it turns nonzero only once the whole reply has arrived.
                UnitFixture.WaitFor(8000, () => comm.MemData[255] != 0);
                Assert.Equal(table, comm.MemData);
            }
            finally { comm.DisConnection(); }
        }
    }
}
