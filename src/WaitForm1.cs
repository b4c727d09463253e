using System.Drawing;
using System.Windows.Forms;

namespace ETC79GHz
{
    /// <summary>
    /// QueryLog's wait form: a caption and the description it is given.
    /// </summary>
    public class WaitForm1 : DevExpress.XtraWaitForm.WaitForm
    {
        private Label lblCaption = new Label();
        private Label lblDescription = new Label();

        public WaitForm1()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(260, 64);
            lblCaption.SetBounds(12, 10, 236, 20);
            lblCaption.Font = new Font(Font, FontStyle.Bold);
            lblCaption.Text = Properties.Localize_main.main_promt;
            lblDescription.SetBounds(12, 34, 236, 20);
            Controls.Add(lblCaption);
            Controls.Add(lblDescription);
        }

        public override void SetCaption(string caption)
        {
            lblCaption.Text = caption;
        }

        public override void SetDescription(string description)
        {
            lblDescription.Text = description;
        }
    }
}
