/*
 * Burns firmware through BurningForm over the fixture's serial port and upgrades it through
 * UpgradeForm over serial or UDP, then compares the image the fixture's unit saved with the file
 * sent. Each test writes a random firmware file to a temporary path, drives the dialog by finding
 * controls by name and clicking them, and reads the dialog's log text for the localized outcome
 * messages. ClickAndWait closes any message box a dialog raises, so no click blocks the run. The
 * "unit" collection keeps xUnit from running this class alongside the others that talk to the same
 * unit.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ETC79GHz.Tests
{
    /// <summary>
    /// Burning and upgrading through the dialogs' own paths against the unit stand-in, which
    /// writes each image it receives to the fixture's ImagePath.
    /// </summary>
    [Collection("unit")]
    public class FirmwareTests
    {
        private readonly UnitFixture unit;
        /// <summary>
        /// Fixed seed, so every run sends the same firmware bytes.
        /// </summary>
        private readonly Random random = new Random(7);

        public FirmwareTests(UnitFixture unit)
        {
            this.unit = unit;
            // Removes the image an earlier test left, so each test compares or expects only its
            // own transfer.
            File.Delete(unit.ImagePath);
        }

        private string Firmware(int size, bool sdk2)
        {
            byte[] data = new byte[size];
            random.NextBytes(data);
            // Puts the SDK2 marker in the first four bytes; a size under 4 makes CopyTo throw.
            if (sdk2) new byte[] { (byte)'S', (byte)'D', (byte)'K', (byte)'2' }.CopyTo(data, 0);
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, data);
            return path;
        }

        private static T Find<T>(Form f, string name) where T : Control
        {
            // Searches nested controls too; a missing name throws on [0], and a control of another
            // type throws on the cast.
            return (T)f.Controls.Find(name, true)[0];
        }

        /// <summary>Clicks, pumping messages and closing message boxes until done says so.</summary>
        internal static void ClickAndWait(Button b, Func<bool> done, int ms)
        {
            Timer closer = new Timer();
            closer.Interval = 200;
            closer.Tick += delegate
            {
                // ToList copies the matches first, because closing a form removes it from
                // Application.OpenForms during enumeration.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    f.Close();
            };
            closer.Start();
            // The handler runs at once; a message box it shows runs a modal loop in which this
            // timer still ticks and closes it.
            b.PerformClick();
            UnitFixture.WaitFor(ms, done);
            closer.Stop();
        }

        private string Burn(string file)
        {
            // The burning form takes its file from this setting, not from an argument.
            Properties.Settings.Default.UpgrateFile = file;
            SerialPort port = new SerialPort(UnitFixture.Port, CommSerial.BAUDRATE);
            port.Open();
            BurningSerial bs = new BurningSerial(port);
            try
            {
                using (BurningForm f = new BurningForm(bs))
                {
                    f.Show();
                    // Done never holds and the wait is 0 ms, so the log is read right after the
                    // click returns.
                    ClickAndWait(Find<Button>(f, "UpgradeBtn"), () => false, 0);
                    return Find<TextBox>(f, "textBox1").Text;
                }
            }
            finally { bs.Close(); }
        }

        [Fact]
        public void BurningSendsTheWholeFile()
        {
            // 1000 bytes, four times 240 plus 40; the second file, 100 bytes, is under 240.
            string file = Firmware(240 * 4 + 40, false);
            string log = Burn(file);
            Assert.Contains(Properties.Localize_Burning.BF_Start_finished, log);
            Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(unit.ImagePath));

            file = Firmware(100, false);
            Assert.Contains(Properties.Localize_Burning.BF_Start_finished, Burn(file));
            Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(unit.ImagePath));
        }

        [Fact]
        public void BurningLeavesOutTheSdk2Header()
        {
            string file = Firmware(16 + 480 + 7, true);
            Burn(file);
            // 503 bytes are written and the image must be the last 487, without the 16-byte header
            // that starts with SDK2.
            Assert.Equal(File.ReadAllBytes(file).Skip(16), File.ReadAllBytes(unit.ImagePath));
        }

        [Fact]
        public void BurningAnEmptyFileFails()
        {
            string log = Burn(Firmware(0, false));
            Assert.Contains(Properties.Localize_Burning.BF_Upgrade_BadFile, log);
            Assert.Contains(Properties.Localize_Burning.BF_Start_fail, log);
            // Holds only because the constructor deleted any earlier image.
            Assert.False(File.Exists(unit.ImagePath));
        }

        private string Upgrade(string file, bool udp)
        {
            using (ComTool.UpgradeForm f = new ComTool.UpgradeForm())
            {
                f.Show();
                // UDP connects with button4 to the address in comboBox1; serial connects with
                // btnCom to the port chosen in drpComList.
                Button connect = udp ? Find<Button>(f, "button4") : Find<Button>(f, "btnCom");
                if (udp)
                    Find<ComboBox>(f, "comboBox1").Text = "127.0.0.1";
                else
                    Find<ComboBox>(f, "drpComList").SelectedItem = UnitFixture.Port;
                connect.PerformClick();
                Find<TextBox>(f, "textBox1").Text = file;
                TextBox log = Find<TextBox>(f, "txtReceive");
                string[] ends = { Properties.Localize_Burning.UF_Upgrade_reset_ok, Properties.Localize_Burning.UF_Upgrade_match_err, Properties.Localize_Burning.UF_Upgrade_reset_fail };
                // Waits up to 40 s for the success message or either failure message, then clicks
                // connect again to disconnect.
                ClickAndWait(Find<Button>(f, "button2"), () => ends.Any(log.Text.Contains), 40000);
                connect.PerformClick();
                return log.Text;
            }
        }

        [Fact]
        public void UpgradeOverSerialAndUdpSendsThePaddedImage()
        {
            Properties.Settings.Default["UnitAddress"] = "127.0.0.2";
            foreach (bool udp in new[] { false, true })
            {
                string file = Firmware(1024 * 2 + 300, false);
                string log = Upgrade(file, udp);
                Assert.Contains(Properties.Localize_Burning.UF_Upgrade_reset_ok, log);
                // 2348 bytes are padded with 0xFF up to 3072, the next multiple of 1024: 3072 -
                // 2348 = 724.
                Assert.Equal(File.ReadAllBytes(file).Concat(Enumerable.Repeat((byte)0xFF, 724)), File.ReadAllBytes(unit.ImagePath));
                // Cleared so the UDP pass cannot succeed on the serial pass's image.
                File.Delete(unit.ImagePath);
            }
        }

        [Fact]
        public void UpgradeRefusesAFileOfTheOtherFormat()
        {
            // A file with the SDK2 marker, which burning accepts, is refused here with the match
            // error.
            string log = Upgrade(Firmware(2000, true), false);
            Assert.Contains(Properties.Localize_Burning.UF_Upgrade_match_err, log);
        }
    }
}
