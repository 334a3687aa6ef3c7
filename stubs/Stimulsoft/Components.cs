// Stand-in for the Stimulsoft report engine's components (pages, bands, texts), which cannot be
// had here. They hold what the report classes set; StiReport.Render walks them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Components.TextFormats;
using Stimulsoft.Report.Events;

namespace Stimulsoft.Report.Components
{
    public enum StiSystemTextType { None, DataColumn, Expression, SystemVariables, Totals }

    public enum StiDockStyle { None, Left, Right }

    public enum StiGroupSortDirection { Ascending, Descending }

    public enum StiPageOrientation { Portrait, Landscape }

    public delegate string StiGetValue(StiComponent sender);

    public interface IStiBrush { StiBrush Brush { get; set; } }

    public interface IStiFont { Font Font { get; set; } }

    public interface IStiTextBrush { StiBrush TextBrush { get; set; } }

    public class StiComponent
    {
        public string Name { get; set; }
        public string Guid { get; set; }
        public RectangleD ClientRectangle { get; set; }
        public StiPage Page { get; set; }
        public StiContainer Parent { get; set; }
        public StiReport Report { get; set; }
        public bool Enabled { get; set; } = true;
        public object Interaction { get; set; }
        public bool GrowToHeight { get; set; }
        public StiDockStyle DockStyle { get; set; }
        public virtual Font Font { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public string Text { get; set; }

        public event EventHandler BeforePrint;
        public event EventHandler AfterPrint;
        public event EventHandler BeginRender;
        public event EventHandler EndRender;
        public event EventHandler Rendering;

        internal void OnBeforePrint() { BeforePrint?.Invoke(this, EventArgs.Empty); }
        internal void OnAfterPrint() { AfterPrint?.Invoke(this, EventArgs.Empty); }
        internal void OnBeginRender() { BeginRender?.Invoke(this, EventArgs.Empty); }
        internal void OnEndRender() { EndRender?.Invoke(this, EventArgs.Empty); }
        internal void OnRendering() { Rendering?.Invoke(this, EventArgs.Empty); }
    }

    public class StiContainer : StiComponent
    {
        public List<StiComponent> Components { get; } = new List<StiComponent>();
        public StiBorder Border { get; set; }
        public StiBrush Brush { get; set; }
    }

    public class StiPage : StiContainer
    {
        public StiMargins Margins { get; set; }
        public StiWatermark Watermark { get; set; }
        public double PageWidth { get; set; }
        public double PageHeight { get; set; }
        public object ExcelSheetValue { get; set; }
        public StiPageOrientation Orientation { get; set; }
    }

    public class StiPageHeaderBand : StiContainer { }
    public class StiPageFooterBand : StiContainer { }
    public class StiReportTitleBand : StiContainer { }
    public class StiHeaderBand : StiContainer { }
    public class StiFooterBand : StiContainer { }
    public class StiGroupFooterBand : StiContainer { }

    public class StiGroupHeaderBand : StiContainer
    {
        public bool KeepGroupTogether { get; set; }
        public bool PrintOnAllPages { get; set; }
        public StiGroupSortDirection SortDirection { get; set; }
        public event StiValueEventHandler GetValue;

        /// <summary>
        /// The group's condition for the current row.
        /// </summary>
        internal object Valor()
        {
            var e = new StiValueEventArgs();
            GetValue?.Invoke(this, e);
            return e.Value;
        }
    }

    public class StiDataBand : StiContainer
    {
        public string DataSourceName { get; set; }
        public string DataRelationName { get; set; }
        public bool FilterOn { get; set; } = true;
        public bool KeepFooterTogether { get; set; }
        public object MasterComponent { get; set; }
        public string[] Sort { get; set; }
        public event StiFilterEventHandler GetFilter;

        internal bool Filtra()
        {
            if (!FilterOn || GetFilter == null) return true;
            var e = new StiFilterEventArgs { Value = true };
            GetFilter(this, e);
            return e.Value;
        }
    }

    public class StiSimpleText : StiComponent
    {
        public string TextValue { get; set; }
        public event StiGetValueEventHandler GetValue;

        /// <summary>
        /// Fills in the texts this component printed with a placeholder (StoreToPrinted).
        /// </summary>
        public void SetText(StiGetValue getValue)
        {
            Report?.Preencher(this, getValue);
        }

