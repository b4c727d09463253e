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

        public MainForm()
        {
            Text = "ETC79GHz";
            ClientSize = new System.Drawing.Size(800, 600);
            MenuStrip menu = new MenuStrip();
            menu.Items.Add("Firmware upgrade", null, delegate { OpenUpgrade(); });
            menu.Items.Add("Firmware burning", null, delegate { OpenBurning(); });
            menu.Items.Add("Log query", null, delegate { using (QueryLog f = new QueryLog(comm)) f.ShowDialog(this); });
            StatusStrip status = new StatusStrip();
            status.Items.Add(lblStatus);
            Controls.Add(status);
            Controls.Add(menu);
            MainMenuStrip = menu;
            Shown += delegate { Connect(); };
            FormClosed += delegate { comm.DisConnection(); };
        }

        private void Connect()
        {
            lblStatus.Text = Localize_main.main_wait;
            if (comm.AutoConnection())
                lblStatus.Text = string.Format("{0} {1}  {2}: {3}  {4}: {5}", Localize_main.main_dev_con_ok, comm.PortName,
                    Localize_main.main_ver, comm.Softversion, Localize_main.main_rd_sn, comm.GetSN());
            else
                lblStatus.Text = Localize_main.main_dev_con_fail;
        }

        /// <summary>
        /// The upgrade may open the radar's own port, so the link is closed meanwhile.
        /// </summary>
        private void OpenUpgrade()
        {
            comm.DisConnection();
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
            comm.DisConnection();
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
