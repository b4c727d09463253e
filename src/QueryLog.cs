/*
 * A dialog that reads a range of log records from a CommInterface link, shows them in a grid and
 * exports the grid to an xlsx file. A query first checks the start and end text and saves the
 * range to settings, which the constructor loads on the next open. It then sends the read command
 * on a worker thread that watches com.Log_Cnt and shows progress. Meanwhile the UI thread pumps
 * messages until that worker ends. Last, it fills the grid from com.Log_Rec. Export writes
 * whatever the grid holds at that moment.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace ETC79GHz
{
    public class QueryLog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set once by the constructor; the query handler returns at once while it is null.
        /// </summary>
        private CommInterface com = null; 
        public QueryLog(CommInterface _com)
        {
            InitializeComponent();
            com = _com;
            this.te_startRec.Text = Convert.ToString(Properties.Settings.Default.startRec);
            this.te_endRec.Text = Convert.ToString(Properties.Settings.Default.endRec);
        }

        /// <summary>
        /// Builds a new table on each call, so earlier rows are replaced, not appended. A null or
        /// empty list leaves the grid as it was. Each record must hold at least three '$'-separated
        /// fields, and any extra fields are dropped: "12$a$b" gives num 12, datetime a and status
        /// b.
        /// </summary>
        private void UpdateGrid(System.Collections.Generic.IList<string> lst)
        {
            if (lst != null && lst.Count > 0)
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("num", typeof(string));
                dt.Columns.Add("datetime", typeof(string));
                dt.Columns.Add("status", typeof(string));

                for (int i = 0; i < lst.Count; i++)
                {
                    string rec = lst[i];
                    string[] str = rec.Split('$');
                    DataRow dr = dt.NewRow();
                    //每行添加值
                    dr["num"] = str[0];
                    dr["datetime"] = str[1];
                    dr["status"] = str[2];
                    dt.Rows.Add(dr);
                }
                this.gridControl2.DataSource = dt;
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            int start = 0;
            int end = 0;
            int size = 0;

            if (string.IsNullOrEmpty(te_startRec.Text) || string.IsNullOrEmpty(te_endRec.Text) || com == null)
                return;

            // The single '&' runs both TryParse calls, so start and end are both parsed even when
            // the first fails.
            bool isNumber = int.TryParse(this.te_startRec.Text, out start) & int.TryParse(this.te_endRec.Text, out end);
            // The range is inclusive: start 10 and end 19 gives size 10. Text that is no number,
            // a negative start, end below start (size 0 or less) or end above 65535 is rejected below.
            size = end - start + 1;

            if( !isNumber || start < 0 || size <= 0 || end > UInt16.MaxValue )
            {
                MessageBox.Show(Properties.Localize_main.log_query_input_msg, Properties.Localize_main.main_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Both buttons stay off until the wait loop ends, because Application.DoEvents below
            // could otherwise run a second query or an export partway through.
            this.btn_query.Enabled = false;
            this.btn_Export.Enabled = false;

            // The range is saved only after it passes the checks, so the constructor only reloads
            // a valid range.
            Properties.Settings.Default.startRec = start;
            Properties.Settings.Default.endRec = end;
            Properties.Settings.Default.Save();

            Thread td = new Thread(delegate()
            {
                this.splashScreenManager1.ShowWaitForm();
                this.splashScreenManager1.SetWaitFormDescription(Properties.Localize_main.log_query);

                Thread.Sleep(500);
                TimeOutWrapper timer = new TimeOutWrapper();
                bool res = true;
                int Total_Log = -1;

                timer.Begin();
                com.SendReadLogCmd(start, size);
                // Total_Log starts at -1, so the first pass shows progress even at count 0. Each
                // rise in Log_Cnt updates the percentage and restarts the timer: with size 10 and
                // 4 records, it shows 40%. The loop ends once the count reaches size.
                while(true)
                {
                    if (com.Log_Cnt > Total_Log)
                    {
                        string temp_pro = string.Format("{0}(%{1})......", Properties.Localize_main.log_query, com.Log_Cnt * 100 / size);
                        this.splashScreenManager1.SetWaitFormDescription(temp_pro);
                        timer.Begin();
                        Total_Log = com.Log_Cnt;
                        if (com.Log_Cnt >= size) break;
                    }
                    else
                    {
                        // This fails only when no new record arrives within 3000 of the last
                        // restart, not on total time.
                        if (timer.End(3000))
                        {
                            res = false;
                            break;
                        }
                    }
                }
                if(!res)
                {
                    MessageBox.Show(Properties.Localize_main.log_query_timeout, Properties.Localize_main.main_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                this.splashScreenManager1.CloseWaitForm();
            });
            // The worker reads localized strings, so it is given the same UI culture as the form.
            td.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            td.IsBackground = true;
            td.Start();
            // The handler blocks here but keeps pumping messages so the form still paints while
            // the worker runs.
            while(td.IsAlive)
            {
                Application.DoEvents();
            }
            

            this.btn_query.Enabled = true;
            this.btn_Export.Enabled = true;

            // This also runs after a timeout, so the grid shows the records that did arrive.
            UpdateGrid(com.Log_Rec);
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            SaveFileDialog fdlg = new SaveFileDialog();
            fdlg.FileName = "";
            fdlg.Filter = "logdata(.xlsx)|*.xlsx";
            fdlg.FileName = Properties.Localize_main.log_export_name;
            // The built-in overwrite prompt is off because the loop below asks instead. Answering
            // anything but Yes reopens the dialog, and cancelling the dialog leaves the handler.
            fdlg.OverwritePrompt = false;

            while (true)
            {
                if (fdlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                if (File.Exists(fdlg.FileName))
                {
                    if (DevExpress.XtraEditors.XtraMessageBox.Show(Properties.Localize_main.log_export_msg1,
                        Properties.Localize_main.main_promt, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        continue;
                    }

                }
                break;
            }

            if (fdlg.FileName != "")
            {
                try
                {
                    // Any failure in opening or writing the file is caught below and shown as the
                    // export-failed message.
                    using (System.IO.FileStream stream = (System.IO.FileStream)fdlg.OpenFile())
                    {
                        DevExpress.XtraPrinting.XlsxExportOptions options = new DevExpress.XtraPrinting.XlsxExportOptions();
                        // Value mode writes the raw cell values rather than their display text,
                        // such as the "d" format on the datetime column.
                        options.TextExportMode = DevExpress.XtraPrinting.TextExportMode.Value;
                        options.FitToPrintedPageWidth = true; 
                        options.ShowGridLines = false;

                        this.gridControl2.ExportToXlsx(stream, options);
                    }
                    DevExpress.XtraEditors.XtraMessageBox.Show(Properties.Localize_main.log_export_ok, Properties.Localize_main.main_promt);
                }
                catch (Exception)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(Properties.Localize_main.log_export_fail, Properties.Localize_main.main_promt);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Most layout and look come from the form's resources. Each column is bound by FieldName
        /// to a column that UpdateGrid creates, and both buttons get their click handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryLog));
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::ETC79GHz.WaitForm1), true, true);
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.te_startRec = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.te_endRec = new DevExpress.XtraEditors.TextEdit();
            this.btn_query = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Export = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.te_startRec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.te_endRec.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // splashScreenManager1
            // 
            this.splashScreenManager1.ClosingDelay = 500;
            // 
            // gridControl2
            // 
            resources.ApplyResources(this.gridControl2, "gridControl2");
            this.gridControl2.EmbeddedNavigator.AccessibleDescription = resources.GetString("resource.AccessibleDescription");
            this.gridControl2.EmbeddedNavigator.AccessibleName = resources.GetString("resource.AccessibleName");
            this.gridControl2.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridControl2.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gridControl2.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl2.EmbeddedNavigator.Anchor")));
            this.gridControl2.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl2.EmbeddedNavigator.BackgroundImage")));
            this.gridControl2.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridControl2.EmbeddedNavigator.BackgroundImageLayout")));
            this.gridControl2.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl2.EmbeddedNavigator.ImeMode")));
            this.gridControl2.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("gridControl2.EmbeddedNavigator.MaximumSize")));
            this.gridControl2.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControl2.EmbeddedNavigator.TextLocation")));
            this.gridControl2.EmbeddedNavigator.ToolTip = resources.GetString("gridControl2.EmbeddedNavigator.ToolTip");
            this.gridControl2.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControl2.EmbeddedNavigator.ToolTipIconType")));
            this.gridControl2.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl2.EmbeddedNavigator.ToolTipTitle");
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.EvenRow.BackColor")));
            this.gridView2.Appearance.EvenRow.FontSizeDelta = ((int)(resources.GetObject("gridView2.Appearance.EvenRow.FontSizeDelta")));
            this.gridView2.Appearance.EvenRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("gridView2.Appearance.EvenRow.FontStyleDelta")));
            this.gridView2.Appearance.EvenRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView2.Appearance.EvenRow.GradientMode")));
            this.gridView2.Appearance.EvenRow.Image = ((System.Drawing.Image)(resources.GetObject("gridView2.Appearance.EvenRow.Image")));
            this.gridView2.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView2.Appearance.GroupPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.GroupPanel.BackColor")));
            this.gridView2.Appearance.GroupPanel.FontSizeDelta = ((int)(resources.GetObject("gridView2.Appearance.GroupPanel.FontSizeDelta")));
            this.gridView2.Appearance.GroupPanel.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("gridView2.Appearance.GroupPanel.FontStyleDelta")));
            this.gridView2.Appearance.GroupPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView2.Appearance.GroupPanel.GradientMode")));
            this.gridView2.Appearance.GroupPanel.Image = ((System.Drawing.Image)(resources.GetObject("gridView2.Appearance.GroupPanel.Image")));
            this.gridView2.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gridView2.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.OddRow.BackColor")));
            this.gridView2.Appearance.OddRow.FontSizeDelta = ((int)(resources.GetObject("gridView2.Appearance.OddRow.FontSizeDelta")));
            this.gridView2.Appearance.OddRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("gridView2.Appearance.OddRow.FontStyleDelta")));
            this.gridView2.Appearance.OddRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView2.Appearance.OddRow.GradientMode")));
            this.gridView2.Appearance.OddRow.Image = ((System.Drawing.Image)(resources.GetObject("gridView2.Appearance.OddRow.Image")));
            this.gridView2.Appearance.OddRow.Options.UseBackColor = true;
            resources.ApplyResources(this.gridView2, "gridView2");
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2,
            this.col1,
            this.gridColumn1});
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                        new DevExpress.XtraGrid.GridGroupSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gridView2.GroupSummary"))), resources.GetString("gridView2.GroupSummary1"), this.col1, resources.GetString("gridView2.GroupSummary2"), ((object)(resources.GetString("gridView2.GroupSummary3"))))});
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridView2.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridView2.OptionsBehavior.Editable = false;
            this.gridView2.OptionsBehavior.ReadOnly = true;
            this.gridView2.OptionsCustomization.AllowColumnMoving = false;
            this.gridView2.OptionsCustomization.AllowFilter = false;
            this.gridView2.OptionsCustomization.AllowSort = false;
            this.gridView2.OptionsMenu.EnableColumnMenu = false;
            this.gridView2.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView2.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gridView2.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridView2.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridView2.OptionsNavigation.AutoFocusNewRow = true;
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "num";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                        new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // col1
            // 
            this.col1.AppearanceCell.Font = ((System.Drawing.Font)(resources.GetObject("col1.AppearanceCell.Font")));
            this.col1.AppearanceCell.FontSizeDelta = ((int)(resources.GetObject("col1.AppearanceCell.FontSizeDelta")));
            this.col1.AppearanceCell.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("col1.AppearanceCell.FontStyleDelta")));
            this.col1.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("col1.AppearanceCell.GradientMode")));
            this.col1.AppearanceCell.Image = ((System.Drawing.Image)(resources.GetObject("col1.AppearanceCell.Image")));
            this.col1.AppearanceCell.Options.UseFont = true;
            this.col1.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("col1.AppearanceHeader.Font")));
            this.col1.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("col1.AppearanceHeader.FontSizeDelta")));
            this.col1.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("col1.AppearanceHeader.FontStyleDelta")));
            this.col1.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("col1.AppearanceHeader.GradientMode")));
            this.col1.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("col1.AppearanceHeader.Image")));
            this.col1.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.col1, "col1");
            this.col1.DisplayFormat.FormatString = "d";
            this.col1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.col1.FieldName = "datetime";
            this.col1.Name = "col1";
            this.col1.OptionsColumn.AllowEdit = false;
            this.col1.OptionsColumn.ReadOnly = true;
            this.col1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("col1.Summary"))), resources.GetString("col1.Summary1"), resources.GetString("col1.Summary2"))});
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Font = ((System.Drawing.Font)(resources.GetObject("gridColumn1.AppearanceCell.Font")));
            this.gridColumn1.AppearanceCell.FontSizeDelta = ((int)(resources.GetObject("gridColumn1.AppearanceCell.FontSizeDelta")));
            this.gridColumn1.AppearanceCell.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("gridColumn1.AppearanceCell.FontStyleDelta")));
            this.gridColumn1.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridColumn1.AppearanceCell.GradientMode")));
            this.gridColumn1.AppearanceCell.Image = ((System.Drawing.Image)(resources.GetObject("gridColumn1.AppearanceCell.Image")));
            this.gridColumn1.AppearanceCell.Options.UseFont = true;
            this.gridColumn1.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("gridColumn1.AppearanceHeader.Font")));
            this.gridColumn1.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("gridColumn1.AppearanceHeader.FontSizeDelta")));
            this.gridColumn1.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("gridColumn1.AppearanceHeader.FontStyleDelta")));
            this.gridColumn1.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridColumn1.AppearanceHeader.GradientMode")));
            this.gridColumn1.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("gridColumn1.AppearanceHeader.Image")));
            this.gridColumn1.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "status";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                        new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // te_startRec
            // 
            resources.ApplyResources(this.te_startRec, "te_startRec");
            this.te_startRec.Name = "te_startRec";
            this.te_startRec.Properties.AccessibleDescription = resources.GetString("te_startRec.Properties.AccessibleDescription");
            this.te_startRec.Properties.AccessibleName = resources.GetString("te_startRec.Properties.AccessibleName");
            this.te_startRec.Properties.AutoHeight = ((bool)(resources.GetObject("te_startRec.Properties.AutoHeight")));
            this.te_startRec.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("te_startRec.Properties.Mask.AutoComplete")));
            this.te_startRec.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("te_startRec.Properties.Mask.BeepOnError")));
            this.te_startRec.Properties.Mask.EditMask = resources.GetString("te_startRec.Properties.Mask.EditMask");
            this.te_startRec.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("te_startRec.Properties.Mask.IgnoreMaskBlank")));
            this.te_startRec.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("te_startRec.Properties.Mask.MaskType")));
            this.te_startRec.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("te_startRec.Properties.Mask.PlaceHolder")));
            this.te_startRec.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("te_startRec.Properties.Mask.SaveLiteral")));
            this.te_startRec.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("te_startRec.Properties.Mask.ShowPlaceHolders")));
            this.te_startRec.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("te_startRec.Properties.Mask.UseMaskAsDisplayFormat")));
            this.te_startRec.Properties.NullValuePrompt = resources.GetString("te_startRec.Properties.NullValuePrompt");
            this.te_startRec.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("te_startRec.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl1.Appearance.FontSizeDelta")));
            this.labelControl1.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl1.Appearance.FontStyleDelta")));
            this.labelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl1.Appearance.GradientMode")));
            this.labelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.Image")));
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl2.Appearance.FontSizeDelta")));
            this.labelControl2.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl2.Appearance.FontStyleDelta")));
            this.labelControl2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl2.Appearance.GradientMode")));
            this.labelControl2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.Image")));
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl2.Name = "labelControl2";
            // 
            // te_endRec
            // 
            resources.ApplyResources(this.te_endRec, "te_endRec");
            this.te_endRec.Name = "te_endRec";
            this.te_endRec.Properties.AccessibleDescription = resources.GetString("te_endRec.Properties.AccessibleDescription");
            this.te_endRec.Properties.AccessibleName = resources.GetString("te_endRec.Properties.AccessibleName");
            this.te_endRec.Properties.AutoHeight = ((bool)(resources.GetObject("te_endRec.Properties.AutoHeight")));
            this.te_endRec.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("te_endRec.Properties.Mask.AutoComplete")));
            this.te_endRec.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("te_endRec.Properties.Mask.BeepOnError")));
            this.te_endRec.Properties.Mask.EditMask = resources.GetString("te_endRec.Properties.Mask.EditMask");
            this.te_endRec.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("te_endRec.Properties.Mask.IgnoreMaskBlank")));
            this.te_endRec.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("te_endRec.Properties.Mask.MaskType")));
            this.te_endRec.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("te_endRec.Properties.Mask.PlaceHolder")));
            this.te_endRec.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("te_endRec.Properties.Mask.SaveLiteral")));
            this.te_endRec.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("te_endRec.Properties.Mask.ShowPlaceHolders")));
            this.te_endRec.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("te_endRec.Properties.Mask.UseMaskAsDisplayFormat")));
            this.te_endRec.Properties.NullValuePrompt = resources.GetString("te_endRec.Properties.NullValuePrompt");
            this.te_endRec.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("te_endRec.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // btn_query
            // 
            resources.ApplyResources(this.btn_query, "btn_query");
            this.btn_query.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btn_query.Appearance.Font")));
            this.btn_query.Appearance.FontSizeDelta = ((int)(resources.GetObject("btn_query.Appearance.FontSizeDelta")));
            this.btn_query.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("btn_query.Appearance.FontStyleDelta")));
            this.btn_query.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("btn_query.Appearance.GradientMode")));
            this.btn_query.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("btn_query.Appearance.Image")));
            this.btn_query.Appearance.Options.UseFont = true;
            this.btn_query.Name = "btn_query";
            this.btn_query.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // btn_Export
            // 
            resources.ApplyResources(this.btn_Export, "btn_Export");
            this.btn_Export.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btn_Export.Appearance.Font")));
            this.btn_Export.Appearance.FontSizeDelta = ((int)(resources.GetObject("btn_Export.Appearance.FontSizeDelta")));
            this.btn_Export.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("btn_Export.Appearance.FontStyleDelta")));
            this.btn_Export.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("btn_Export.Appearance.GradientMode")));
            this.btn_Export.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("btn_Export.Appearance.Image")));
            this.btn_Export.Appearance.Options.UseFont = true;
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // QueryLog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_Export);
            this.Controls.Add(this.btn_query);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.te_endRec);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.te_startRec);
            this.Controls.Add(this.gridControl2);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "QueryLog";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.te_startRec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.te_endRec.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #region 私有字段

        private IContainer components;

        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        /// <summary>
        /// col1 is bound to "datetime", gridColumn1 to "status" and gridColumn2 to "num".
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn col1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.TextEdit te_startRec;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit te_endRec;
        private DevExpress.XtraEditors.SimpleButton btn_query;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        /// <summary>
        /// Shows WaitForm1, and is driven from the query worker thread.
        /// </summary>
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private DevExpress.XtraEditors.SimpleButton btn_Export;
        #endregion
    }
}
