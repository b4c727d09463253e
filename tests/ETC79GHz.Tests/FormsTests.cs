/*
 * Builds each dialog with no connection and checks that its text, layout, masks and list items
 * come from the designer resources.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ETC79GHz.Tests
{
    public class FormsTests
    {
        private static Control Find(Form f, string name)
        {
            return f.Controls.Find(name, true)[0];
        }

        [Fact]
        public void EachDialogBuildsFromItsResources()
        {
            // Null is passed for the link, so building a dialog must not touch it.
            using (BurningForm f = new BurningForm(null))
            {
                Assert.Equal("Firmware burning", f.Text);
                Assert.True(((TextBox)Find(f, "textBox1")).Multiline);
                Assert.Equal(new System.Drawing.Point(12, 78), Find(f, "progressBarControl1").Location);
            }
            using (QueryLog f = new QueryLog(null))
            {
                Assert.Equal("Query", Find(f, "btn_query").Text);
                Assert.Equal(DevExpress.XtraEditors.Mask.MaskType.Numeric, ((DevExpress.XtraEditors.TextEdit)Find(f, "te_startRec")).Properties.Mask.MaskType);
            }
            using (ComTool.UpgradeForm f = new ComTool.UpgradeForm())
            {
                ComboBox baud = (ComboBox)Find(f, "drpBaudRate");
                // Twelve baud rates with 115200 last, at index 11; the parity list must match the
                // Parity enum names in order.
                Assert.Equal(12, baud.Items.Count);
                Assert.Equal("115200", baud.Items[11]);
                Assert.Equal(System.Enum.GetNames(typeof(System.IO.Ports.Parity)), ((ComboBox)Find(f, "drpParity")).Items.Cast<string>());
                // The serial connect button starts disabled.
                Assert.False(Find(f, "btnCom").Enabled);
            }
        }
    }
}
