// Stand-in for the commercial DevExpress library (DevExpress.Utils, DevExpress.Data): the
// appearance objects and enums that the ETC79GHz designer code sets.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }
    public enum FormatType { None, Numeric, DateTime, Custom }

    public class FormatInfo
    {
        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        private HorzAlignment hAlignment;
        internal event EventHandler Changed;
        public HorzAlignment HAlignment
        {
            get { return hAlignment; }
            set { hAlignment = value; Changed?.Invoke(this, EventArgs.Empty); }
        }
        internal ContentAlignment Align
        {
            get { return hAlignment == HorzAlignment.Near ? ContentAlignment.MiddleLeft : hAlignment == HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter; }
        }
    }

    /// <summary>Keeps the values the designer sets and tells its owner when one a user sees changes.</summary>
    public class AppearanceObject
    {
        private Font font;
        private Color backColor = Color.Empty, foreColor = Color.Empty;
        internal event EventHandler Changed;

        public AppearanceObject()
        {
            Options = new AppearanceOptions();
            TextOptions = new TextOptions();
            TextOptions.Changed += (s, e) => Changed?.Invoke(this, e);
        }
        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }
        /// <summary>
        /// FontSizeDelta, FontStyleDelta, GradientMode and Image are only stored in this stub and
        /// change nothing shown, unlike DevExpress.
        /// </summary>
        public int FontSizeDelta { get; set; }
        public FontStyle FontStyleDelta { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        public Image Image { get; set; }
        /// <summary>
        /// Setting Font, BackColor or ForeColor leaves the Options flags unchanged in this stub,
        /// unlike DevExpress, which turns the matching UseFont or UseBackColor flag on.
        /// </summary>
        public Font Font { get { return font; } set { font = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color BackColor { get { return backColor; } set { backColor = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Changed?.Invoke(this, EventArgs.Empty); } }

        internal void ApplyTo(Control c)
        {
            if (font != null) c.Font = font;
            if (!backColor.IsEmpty) c.BackColor = backColor;
            if (!foreColor.IsEmpty) c.ForeColor = foreColor;
        }
        internal void ApplyTo(DataGridViewCellStyle s)
        {
            if (font != null) s.Font = font;
            if (!backColor.IsEmpty) s.BackColor = backColor;
            if (!foreColor.IsEmpty) s.ForeColor = foreColor;
        }
    }
}

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
}

namespace DevExpress.XtraPrinting
{
    public enum TextExportMode { Value, Text }

    public class XlsxExportOptions
    {
        public TextExportMode TextExportMode { get; set; }
        public bool FitToPrintedPageWidth { get; set; }
        public bool ShowGridLines { get; set; }
    }
}
