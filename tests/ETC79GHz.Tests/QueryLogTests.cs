/*
 * Queries records 0 to 1 from the fixture's unit through QueryLog, checks the rows in the grid's
 * DataTable and in its xlsx export read back with MiniExcel, then checks that an end record of
 * 70000 is refused.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ETC79GHz.Tests
{
    [Collection("unit")]
    public class QueryLogTests
    {
        private readonly UnitFixture unit;

        public QueryLogTests(UnitFixture unit)
        {
            this.unit = unit;
        }

        [Fact]
        public void QueriedRecordsReachTheGridAndTheExport()
        {
            // The connection is closed in the finally block even when an assertion fails.
            CommSerial comm = unit.Connect();
            try
            {
                Assert.True(comm.SetWorkMode(WorkMode.Antismash));
                using (QueryLog f = new QueryLog(comm))
                {
                    f.Show();
                    f.Controls.Find("te_startRec", true)[0].Text = "0";
                    f.Controls.Find("te_endRec", true)[0].Text = "1";
                    ((Button)f.Controls.Find("btn_query", true)[0]).PerformClick();
                    // The query saves its end record to settings.
                    Assert.Equal(1, Properties.Settings.Default.endRec);

                    DevExpress.XtraGrid.GridControl grid = (DevExpress.XtraGrid.GridControl)f.Controls.Find("gridControl2", true)[0];
                    DataTable table = (DataTable)grid.DataSource;
                    // Both ends are included, so 0 to 1 gives two rows; numbers are five-digit
                    // strings and record 0 carries the software version.
                    Assert.Equal(2, table.Rows.Count);
                    Assert.Equal("00001", table.Rows[1]["num"]);
                    Assert.Contains("1.0.3.6", (string)table.Rows[0]["status"]);

                    MemoryStream xlsx = new MemoryStream();
                    grid.ExportToXlsx(xlsx, new DevExpress.XtraPrinting.XlsxExportOptions());
                    xlsx.Position = 0;
                    // With the header row on, each row is a dictionary keyed by the column
                    // captions, here No. and Status.
                    List<IDictionary<string, object>> rows = MiniExcelLibs.MiniExcel.Query(xlsx, true).Cast<IDictionary<string, object>>().ToList();
                    Assert.Equal(2, rows.Count);
                    Assert.Equal("00001", rows[1]["No."]);
                    Assert.Equal(table.Rows[0]["status"], rows[0]["Status"]);

                    // 70000 is above 65535; ClickAndWait closes the refusal's message box, and the
                    // saved end record stays 1.
                    f.Controls.Find("te_endRec", true)[0].Text = "70000";
                    FirmwareTests.ClickAndWait((Button)f.Controls.Find("btn_query", true)[0], () => false, 0);
                    Assert.Equal(1, Properties.Settings.Default.endRec);
                }
            }
            finally { comm.DisConnection(); }
        }
    }
}
