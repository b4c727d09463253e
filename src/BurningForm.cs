/*
 * Sends the file named in the application settings to a device through the injected
 * BurningCommInterface: the file is read, a 16-byte header is stripped when present, and the data
 * goes out as 240-byte frames plus one shorter tail frame. The upgrade button starts the transfer
 * on a background thread and pumps UI messages until that thread ends. The worker reports only
 * through SetLog and SetProgress, which post to the UI thread, and through the shared isSuccess
 * flag. The click handler reads that flag afterwards, and the progress bar's paint handler uses it
 * to draw a red failure bar.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Threading;
using System.IO.Ports;
using System.IO;
using System.Diagnostics;

namespace ETC79GHz
{
    public partial class BurningForm : DevExpress.XtraEditors.XtraForm
    {
        private const int TIMES = 5;
        /// <summary>
        /// Pause in milliseconds, used before the first frame and after every 21st frame.
        /// </summary>
        private const int DELAY = 100;

        /// <summary>
        /// Written by the worker thread on read failures and by the failure button; read after the
        /// thread ends and by the paint handler.
        /// </summary>
        private bool isSuccess = true;
        /// <summary>
        /// Data bytes per burning frame; a 1000-byte payload becomes 4 full frames and a 40-byte
        /// tail.
        /// </summary>
        private readonly int FRAME_SIZE = 240;

        public delegate void UpdateLog(Control ct, string content);
        public delegate void UpdateProgress(Control ct, int progress);

        private BurningCommInterface burningComm;

        public BurningForm(BurningCommInterface bc)
        {
            burningComm = bc;
            InitializeComponent();
        }

        /// <summary>
        /// Appends a line prefixed with &gt;&gt;&gt; to a TextBox; ct must be a TextBox or the cast
        /// throws. Called from a non-UI thread, it re-posts itself with BeginInvoke and returns
        /// without waiting, so log lines queue in call order.
        /// </summary>
        private void SetLog(Control ct, string c)
        {
            if (ct.InvokeRequired)
            {
                UpdateLog d = new UpdateLog(SetLog);
                ct.BeginInvoke(d, ct, c);
            }
            else
            {
                string text = string.Format(">>>{0}{1}", c, Environment.NewLine);
                ((TextBox)ct).AppendText(text);
            }
        }

        private void SetLabel(Control ct, string c)
        {
            if (ct.InvokeRequired)
            {
                UpdateLog d = new UpdateLog(SetLabel);
                ct.BeginInvoke(d, ct, c);
            }
            else
            {
                ((LabelControl)ct).Text = c;
            }
            
        }

        /// <summary>
        /// Sets a ProgressBarControl position, posted to the UI thread in the same way as SetLog.
        /// </summary>
        private void SetProgress(Control ct, int val)
        {
            if (ct.InvokeRequired)
            {
                UpdateProgress d = new UpdateProgress(SetProgress);
                ct.BeginInvoke(d, ct, val);
            }
            else
            {
                ((ProgressBarControl)ct).Position = val;
            }

        }

        /// <summary>
        /// True from the start of an upgrade until its result is reported; FormClosing cancels
        /// while it is set.
        /// </summary>
        private bool isBurning;
        private Thread thread;

        /// <summary>
        /// Runs on the worker thread and performs the whole transfer in a fixed order: ready
        /// handshake, file read, version query, status read, announcing the payload size, the
        /// frames, then status and close commands and the final over command. Progress moves from
        /// 10 to 90 across the frames and ends at 100.
        /// </summary>
        private void UpgradeFun()
        {
            string filename = Properties.Settings.Default.UpgrateFile;

            long filesize = 0;
            byte[] data = null;
            int frames = 0;
            bool isFrameFull = true; // is data can frame ?
            int remainSize = 0;

            SetLog(textBox1, Properties.Localize_Burning.BF_Upgrade_Handing);
            burningComm.SendReadyCmd();
            SetLog(textBox1, Properties.Localize_Burning.BF_Upgrade_Handed);

            SetLog(textBox1, Properties.Localize_Burning.BF_Upgrade_ReadFile);
            try
            {
                // deal file 
                FileInfo fi = new FileInfo(filename);
                filesize = fi.Length;
                // An empty file stops the upgrade before any data is sent, although the ready
                // command has already gone out.
                if (filesize <= 0)
                {
                    SetLog(textBox1, Properties.Localize_Burning.BF_Upgrade_BadFile);
                    isSuccess = false;
                    return;
                }
                FileStream fs = File.OpenRead(filename);
                byte[] alldata = new byte[filesize];
                fs.Read(alldata, 0, (int)filesize);
                fs.Close();
                // A file beginning with the bytes S, D, K, 2 loses its first 16 bytes, so a
                // 1016-byte file of that kind sends 1000 bytes; any other file is sent whole.
                if (alldata[0] == 'S' && alldata[1] == 'D' && alldata[2] == 'K' && alldata[3] == '2')
                {  // uP file
                    filesize -= 16;
                    data = new byte[filesize];
                    Buffer.BlockCopy(alldata, 16, data, 0, (int)filesize);
                }
                else
                {
                    data = alldata;
                }

                frames = (int)(filesize / FRAME_SIZE);
                // filesize must divided by frame 
                if (filesize % FRAME_SIZE == 0)
                {
                    isFrameFull = true;
                    remainSize = 0;
                }
                else
                {
                    isFrameFull = false;
                    // Example: 1000 bytes gives frames = 4 and remainSize = 1000 - 960 = 40.
                    remainSize = (int)(filesize % FRAME_SIZE);
                }
            }
            catch (Exception e)
            {
                // Any read error, such as a missing file, ends the upgrade with isSuccess false;
                // only the handshake has been sent by then.
                SetLog(textBox1, Properties.Localize_Burning.BF_Upgrade_ReadErr);
                isSuccess = false;
                return;
            }

            burningComm.SendVersionCmd();

            System.Threading.Thread.Sleep(1000);
            SetLog(textBox1, Properties.Localize_Burning.BF_Upgrade_Ver);
            // check upagered state
            burningComm.ReadStatus(20, 300);

            // The size announced next is the payload length after any header stripping, not the
            // file length.
            System.Threading.Thread.Sleep(1000);
            // ----------- sum check
            burningComm.SendBurnReadyCmd((int)filesize);
            SetLog(textBox1, Properties.Localize_Burning.BF_Upgrade_Sum);
            System.Threading.Thread.Sleep(3000);

            // burning process
            SetProgress(progressBarControl1, 10);

            // A true result from this status read adds 150 ms before the first frame.
            if (burningComm.ReadStatus(5, 300))
                System.Threading.Thread.Sleep(150);
            System.Threading.Thread.Sleep(DELAY);

            int br = 0;

            SetLog(textBox1, Properties.Localize_Burning.BF_Upgrade_Burning);

            // -------- upgrade data frame
            int i;
            for (i = 0; i < frames; i++)
            {
                byte[] bts = new byte[FRAME_SIZE];
                // br is the running offset into data; each frame is copied into a fresh 240-byte
                // buffer.
                Array.Copy(data, br, bts, 0, FRAME_SIZE);
                burningComm.SendBurningCmd(bts, FRAME_SIZE);
                br += FRAME_SIZE;

                // A false status result adds a 10 ms pause; the loop continues whatever the
                // result.
                if (!burningComm.ReadStatus(5, 300))
                    System.Threading.Thread.Sleep(10);
                // Every 21st frame, starting with the first (i = 0, 21, 42, ...), waits an extra
                // DELAY.
                if (i % 21 == 0)
                {
                    System.Threading.Thread.Sleep(DELAY);
                }
                // Maps the frame index onto 10..89; with 4 frames, i = 0..3 gives 10, 30, 50 and
                // 70.
                SetProgress(progressBarControl1, i * 80 / frames + 10);
            }
            // filesize % frame > 0
            if (!isFrameFull)
            {
                // The tail frame carries only the leftover bytes, 40 in the 1000-byte example.
                byte[] bts = new byte[remainSize];
                Array.Copy(data, br, bts, 0, remainSize);
                burningComm.SendBurningCmd(bts, remainSize);
                burningComm.ReadStatus(5, 300);
                System.Threading.Thread.Sleep(10);
                br += remainSize;
            }

            // i equals frames after the loop, so this sets 90; a file shorter than one frame has no
            // full frames and goes straight to 90.
            SetProgress(progressBarControl1, frames == 0 ? 90 : i * 80 / frames + 10);
            // -------- check upgrade result
            burningComm.SendGetStatusCmd();
            // The closing sequence sends status and close commands twice, in this order; the
            // status results here do not change isSuccess.
            burningComm.ReadStatus(4, 300);
            burningComm.SendCloseBurnCmd();
            burningComm.ReadStatus(5, 300);
            burningComm.SendGetStatusCmd();
            burningComm.ReadStatus(4, 300);
            burningComm.SendCloseBurnCmd2();

            burningComm.SendOverCmd();
            SetLog(textBox1, Properties.Localize_Burning.BF_Upgrade_Finished);
            SetProgress(progressBarControl1, 100);
        }

        /// <summary>
        /// Starts UpgradeFun on a background thread that takes this thread's UI culture, so
        /// localized log text matches, then spins on Application.DoEvents until that thread ends.
        /// The pumping lets the worker's queued BeginInvoke updates reach the log and the bar. The
        /// three buttons stay disabled meanwhile, so no second upgrade can start.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            Stopwatch timer = new Stopwatch();
            timer.Start();

            simpleButton3.Enabled = false;
            simpleButton2.Enabled = false;
            UpgradeBtn.Enabled = false;

            isBurning = true;
            isSuccess = true;
            progressBarControl1.Position = 0;
            progressBarControl1.Refresh();
            thread = new Thread(UpgradeFun);
            thread.IsBackground = true;
            thread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            thread.Start();
            while (true)
            {
                if(!thread.IsAlive)
                {
                    break;
                }
                Application.DoEvents();
            }

            simpleButton3.Enabled = true;
            simpleButton2.Enabled = true;
            UpgradeBtn.Enabled = true;

            timer.Stop();

            if (isSuccess)
            {
                // Elapsed seconds are ticks divided by Stopwatch.Frequency, shown with two
                // decimals, e.g. 12.34s.
                string info = string.Format("{0}:{1:F2}s", Properties.Localize_Burning.BF_Start_elapsed, (timer.ElapsedTicks / (double)Stopwatch.Frequency));
                SetLog(textBox1, Properties.Localize_Burning.BF_Start_finished + info);
                MessageBox.Show(
                    Properties.Localize_Burning.BF_Start_msg, Properties.Localize_Burning.BF_Start_cap,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                    );
            }
            else
            {
                SetLog(textBox1, Properties.Localize_Burning.BF_Start_fail);
                // Repaints the bar so the paint handler draws the red failure state.
                progressBarControl1.Invalidate();
            }
            isBurning = false;
        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Lets the user pick a .bin or .ldr file, opening in the folder of the last one. The
        /// choice is saved to settings for the next upgrade, and the upgrade button is enabled.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            string filename = Properties.Settings.Default.UpgrateFile;
            OpenFileDialog fd = new OpenFileDialog();
            fd.Filter = string.Format("{0}|*.bin;*.ldr;", Properties.Localize_Burning.BF_File_filter);
            if (filename != "")
            {
                fd.InitialDirectory = Path.GetDirectoryName(filename);
            }
            if (fd.ShowDialog() == DialogResult.OK)
            {
                textBox1.AppendText(string.Format(">>>{0}：", Properties.Localize_Burning.BF_File_load));
                textBox1.AppendText(fd.FileName + Environment.NewLine);

                Properties.Settings.Default.UpgrateFile = fd.FileName;
                Properties.Settings.Default.Save();

                if (fd.FileName != "" || fd.FileName != null)
                {
                    labelControl1.Text = string.Format("{0}: {1}", Properties.Localize_Burning.BF_File_name, fd.FileName);
                    UpgradeBtn.Enabled = true;
                }
            }
        }

        /// <summary>
        /// With no stored file name, the upgrade button starts disabled until a file is chosen.
        /// </summary>
        private void BurningForm_Load(object sender, EventArgs e)
        {
            string downFilename = Properties.Settings.Default.UpgrateFile;
            if (downFilename == null || downFilename.Length == 0)
            {
                UpgradeBtn.Enabled = false;
                labelControl1.Text = Properties.Localize_Burning.BF_Load_filename;
            }
            else
            {
                labelControl1.Text = string.Format("{0}: {1}", Properties.Localize_Burning.BF_File_name, downFilename);
            }
        }

        private void BurningForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while an upgrade runs, including a close requested through
            // simpleButton3.
            if (isBurning)
            {
                MessageBox.Show(
                    Properties.Localize_Burning.BF_close_msg, Properties.Localize_Burning.BF_close_cap,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                    );
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Marks the current result as failed and repaints the bar red; the next upgrade start
        /// resets isSuccess to true.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            isSuccess = false;
            progressBarControl1.Invalidate();
        }

        /// <summary>
        /// While isSuccess is false, paints the bar red and centers the failure text; e.g. a
        /// 200-pixel-wide bar and 80-pixel-wide text put the text at x = 60.
        /// </summary>
        private void progressBarControl1_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!isSuccess)
            {
                Rectangle bounds = progressBarControl1.ClientRectangle; //渲染区域  
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
                e.Graphics.FillRectangle(Brushes.Red, bounds);
                string txt = Properties.Localize_Burning.BF_Start_fail;
                Font tfont = new Font("Arial", 9.5f);
                SizeF ts = e.Graphics.MeasureString(txt, tfont);
                e.Graphics.DrawString(txt, tfont, Brushes.Black, new Point(bounds.X + (int)(bounds.Width - ts.Width) / 2, bounds.Y + (int)(bounds.Height - ts.Height) / 2));
                tfont.Dispose();
            }
        }

    }
}
