using System;
using System.IO.Ports;
using System.Windows.Forms;
using ETC79GHz.Properties;

namespace ETC79GHz
{
    /// <summary>
    /// Main window: connects to the radar at start and opens the service dialogs from its menu.
    /// </summary>
    public class MainForm : Form
    {
        private CommSerial comm = new CommSerial();
        private ToolStripStatusLabel lblStatus = new ToolStripStatusLabel();
        private PictureBox roadBox = new PictureBox();
        private PictureBox polarBox = new PictureBox();
        private Timer viewTimer = new Timer();
        private Road road;
        private PolarDiagram polar;
        private uint lastCounter;
        private int cars;

        public MainForm()
        {
            Text = "ETC79GHz";
            ClientSize = new System.Drawing.Size(800, 600);
            MenuStrip menu = new MenuStrip();
            menu.Items.Add("Firmware upgrade", null, delegate { OpenUpgrade(); });
            menu.Items.Add("Firmware burning", null, delegate { OpenBurning(); });
            menu.Items.Add("Log query", null, delegate { using (QueryLog f = new QueryLog(comm)) f.ShowDialog(this); });
            roadBox.Dock = DockStyle.Top;
            roadBox.Height = 260;
            roadBox.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            roadBox.Paint += delegate (object s, PaintEventArgs e) { if (road != null) road.Update(e.Graphics); };
            polarBox.Dock = DockStyle.Fill;
            polarBox.BackColor = System.Drawing.Color.Black;
            polarBox.Paint += PolarPaint;
            Controls.Add(polarBox);
            Controls.Add(roadBox);
            viewTimer.Interval = 100;
            viewTimer.Tick += ViewTick;
            StatusStrip status = new StatusStrip();
            status.Items.Add(lblStatus);
            Controls.Add(status);
            Controls.Add(menu);
            MainMenuStrip = menu;
            Shown += delegate { Connect(); };
            FormClosed += delegate { Disconnect(); };
        }

        /// <summary>
        /// Connects, sets the lane view from the unit's parameters and starts the target stream.
        /// </summary>
        private void Connect()
        {
            lblStatus.Text = Localize_main.main_wait;
            if (!comm.AutoConnection())
            {
                lblStatus.Text = Localize_main.main_dev_con_fail;
                return;
            }
            lblStatus.Text = string.Format("{0} {1}  {2}: {3}  {4}: {5}", Localize_main.main_dev_con_ok, comm.PortName,
                Localize_main.main_ver, comm.Softversion, Localize_main.main_rd_sn, comm.GetSN());
            comm.ReadParameters();
            road = new Road(3.5, roadBox.Width, roadBox.Height);
            road.RadarRodPos = comm.RodPos;
            road.DetRangeMin = comm.DetMinRange;
            road.DetRangeMax = comm.Range;
            road.TrigRange = -comm.LeftRange;
            road.TrigWidth = comm.RightRange;
            road.Direct = comm.DetDirection != WorkDirection.LeftToRight;
            int radius = Math.Min(polarBox.Height - 20, polarBox.Width / 2 - 20);
            polar = new PolarDiagram(new System.Drawing.Point(polarBox.Width / 2, polarBox.Height - 10), radius, 2.0);
            Target[] targets = new Target[8];
            for (int i = 0; i < targets.Length; i++)
            {
                targets[i] = new Target(polar);
                targets[i].IsTrack = true;
                targets[i].TarColor = i;
            }
            comm.ATarget = targets;
            lastCounter = comm.Counter;
            cars = 0;
            comm.StartTransTargets();
            viewTimer.Start();
        }

        private void Disconnect()
        {
            viewTimer.Stop();
            if (comm.PortName != null)
                comm.StopTransTargets();
            comm.DisConnection();
        }

        /// <summary>
        /// A count result from the unit adds a car at its range and speed; the oldest of more than
        /// two is taken away.
        /// </summary>
        private void ViewTick(object sender, EventArgs e)
        {
            if (comm.Counter != lastCounter)
            {
                lastCounter = comm.Counter;
                road.AddCar(new Car(road.Height / 2, comm.Range, comm.Volecity));
                if (++cars > 2)
                    road.DeleteCar();
            }
            roadBox.Invalidate();
            polarBox.Invalidate();
        }

        private void PolarPaint(object sender, PaintEventArgs e)
        {
            if (polar == null)
                return;
            polar.Draw(e.Graphics);
            foreach (Target t in comm.ATarget)
            {
                if (t.Track.Count > 0)
                    t.DrawTarget(e.Graphics);
            }
        }

        /// <summary>
        /// The upgrade may open the radar's own port, so the link is closed meanwhile.
        /// </summary>
        private void OpenUpgrade()
        {
            Disconnect();
            using (ComTool.UpgradeForm f = new ComTool.UpgradeForm())
                f.ShowDialog(this);
            Connect();
        }

        /// <summary>
        /// The boot loader is reached over the radar's own port, so the link is closed while the
        /// dialog is open and connected again after.
        /// </summary>
        private void OpenBurning()
        {
            string name = comm.PortName;
            string[] ports = SerialPort.GetPortNames();
            if (name == null && ports.Length > 0)
                name = ports[0];
            if (name == null)
            {
                MessageBox.Show(Localize_main.main_dev_con_fail, Localize_main.main_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Disconnect();
            SerialPort port = new SerialPort(name, CommSerial.BAUDRATE);
            try
            {
                port.Open();
                BurningSerial bs = new BurningSerial(port);
                using (BurningForm f = new BurningForm(bs))
                    f.ShowDialog(this);
                bs.Close();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, Localize_main.main_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Connect();
        }
    }
}
