// Stand-in for the commercial DevExpress library (DevExpress.XtraSplashScreen, XtraWaitForm): a
// wait form shown over its owner; every call may come from a worker thread.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraWaitForm
{
    public class WaitForm : XtraEditors.XtraForm
    {
        public virtual void SetCaption(string caption) { }
        public virtual void SetDescription(string description) { }
    }
}

namespace DevExpress.XtraSplashScreen
{
    public class SplashScreenManager
    {
        private readonly Form owner;
        private readonly Type waitFormType;
        private XtraWaitForm.WaitForm form;

        /// <summary>
        /// useFadeIn and useFadeOut are ignored in this stub, unlike DevExpress, which fades the
        /// wait form in and out with them.
        /// </summary>
        public SplashScreenManager(Form parentForm, Type waitFormType, bool useFadeIn, bool useFadeOut)
        {
            owner = parentForm;
            this.waitFormType = waitFormType;
        }
        /// <summary>
        /// Stored but never read in this stub, whereas DevExpress waits this long before closing.
        /// </summary>
        public int ClosingDelay { get; set; }

        public void ShowWaitForm()
        {
            owner.BeginInvoke((MethodInvoker)delegate
            {
                form = (XtraWaitForm.WaitForm)Activator.CreateInstance(waitFormType);
                form.StartPosition = FormStartPosition.Manual;
                form.Location = new System.Drawing.Point(owner.Left + (owner.Width - form.Width) / 2, owner.Top + (owner.Height - form.Height) / 2);
                form.Show(owner);
            });
        }

        public void SetWaitFormDescription(string description)
        {
            owner.BeginInvoke((MethodInvoker)delegate { if (form != null) form.SetDescription(description); });
        }

        public void CloseWaitForm()
        {
            owner.BeginInvoke((MethodInvoker)delegate { if (form != null) { form.Close(); form = null; } });
        }
    }
}