        internal string Valor(out bool guardar)
        {
            guardar = false;
            if (GetValue == null) return TextValue ?? Text ?? "";
            var e = new StiGetValueEventArgs { Value = TextValue ?? "" };
            GetValue(this, e);
            guardar = e.StoreToPrinted;
            return e.Value ?? "";
        }
    }

    public class StiText : StiSimpleText, IStiBrush, IStiFont, IStiTextBrush
    {
        public StiBorder Border { get; set; }
        public StiBrush Brush { get; set; }
        public StiBrush TextBrush { get; set; }
        public StiTextHorAlignment HorAlignment { get; set; }
        public StiVertAlignment VertAlignment { get; set; }
        public StiMargins Margins { get; set; }
        public StiTextOptions TextOptions { get; set; }
        public StiSystemTextType Type { get; set; }
        public bool ShrinkFontToFit { get; set; }
        public float ShrinkFontToFitMinimumSize { get; set; }
        public StiFormatService TextFormat { get; set; } = new StiGeneralFormatService();
        public event StiValueEventHandler GetHyperlink;
    }

    public class StiWatermark
    {
        public Font Font { get; set; }
        public Image Image { get; set; }
        public StiBrush TextBrush { get; set; }
    }

    public class StiMargins
    {
        public StiMargins(double left, double right, double top, double bottom) { }
    }
}

namespace Stimulsoft.Report.Components.TextFormats
{
    public abstract class StiFormatService
    {
        public abstract string Format(object value);

        protected static bool Numero(object value)
        {
            return value is decimal || value is double || value is float || value is int || value is long || value is short;
        }
    }

    public class StiGeneralFormatService : StiFormatService
    {
        public override string Format(object value)
        {
            return Convert.ToString(value, CultureInfo.CurrentCulture) ?? "";
        }
    }

    /// <summary>
    /// Numbers with the given decimal digits and separators; other values print as they are.
    /// </summary>
    public class StiNumberFormatService : StiFormatService
    {
        protected readonly NumberFormatInfo formato;
        protected readonly string nulo;

        public StiNumberFormatService(int negativePattern, string decimalSeparator, int decimalDigits, string groupSeparator,
            int groupSize, bool useLocalSetting, bool useGroupSeparator, string nullDisplay)
        {
            formato = new NumberFormatInfo
            {
                NumberDecimalSeparator = decimalSeparator,
                NumberDecimalDigits = decimalDigits,
                NumberGroupSeparator = groupSeparator,
                NumberGroupSizes = new[] { groupSize }
            };
            nulo = nullDisplay;
        }

        public override string Format(object value)
        {
            if (value == null || value is DBNull) return nulo;
            return Numero(value) ? Convert.ToDecimal(value).ToString("N", formato) : value.ToString();
        }
    }

    public class StiCurrencyFormatService : StiNumberFormatService
    {
        private readonly string simbolo;

        public StiCurrencyFormatService(int positivePattern, int negativePattern, string decimalSeparator, int decimalDigits,
            string groupSeparator, int groupSize, string symbol, bool useLocalSetting, bool useGroupSeparator, string nullDisplay)
            : base(negativePattern, decimalSeparator, decimalDigits, groupSeparator, groupSize, useLocalSetting, useGroupSeparator, nullDisplay)
        {
            simbolo = symbol;
        }

        public override string Format(object value)
        {
            if (!Numero(value)) return base.Format(value);
            decimal d = Convert.ToDecimal(value);
            return (d < 0 ? "-" : "") + simbolo + " " + Math.Abs(d).ToString("N", formato);
        }
    }
}

namespace Stimulsoft.Report.Events
{
    public class StiGetValueEventArgs : EventArgs
    {
        public string Value { get; set; }
        public bool StoreToPrinted { get; set; }
    }

    public delegate void StiGetValueEventHandler(object sender, StiGetValueEventArgs e);

    public class StiValueEventArgs : EventArgs
    {
        public object Value { get; set; }
    }

    public delegate void StiValueEventHandler(object sender, StiValueEventArgs e);

    public class StiFilterEventArgs : EventArgs
    {
        public bool Value { get; set; }
    }

    public delegate void StiFilterEventHandler(object sender, StiFilterEventArgs e);
}
