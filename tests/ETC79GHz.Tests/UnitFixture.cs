/*
 * Runs the serial-port tests against a live radar unit simulator. Socat links two raw
 * pseudo-terminals: the program's end sits at Port and the simulator's at a temp-path link. The
 * constructor waits for that link, walks up from the build folder to find the stubs directory,
 * starts the Python simulator on the other end, then allows half a second for start-up. Dispose
 * kills both processes. The "unit" collection makes tests share this one fixture.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using ETC79GHz;
using Xunit;

namespace ETC79GHz.Tests
{
    /// <summary>
    /// Starts socat's pseudo-terminal pair and the radar unit stand-in once for the tests that talk
    /// to the unit. The program's end is /dev/ttyUSB9; the run needs stubs/modemlines preloaded.
    /// </summary>
    public class UnitFixture : IDisposable
    {
        public const string Port = "/dev/ttyUSB9";
        public readonly string ImagePath = Path.Combine(Path.GetTempPath(), "radarunit-image.bin");
        private readonly Process socat, unit;

        public UnitFixture()
        {
            string tty = Path.Combine(Path.GetTempPath(), "radarunit-test-tty");
            socat = Start("socat", string.Format("pty,raw,echo=0,link={0} pty,raw,echo=0,link={1}", Port, tty));
            // Polls for up to 5 s (50 × 100 ms), because socat creates the link asynchronously.
            for (int i = 0; i < 50 && !File.Exists(tty); i++)
                Thread.Sleep(100);
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // If no ancestor holds "stubs", GetDirectoryName eventually returns null and
            // Path.Combine throws.
            while (!Directory.Exists(Path.Combine(root, "stubs")))
                root = Path.GetDirectoryName(root);
            unit = Start("python3", string.Format("{0} --port {1} --udp 127.0.0.2:20000 --image {2} --vehicle-period 4",
                Path.Combine(root, "stubs", "radarunit", "radarunit.py"), tty, ImagePath));
            Thread.Sleep(500);
        }

        private static Process Start(string file, string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo(file, args);
            psi.UseShellExecute = false;
            // Starts child processes without LD_PRELOAD, so socat and python3 run unhooked.
            psi.EnvironmentVariables.Remove("LD_PRELOAD");
            return Process.Start(psi);
        }

        internal CommSerial Connect()
        {
            CommSerial comm = new CommSerial();
            // AutoConnection has to select Port out of all available ports for the test to pass.
            Assert.True(comm.AutoConnection());
            Assert.Equal(Port, comm.PortName);
            return comm;
        }

        /// <summary>Pumps messages until done says so or ms have passed.</summary>
        internal static void WaitFor(int ms, Func<bool> done)
        {
            TimeOutWrapper t = new TimeOutWrapper();
            t.Begin();
            while (!done() && !t.End(ms))
                System.Windows.Forms.Application.DoEvents();
        }

        public void Dispose()
        {
            // Kills the simulator before socat removes the terminals it uses.
            unit.Kill();
            socat.Kill();
        }
    }

    [CollectionDefinition("unit")]
    public class UnitCollection : ICollectionFixture<UnitFixture>
    {
    }
}
