// Stand-in for the commercial DevExpress library (DevExpress.XtraGrid): a DataGridView that shows
// its DataSource in the columns its GridView names.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridSummaryItem
    {
        public Data.SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { SummaryType = Data.SummaryItemType.None; }
        public GridColumnSummaryItem(Data.SummaryItemType type, string fieldName, string displayFormat)
        {
            SummaryType = type; FieldName = fieldName; DisplayFormat = displayFormat;
        }
    }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        /// <summary>
        /// showInColumn and tag are dropped in this stub, while DevExpress keeps both on the
        /// summary item.
        /// </summary>
        public GridGroupSummaryItem(Data.SummaryItemType type, string fieldName, GridColumn showInColumn, string displayFormat, object tag)
        {
            SummaryType = type; FieldName = fieldName; DisplayFormat = displayFormat;
        }
    }

    public class EmbeddedNavigator
    {
        public string AccessibleDescription { get; set; }
        public string AccessibleName { get; set; }
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }
        public AnchorStyles Anchor { get; set; }
        public System.Drawing.Image BackgroundImage { get; set; }
        public ImageLayout BackgroundImageLayout { get; set; }
        public ImeMode ImeMode { get; set; }
        public System.Drawing.Size MaximumSize { get; set; }
        public XtraEditors.NavigatorButtonsTextLocation TextLocation { get; set; }
        public string ToolTip { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        public string ToolTipTitle { get; set; }
    }

    public class GridControl : DataGridView
    {
        public GridControl()
        {
            AutoGenerateColumns = false;
            EmbeddedNavigator = new EmbeddedNavigator();
            ViewCollection = new List<BaseView>();
        }
        public EmbeddedNavigator EmbeddedNavigator { get; private set; }
        public BaseView MainView { get; set; }
        public List<BaseView> ViewCollection { get; private set; }

        /// <summary>Builds the shown columns from the main view's columns.</summary>
        protected override void OnDataSourceChanged(EventArgs e)
        {
            GridView view = MainView as GridView;
            // The grid's columns are built only once, on the first DataSource change while it has
            // none, so later edits to view.Columns do not reach the grid here, unlike DevExpress,
            // which shows the view's columns as they change.
            if (view != null && Columns.Count == 0)
            {
                bool ro = view.OptionsBehavior.ReadOnly || !view.OptionsBehavior.Editable;
                ReadOnly = ro;
                AllowUserToAddRows = !ro && view.OptionsBehavior.AllowAddRows == DefaultBoolean.True;
                AllowUserToDeleteRows = !ro && view.OptionsBehavior.AllowDeleteRows == DefaultBoolean.True;
                AllowUserToOrderColumns = view.OptionsCustomization.AllowColumnMoving;
                view.Appearance.EvenRow.ApplyTo(RowsDefaultCellStyle);
                view.Appearance.OddRow.ApplyTo(AlternatingRowsDefaultCellStyle);
                foreach (GridColumn c in view.Columns)
                {
                    // Every view column becomes a plain text-box column and c.DisplayFormat is
                    // never applied here, while DevExpress formats cell text with the column's
                    // display format.
                    DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                    col.Name = c.Name;
                    col.DataPropertyName = c.FieldName;
                    col.HeaderText = c.Caption;
                    col.Width = c.Width;
                    col.ReadOnly = ro || c.OptionsColumn.ReadOnly || !c.OptionsColumn.AllowEdit;
                    col.SortMode = view.OptionsCustomization.AllowSort ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
                    c.AppearanceCell.ApplyTo(col.DefaultCellStyle);
                    c.AppearanceHeader.ApplyTo(col.HeaderCell.Style);
                    Columns.Add(col);
                }
            }
            base.OnDataSourceChanged(e);
        }

        /// <summary>Writes the shown rows under their captions as an .xlsx workbook.</summary>
        public void ExportToXlsx(Stream stream, XtraPrinting.XlsxExportOptions options)
        {
            DataTable table = new DataTable();
            foreach (DataGridViewColumn c in Columns)
                table.Columns.Add(c.HeaderText);
            foreach (DataGridViewRow r in Rows)
            {
                if (r.IsNewRow) continue;
                object[] values = new object[Columns.Count];
                for (int i = 0; i < values.Length; i++)
                    values[i] = options.TextExportMode == XtraPrinting.TextExportMode.Text ? r.Cells[i].FormattedValue : r.Cells[i].Value;
                table.Rows.Add(values);
            }
            // Of the export options, only TextExportMode is read here, while DevExpress also
            // applies their other settings, such as the sheet name.
            MiniExcelLibs.MiniExcel.SaveAs(stream, table);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public OptionsColumn() { AllowEdit = true; }
        public bool AllowEdit { get; set; }
        public bool ReadOnly { get; set; }
    }

    public class GridColumn : Component
    {
        public GridColumn()
        {
            AppearanceCell = new AppearanceObject();
            AppearanceHeader = new AppearanceObject();
            DisplayFormat = new FormatInfo();
            OptionsColumn = new OptionsColumn();
            Summary = new List<GridSummaryItem>();
            Width = 75;
        }
        public AppearanceObject AppearanceCell { get; private set; }
        public AppearanceObject AppearanceHeader { get; private set; }
        public FormatInfo DisplayFormat { get; private set; }
        public OptionsColumn OptionsColumn { get; private set; }
        public List<GridSummaryItem> Summary { get; private set; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public int Width { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component
    {
        public string Name { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    public class GridViewAppearances
    {
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
    }

    public class GridOptionsBehavior
    {
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; }
        public bool EnableGroupPanelMenu { get; set; }
        public bool ShowAutoFilterRowItem { get; set; }
        public bool ShowDateTimeGroupIntervalItems { get; set; }
        public bool ShowGroupSortSummaryItems { get; set; }
    }

    public class GridOptionsNavigation
    {
        public bool AutoFocusNewRow { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; }
        public bool UseIndicatorForSelection { get; set; }
    }

    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; }
    }

    public class GridView : BaseView, ISupportInitialize
    {
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        public List<GridSummaryItem> GroupSummary { get; } = new List<GridSummaryItem>();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public GridControl GridControl { get; set; }
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        /// <summary>
        /// Both calls do nothing in this stub, while DevExpress holds back view updates between
        /// BeginInit and EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}
