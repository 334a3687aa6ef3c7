/*
 * Builds most of the Documentos page layout, then links the components of the Totais and
 * Documentos pages to their pages and containers, and finally calls InitializeComponent3. The
 * first part creates text cells and bands one field at a time: two rows of shaded column headings,
 * a footer with two docked cells, a zero-height header, a group header whose cells sit under the
 * first heading row, and a data band over DBBeldelin whose cells sit under the second heading row.
 * Each cell gets its text at render time from the GetValue handler wired to it here. The second
 * part sets only Page and Parent, so every object it touches must already exist as a field.
 */
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Events;
using System;
using System.Drawing;

namespace Reports
{
    /// <summary>
    /// Summary description for EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_entradas.
    /// </summary>
    public partial class EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_entradas : StiReport
    {
        #region InitializeComponent
        /// <summary>
        /// Continues the report's component setup and ends by calling InitializeComponent3. It
        /// works only on fields of this partial class. Any field it reads without creating first
        /// (Text2, PageHeaderBand1, Documentos, Totais and every Totais component) must already
        /// hold an object, or the first property assignment on it throws a NullReferenceException.
        /// Fields it creates with new are replaced each time the method runs. Event handlers are
        /// attached with +=, so calling the method twice on the same objects would attach each
        /// handler twice.
        /// </summary>
        public void InitializeComponent2()
        {
            #region Text2
            // Text2 is not created here; this block only finishes its styling. It depends on the
            // object already existing and keeps the same styling values as the other heading cells
            // below.
            Text2.Interaction = null;
            // Zero margins on all four sides let the text use the full cell rectangle. The tight
            // heading columns, some only 0.6 wide, rely on this space.
            Text2.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text2.TextBrush = new StiSolidBrush(Color.Black);
            // The arguments are, in order, right-to-left off, line limit off, word wrap off, angle
            // 0, no hotkey prefix and no trimming. With wrapping off, text that is too wide is not
            // moved onto a second line. Every text cell in this method uses the same options.
            Text2.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text3
            // First-row heading cell. The first heading row sits at y 1.8 with height 0.6. Its
            // cells are placed edge to edge, so each cell's x plus its width gives the x of the
            // next cell.
            Text3 = new StiText();
            // RectangleD takes x, y, width and height. For example, 1.6 + 1.6 = 3.2, which is
            // exactly where Text9 begins. Changing a width without moving the neighbour would open
            // a gap or an overlap in the heading row, and in the matching group header column
            // below.
            Text3.ClientRectangle = new RectangleD(1.6, 1.8, 1.6, 0.6);
            // This fixed identifier belongs to the component. It is kept as is so the cell stays
            // the same component wherever the report refers to it by identifier.
            Text3.Guid = "590c1e41e51c40bd89d232743d0f8f32";
            Text3.HorAlignment = StiTextHorAlignment.Center;
            Text3.Name = "Text3";
            // Text3__GetValue supplies the printed text when the report renders. Renaming or
            // removing that handler breaks this wiring at compile time. Every cell created in this
            // method follows the same pattern with its own handler.
            Text3.GetValue += new StiGetValueEventHandler(this.Text3__GetValue);
            // Expression marks the cell's text as an expression rather than a bound data column.
            // The printed value still comes from the handler wired on the line before.
            Text3.Type = StiSystemTextType.Expression;
            Text3.VertAlignment = StiVertAlignment.Center;
            // Black solid border, width 1, on all four sides. Adjacent cells share edges, so the
            // heading reads as a grid. The false argument leaves the drop shadow off, so the
            // shadow size 4 and shadow brush that follow are not drawn.
            Text3.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            // The Gainsboro (light grey) fill sets heading cells apart from the transparent group
            // header and data cells below, which use the same column edges.
            Text3.Brush = new StiSolidBrush(Color.Gainsboro);
            // Heading text is 5pt bold Arial, smaller than the 7pt used in the group and data
            // rows. The headings have no ShrinkFontToFit, so long heading text keeps this size.
            Text3.Font = new Font("Arial", 5f, FontStyle.Bold);
            // A null Interaction gives the cell no interactive behaviour of its own when the
            // report is viewed.
            Text3.Interaction = null;
            Text3.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text3.TextBrush = new StiSolidBrush(Color.Black);
            Text3.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text9
            // Text9 spans x 3.2 to 4.2 (3.2 + 1.0). It continues the first heading row from
            // Text3's right edge, and Text28 in the group header takes the same column.
            Text9 = new StiText();
            Text9.ClientRectangle = new RectangleD(3.2, 1.8, 1D, 0.6);
            Text9.Guid = "49f20ad882624b96b558770c83f3176f";
            Text9.HorAlignment = StiTextHorAlignment.Center;
            Text9.Name = "Text9";
            Text9.GetValue += new StiGetValueEventHandler(this.Text9__GetValue);
            Text9.Type = StiSystemTextType.Expression;
            Text9.VertAlignment = StiVertAlignment.Center;
            Text9.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text9.Brush = new StiSolidBrush(Color.Gainsboro);
            Text9.Font = new Font("Arial", 5f, FontStyle.Bold);
            Text9.Interaction = null;
            Text9.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text9.TextBrush = new StiSolidBrush(Color.Black);
            Text9.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text16
            // Text16 spans 4.2 to 4.8, one of the narrowest headings at width 0.6. It lines up
            // with Text29 in the group header.
            Text16 = new StiText();
            Text16.ClientRectangle = new RectangleD(4.2, 1.8, 0.6, 0.6);
            Text16.Guid = "3e8e34c444ed4153b17f7ba7176c9569";
            Text16.HorAlignment = StiTextHorAlignment.Center;
            Text16.Name = "Text16";
            Text16.GetValue += new StiGetValueEventHandler(this.Text16__GetValue);
            Text16.Type = StiSystemTextType.Expression;
            Text16.VertAlignment = StiVertAlignment.Center;
            Text16.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text16.Brush = new StiSolidBrush(Color.Gainsboro);
            Text16.Font = new Font("Arial", 5f, FontStyle.Bold);
            Text16.Interaction = null;
            Text16.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text16.TextBrush = new StiSolidBrush(Color.Black);
            Text16.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text17
            // Text17 starts the second heading row at y 2.4, which equals 1.8 + 0.6, so it sits
            // directly under the first row. The row is only 0.3 high. Its x range of 8.8 to 10.4
            // is the same as Text10 in the data band, so this heading labels that data column.
            Text17 = new StiText();
            Text17.ClientRectangle = new RectangleD(8.8, 2.4, 1.6, 0.3);
            Text17.Guid = "03dd9ae6084942f98aee39cdf87f68db";
            Text17.HorAlignment = StiTextHorAlignment.Center;
            Text17.Name = "Text17";
            Text17.GetValue += new StiGetValueEventHandler(this.Text17__GetValue);
            Text17.Type = StiSystemTextType.Expression;
            Text17.VertAlignment = StiVertAlignment.Center;
            Text17.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text17.Brush = new StiSolidBrush(Color.Gainsboro);
            Text17.Font = new Font("Arial", 5f, FontStyle.Bold);
            Text17.Interaction = null;
            Text17.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text17.TextBrush = new StiSolidBrush(Color.Black);
            Text17.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text23
            // Text23 spans 4.8 to 5.6 in the first heading row and lines up with Text47 in the
            // group header.
            Text23 = new StiText();
            Text23.ClientRectangle = new RectangleD(4.8, 1.8, 0.8, 0.6);
            Text23.Guid = "230709a6c47844fcaf9875df7f7d2b26";
            Text23.HorAlignment = StiTextHorAlignment.Center;
            Text23.Name = "Text23";
            Text23.GetValue += new StiGetValueEventHandler(this.Text23__GetValue);
            Text23.Type = StiSystemTextType.Expression;
            Text23.VertAlignment = StiVertAlignment.Center;
            Text23.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text23.Brush = new StiSolidBrush(Color.Gainsboro);
            Text23.Font = new Font("Arial", 5f, FontStyle.Bold);
            Text23.Interaction = null;
            Text23.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text23.TextBrush = new StiSolidBrush(Color.Black);
            Text23.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text26
            // Text26 spans 10.4 to 13.0 (10.4 + 2.6) in the second heading row, directly over data
            // cell Text11.
            Text26 = new StiText();
            Text26.ClientRectangle = new RectangleD(10.4, 2.4, 2.6, 0.3);
            Text26.Guid = "1ae1ba88b09547a8942c32f4ee8b8955";
            Text26.HorAlignment = StiTextHorAlignment.Center;
            Text26.Name = "Text26";
            Text26.GetValue += new StiGetValueEventHandler(this.Text26__GetValue);
            Text26.Type = StiSystemTextType.Expression;
            Text26.VertAlignment = StiVertAlignment.Center;
            Text26.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text26.Brush = new StiSolidBrush(Color.Gainsboro);
            Text26.Font = new Font("Arial", 5f, FontStyle.Bold);
            Text26.Interaction = null;
            Text26.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text26.TextBrush = new StiSolidBrush(Color.Black);
            Text26.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text30
            // Text30 spans 13.0 to 15.6 in the second heading row and heads data cell Text32.
            Text30 = new StiText();
            Text30.ClientRectangle = new RectangleD(13.0, 2.4, 2.6, 0.3);
            Text30.Guid = "5a6e77f1f07d42079337da2e2de5d498";
            Text30.HorAlignment = StiTextHorAlignment.Center;
            Text30.Name = "Text30";
            Text30.GetValue += new StiGetValueEventHandler(this.Text30__GetValue);
            Text30.Type = StiSystemTextType.Expression;
            Text30.VertAlignment = StiVertAlignment.Center;
            Text30.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text30.Brush = new StiSolidBrush(Color.Gainsboro);
            Text30.Font = new Font("Arial", 5f, FontStyle.Bold);
            Text30.Interaction = null;
            Text30.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text30.TextBrush = new StiSolidBrush(Color.Black);
            Text30.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text38
            // Text38 spans 15.6 to 18.6 (width 3.0) in the second heading row and heads data cell
            // Text50.
            Text38 = new StiText();
            Text38.ClientRectangle = new RectangleD(15.6, 2.4, 3.0, 0.3);
            Text38.Guid = "08cf5b664d194827b44008a5243f8a44";
            Text38.HorAlignment = StiTextHorAlignment.Center;
            Text38.Name = "Text38";
            Text38.GetValue += new StiGetValueEventHandler(this.Text38__GetValue);
            Text38.Type = StiSystemTextType.Expression;
            Text38.VertAlignment = StiVertAlignment.Center;
            Text38.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text38.Brush = new StiSolidBrush(Color.Gainsboro);
            Text38.Font = new Font("Arial", 5f, FontStyle.Bold);
            Text38.Interaction = null;
            Text38.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text38.TextBrush = new StiSolidBrush(Color.Black);
            Text38.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text40
            // Text40 spans 18.6 to 20.7 in the second heading row and heads data cell Text52, one
            // of the two right-aligned data columns.
            Text40 = new StiText();
            Text40.ClientRectangle = new RectangleD(18.6, 2.4, 2.1, 0.3);
            Text40.Guid = "733ce2b3a4004d218a7447ba0ca691a4";
            Text40.HorAlignment = StiTextHorAlignment.Center;
            Text40.Name = "Text40";
            Text40.GetValue += new StiGetValueEventHandler(this.Text40__GetValue);
            Text40.Type = StiSystemTextType.Expression;
            Text40.VertAlignment = StiVertAlignment.Center;
            Text40.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text40.Brush = new StiSolidBrush(Color.Gainsboro);
            Text40.Font = new Font("Arial", 5f, FontStyle.Bold);
            Text40.Interaction = null;
            Text40.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text40.TextBrush = new StiSolidBrush(Color.Black);
            Text40.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text41
            // Text41 spans 20.7 to 23.4 in the second heading row and heads data cell Text58, the
            // other right-aligned data column.
            Text41 = new StiText();
            Text41.ClientRectangle = new RectangleD(20.7, 2.4, 2.7, 0.3);
            Text41.Guid = "f2aa2bbd1e3d4302a852f50e5e8f6a0c";
            Text41.HorAlignment = StiTextHorAlignment.Center;
            Text41.Name = "Text41";
            Text41.GetValue += new StiGetValueEventHandler(this.Text41__GetValue);
            Text41.Type = StiSystemTextType.Expression;
            Text41.VertAlignment = StiVertAlignment.Center;
            Text41.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text41.Brush = new StiSolidBrush(Color.Gainsboro);
            Text41.Font = new Font("Arial", 5f, FontStyle.Bold);
            Text41.Interaction = null;
            Text41.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text41.TextBrush = new StiSolidBrush(Color.Black);
            Text41.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text45
            // Text45 closes the second heading row at 23.4 + 3.0 = 26.4. That leaves 0.3 free
            // before the 26.7 band width, and data cell Text35 ends at the same edge.
            Text45 = new StiText();
            Text45.ClientRectangle = new RectangleD(23.4, 2.4, 3.0, 0.3);
            Text45.Guid = "2d34fa67bc5a47529786397f49a69d4e";
            Text45.HorAlignment = StiTextHorAlignment.Center;
            Text45.Name = "Text45";
            Text45.GetValue += new StiGetValueEventHandler(this.Text45__GetValue);
            Text45.Type = StiSystemTextType.Expression;
            Text45.VertAlignment = StiVertAlignment.Center;
            Text45.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text45.Brush = new StiSolidBrush(Color.Gainsboro);
            Text45.Font = new Font("Arial", 5f, FontStyle.Bold);
            Text45.Interaction = null;
            Text45.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text45.TextBrush = new StiSolidBrush(Color.Black);
            Text45.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text1
            // Text1 spans 5.6 to 6.4 in the first heading row. Its block comes after the
            // second-row cells, but only its rectangle decides where it is drawn, not its place in
            // this method. It lines up with Text49 in the group header.
            Text1 = new StiText();
            Text1.ClientRectangle = new RectangleD(5.6, 1.8, 0.8, 0.6);
            Text1.Guid = "50014a25fe2d4031ac2f66badfd782f4";
            Text1.HorAlignment = StiTextHorAlignment.Center;
            Text1.Name = "Text1";
            Text1.GetValue += new StiGetValueEventHandler(this.Text1__GetValue);
            Text1.Type = StiSystemTextType.Expression;
            Text1.VertAlignment = StiVertAlignment.Center;
            Text1.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text1.Brush = new StiSolidBrush(Color.Gainsboro);
            Text1.Font = new Font("Arial", 5f, FontStyle.Bold);
            Text1.Interaction = null;
            Text1.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text1.TextBrush = new StiSolidBrush(Color.Black);
            Text1.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text12
            // Text12 spans 6.4 to 7.5 in the first heading row and matches group header cell
            // Text51.
            Text12 = new StiText();
            Text12.ClientRectangle = new RectangleD(6.4, 1.8, 1.1, 0.6);
            Text12.Guid = "62474faa9c904706892705eae22910b9";
            Text12.HorAlignment = StiTextHorAlignment.Center;
            Text12.Name = "Text12";
            Text12.GetValue += new StiGetValueEventHandler(this.Text12__GetValue);
            Text12.Type = StiSystemTextType.Expression;
            Text12.VertAlignment = StiVertAlignment.Center;
            Text12.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text12.Brush = new StiSolidBrush(Color.Gainsboro);
            Text12.Font = new Font("Arial", 5f, FontStyle.Bold);
            Text12.Interaction = null;
            Text12.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text12.TextBrush = new StiSolidBrush(Color.Black);
            Text12.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text14
            // Text14 spans 7.5 to 9.5. The integer 2 for the width is converted to a double. The
            // first row's 9.5 edge falls inside Text10's 8.8 to 10.4 range in the second row, so
            // the two heading rows do not share column edges here. Text53 in the group header uses
            // this column.
            Text14 = new StiText();
            Text14.ClientRectangle = new RectangleD(7.5, 1.8, 2, 0.6);
            Text14.Guid = "6952bd7494204743a12ff49251cf779f";
            Text14.HorAlignment = StiTextHorAlignment.Center;
            Text14.Name = "Text14";
            Text14.GetValue += new StiGetValueEventHandler(this.Text14__GetValue);
            Text14.Type = StiSystemTextType.Expression;
            Text14.VertAlignment = StiVertAlignment.Center;
            Text14.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text14.Brush = new StiSolidBrush(Color.Gainsboro);
            Text14.Font = new Font("Arial", 5f, FontStyle.Bold);
            Text14.Interaction = null;
            Text14.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text14.TextBrush = new StiSolidBrush(Color.Black);
            Text14.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text15
            // Text15 spans 9.5 to 11.4 in the first heading row and matches group header cell
            // Text54.
            Text15 = new StiText();
            Text15.ClientRectangle = new RectangleD(9.5, 1.8, 1.9, 0.6);
            Text15.Guid = "554a2c5ba3ac461db0f9377c8883d487";
            Text15.HorAlignment = StiTextHorAlignment.Center;
            Text15.Name = "Text15";
            Text15.GetValue += new StiGetValueEventHandler(this.Text15__GetValue);
            Text15.Type = StiSystemTextType.Expression;
            Text15.VertAlignment = StiVertAlignment.Center;
            Text15.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text15.Brush = new StiSolidBrush(Color.Gainsboro);
            Text15.Font = new Font("Arial", 5f, FontStyle.Bold);
            Text15.Interaction = null;
            Text15.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text15.TextBrush = new StiSolidBrush(Color.Black);
            Text15.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text27
            // Text27 spans 11.4 to 12.0 in the first heading row and matches group header cell
            // Text55.
            Text27 = new StiText();
            Text27.ClientRectangle = new RectangleD(11.4, 1.8, 0.6, 0.6);
            Text27.Guid = "dc91e451dd9b4d468bd6707e7adf2627";
            Text27.HorAlignment = StiTextHorAlignment.Center;
            Text27.Name = "Text27";
            Text27.GetValue += new StiGetValueEventHandler(this.Text27__GetValue);
            Text27.Type = StiSystemTextType.Expression;
            Text27.VertAlignment = StiVertAlignment.Center;
            Text27.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text27.Brush = new StiSolidBrush(Color.Gainsboro);
            Text27.Font = new Font("Arial", 5f, FontStyle.Bold);
            Text27.Interaction = null;
            Text27.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text27.TextBrush = new StiSolidBrush(Color.Black);
            Text27.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text31
            // Text31 spans 12.0 to 17.7 (width 5.7) in the first heading row and matches group
            // header cell Text56.
            Text31 = new StiText();
            Text31.ClientRectangle = new RectangleD(12.0, 1.8, 5.7, 0.6);
            Text31.Guid = "0b5fa0ef6641405fb828ded3515a5ff9";
            Text31.HorAlignment = StiTextHorAlignment.Center;
            Text31.Name = "Text31";
            Text31.GetValue += new StiGetValueEventHandler(this.Text31__GetValue);
            Text31.Type = StiSystemTextType.Expression;
            Text31.VertAlignment = StiVertAlignment.Center;
            Text31.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text31.Brush = new StiSolidBrush(Color.Gainsboro);
            Text31.Font = new Font("Arial", 5f, FontStyle.Bold);
            Text31.Interaction = null;
            Text31.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text31.TextBrush = new StiSolidBrush(Color.Black);
            Text31.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text33
            // Text33 is the widest heading, 17.7 to 26.4. Its right edge matches Text45 and the
            // data cells, and group header cell Text59 uses the same span. Its left edge at 17.7
            // falls inside Text38's 15.6 to 18.6 range in the row below.
            Text33 = new StiText();
            Text33.ClientRectangle = new RectangleD(17.7, 1.8, 8.7, 0.6);
            Text33.Guid = "36edea3c17634f2db6ada6a684dc10c8";
            Text33.HorAlignment = StiTextHorAlignment.Center;
            Text33.Name = "Text33";
            Text33.GetValue += new StiGetValueEventHandler(this.Text33__GetValue);
            Text33.Type = StiSystemTextType.Expression;
            Text33.VertAlignment = StiVertAlignment.Center;
            Text33.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text33.Brush = new StiSolidBrush(Color.Gainsboro);
            Text33.Font = new Font("Arial", 5f, FontStyle.Bold);
            Text33.Interaction = null;
            Text33.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text33.TextBrush = new StiSolidBrush(Color.Black);
            Text33.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region PageHeaderBand1
            // Only the band's Guid and Interaction are set here; the band object must already
            // exist. Its cells are attached to it further down in this method.
            PageHeaderBand1.Guid = null;
            PageHeaderBand1.Interaction = null;

            #endregion
            #region PageFooterBand1
            // PageFooterBand1 is created here. Its two cells are placed on the band's left and
            // right edges by docking.
            PageFooterBand1 = new StiPageFooterBand();
            // The footer is designed at y 18.2 with height 0.8, so it ends at 19.0 on the design
            // surface. It is 26.7 wide, like every band on this page.
            PageFooterBand1.ClientRectangle = new RectangleD(0D, 18.2, 26.7, 0.8);
            PageFooterBand1.Name = "PageFooterBand1";
            // Only the top edge gets a border, which draws one line between the page body and the
            // footer.
            PageFooterBand1.Border = new StiBorder(StiBorderSides.Top, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            PageFooterBand1.Brush = new StiSolidBrush(Color.Transparent);
            #region Text6
            // Right-hand footer cell. Its rectangle x of 23.1 plus width 3.6 gives 26.7, the
            // band's right edge, which is consistent with its right docking.
            Text6 = new StiText();
            Text6.ClientRectangle = new RectangleD(23.1, 0D, 3.6, 0.8);
            // Right docking pins the cell to the band's right edge, so its position follows the
            // band width rather than the x value written above.
            Text6.DockStyle = StiDockStyle.Right;
            Text6.Guid = "7a62da12a43c42f3b7d2a4e14397c543";
            Text6.HorAlignment = StiTextHorAlignment.Right;
            Text6.Name = "Text6";
            Text6.GetValue += new StiGetValueEventHandler(this.Text6__GetValue);
            // Bottom and right alignment push the text into the band's lower right corner. The
            // cell is the full 0.8 band height.
            Text6.VertAlignment = StiVertAlignment.Bottom;
            // No border sides are drawn around the footer cells, so only the band's top line
            // shows.
            Text6.Border = new StiBorder(StiBorderSides.None, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text6.Brush = new StiSolidBrush(Color.Transparent);
            // Footer text is 8pt bold, larger than every other text size set in this method.
            Text6.Font = new Font("Arial", 8f, FontStyle.Bold);
            Text6.Interaction = null;
            Text6.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text6.TextBrush = new StiSolidBrush(Color.Black);
            Text6.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text7
            // Left-hand footer cell, spanning 0 to 3.8 and docked to the band's left edge.
            Text7 = new StiText();
            Text7.ClientRectangle = new RectangleD(0D, 0D, 3.8, 0.8);
            Text7.DockStyle = StiDockStyle.Left;
            Text7.Guid = "8c0002f411bc4e7399ee1f2a191f610b";
            // Text7__GetHyperlink supplies a hyperlink for this cell at render time, separately
            // from the text that Text7__GetValue supplies.
            Text7.GetHyperlink += new StiValueEventHandler(this.Text7__GetHyperlink);
            Text7.Name = "Text7";
            Text7.GetValue += new StiGetValueEventHandler(this.Text7__GetValue);
            // Text7 is marked as an expression, while Text6 has no Type set here and keeps the
            // value it was created with.
            Text7.Type = StiSystemTextType.Expression;
            Text7.VertAlignment = StiVertAlignment.Bottom;
            Text7.Border = new StiBorder(StiBorderSides.None, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text7.Brush = new StiSolidBrush(Color.Transparent);
            Text7.Font = new Font("Arial", 8f, FontStyle.Bold);
            Text7.Interaction = null;
            Text7.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text7.TextBrush = new StiSolidBrush(Color.Black);
            Text7.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            // The band's Guid and Interaction are set after its cells are built. These are
            // properties of the band object, so their order among these lines does not matter.
            PageFooterBand1.Guid = null;
            PageFooterBand1.Interaction = null;

            #endregion
            #region HeaderBand1
            // HeaderBand1 has no cells attached to it in this method.
            HeaderBand1 = new StiHeaderBand();
            // Width 26.7 and height 0, so in the designed layout the band sits at y 4 and takes no
            // vertical space.
            HeaderBand1.ClientRectangle = new RectangleD(0D, 4D, 26.7, 0D);
            HeaderBand1.Name = "HeaderBand1";
            HeaderBand1.Border = new StiBorder(StiBorderSides.None, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            HeaderBand1.Brush = new StiSolidBrush(Color.Transparent);
            HeaderBand1.Guid = null;
            HeaderBand1.Interaction = null;

            #endregion
            #region GroupHeaderBand1
            // Group header. Its cells repeat the first heading row's columns at 7pt bold, showing
            // one line per group above the data rows.
            GroupHeaderBand1 = new StiGroupHeaderBand();
            // Designed at y 4.8 with height 0.45. Its cells sit at y 0.1 and are 0.3 high, which
            // leaves 0.1 above and 0.05 below inside the band.
            GroupHeaderBand1.ClientRectangle = new RectangleD(0D, 4.8, 26.7, 0.45);
            // GroupHeaderBand1__GetValue supplies the group condition. A new group starts whenever
            // that value differs from the previous row's. DataBand1 sorts by CST, then CFOP, then
            // ALIQUOTA, so rows with an equal condition are consecutive only if the condition
            // follows that order. For example, condition values A, A, B, A in row order would
            // produce three groups, A, B and A again.
            GroupHeaderBand1.GetValue += new StiValueEventHandler(this.GroupHeaderBand1__GetValue);
            GroupHeaderBand1.Name = "GroupHeaderBand1";
            // PrintOnAllPages repeats this header at the top of each new page while its group
            // continues, so rows that run onto a later page still show their group line.
            GroupHeaderBand1.PrintOnAllPages = true;
            GroupHeaderBand1.Border = new StiBorder(StiBorderSides.None, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            GroupHeaderBand1.Brush = new StiSolidBrush(Color.Transparent);
            #region Text4
            // Text4 takes the leftmost column, 0 to 1.6. Text2 is the heading cell whose x
            // position is not set in this method.
            Text4 = new StiText();
            Text4.ClientRectangle = new RectangleD(0D, 0.1, 1.6, 0.3);
            Text4.Guid = "d4ae8e44260d44608fb13b86b546d459";
            Text4.HorAlignment = StiTextHorAlignment.Center;
            Text4.Name = "Text4";
            // ShrinkFontToFit reduces the 7pt font until the value fits the cell. The minimum set
            // on the next line stops it at 4pt. For example, a value that needs 1.4 times Text4's
            // width at 7pt prints at 5pt (7 / 1.4). Anything needing more than 1.75 times the
            // width (7 / 4) stops at 4pt and is cut off, because wrapping is off.
            Text4.ShrinkFontToFit = true;
            Text4.ShrinkFontToFitMinimumSize = 4F;
            Text4.GetValue += new StiGetValueEventHandler(this.Text4__GetValue);
            Text4.Type = StiSystemTextType.Expression;
            Text4.VertAlignment = StiVertAlignment.Center;
            Text4.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            // The transparent fill lets group cells show the page background, unlike the grey
            // heading cells they sit under.
            Text4.Brush = new StiSolidBrush(Color.Transparent);
            // 7pt bold is the group row's size, and shrinking starts from it. Data rows use the
            // same size without bold.
            Text4.Font = new Font("Arial", 7f, FontStyle.Bold);
            Text4.Interaction = null;
            Text4.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text4.TextBrush = new StiSolidBrush(Color.Black);
            Text4.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text8
            // Text8 spans 1.6 to 3.2, the same range as heading Text3.
            Text8 = new StiText();
            Text8.ClientRectangle = new RectangleD(1.6, 0.1, 1.6, 0.3);
            Text8.Guid = "ee3b923d251644caa2ddb135821d8a07";
            Text8.HorAlignment = StiTextHorAlignment.Center;
            Text8.Name = "Text8";
            Text8.ShrinkFontToFit = true;
            Text8.ShrinkFontToFitMinimumSize = 4F;
            Text8.GetValue += new StiGetValueEventHandler(this.Text8__GetValue);
            // Text8 is marked as a data column rather than an expression, like Text47, Text53,
            // Text54, Text55, Text56 and Text59 in this band. Its text still comes from
            // Text8__GetValue.
            Text8.Type = StiSystemTextType.DataColumn;
            Text8.VertAlignment = StiVertAlignment.Center;
            Text8.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text8.Brush = new StiSolidBrush(Color.Transparent);
            Text8.Font = new Font("Arial", 7f, FontStyle.Bold);
            Text8.Interaction = null;
            Text8.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text8.TextBrush = new StiSolidBrush(Color.Black);
            Text8.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text28
            // Text28 spans 3.2 to 4.2, under heading Text9.
            Text28 = new StiText();
            Text28.ClientRectangle = new RectangleD(3.2, 0.1, 1D, 0.3);
            Text28.Guid = "b828e15ecb234720be61fa8fec048ed2";
            Text28.HorAlignment = StiTextHorAlignment.Center;
            Text28.Name = "Text28";
            Text28.ShrinkFontToFit = true;
            Text28.ShrinkFontToFitMinimumSize = 4F;
            Text28.GetValue += new StiGetValueEventHandler(this.Text28__GetValue);
            Text28.Type = StiSystemTextType.Expression;
            Text28.VertAlignment = StiVertAlignment.Center;
            Text28.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text28.Brush = new StiSolidBrush(Color.Transparent);
            Text28.Font = new Font("Arial", 7f, FontStyle.Bold);
            Text28.Interaction = null;
            Text28.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text28.TextBrush = new StiSolidBrush(Color.Black);
            Text28.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text29
            // Text29 spans 4.2 to 4.8, under heading Text16. At only 0.6 wide it is the column
            // where the shrink-to-4pt rule most often comes into play.
            Text29 = new StiText();
            Text29.ClientRectangle = new RectangleD(4.2, 0.1, 0.6, 0.3);
            Text29.Guid = "9e0154bf7094477886473bd9796e9ca0";
            Text29.HorAlignment = StiTextHorAlignment.Center;
            Text29.Name = "Text29";
            Text29.ShrinkFontToFit = true;
            Text29.ShrinkFontToFitMinimumSize = 4F;
            Text29.GetValue += new StiGetValueEventHandler(this.Text29__GetValue);
            Text29.Type = StiSystemTextType.Expression;
            Text29.VertAlignment = StiVertAlignment.Center;
            Text29.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text29.Brush = new StiSolidBrush(Color.Transparent);
            Text29.Font = new Font("Arial", 7f, FontStyle.Bold);
            Text29.Interaction = null;
            Text29.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text29.TextBrush = new StiSolidBrush(Color.Black);
            Text29.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text47
            // Text47 spans 4.8 to 5.6, under heading Text23, and is marked as a data column.
            Text47 = new StiText();
            Text47.ClientRectangle = new RectangleD(4.8, 0.1, 0.8, 0.3);
            Text47.Guid = "212b33a98fe34c689e36e10a655e736c";
            Text47.HorAlignment = StiTextHorAlignment.Center;
            Text47.Name = "Text47";
            Text47.ShrinkFontToFit = true;
            Text47.ShrinkFontToFitMinimumSize = 4F;
            Text47.GetValue += new StiGetValueEventHandler(this.Text47__GetValue);
            Text47.Type = StiSystemTextType.DataColumn;
            Text47.VertAlignment = StiVertAlignment.Center;
            Text47.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text47.Brush = new StiSolidBrush(Color.Transparent);
            Text47.Font = new Font("Arial", 7f, FontStyle.Bold);
            Text47.Interaction = null;
            Text47.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text47.TextBrush = new StiSolidBrush(Color.Black);
            Text47.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text49
            // Text49 spans 5.6 to 6.4, under heading Text1.
            Text49 = new StiText();
            Text49.ClientRectangle = new RectangleD(5.6, 0.1, 0.8, 0.3);
            Text49.Guid = "02aa1e0ab3394a5c8aabd1326baf0e44";
            Text49.HorAlignment = StiTextHorAlignment.Center;
            Text49.Name = "Text49";
            Text49.ShrinkFontToFit = true;
            Text49.ShrinkFontToFitMinimumSize = 4F;
            Text49.GetValue += new StiGetValueEventHandler(this.Text49__GetValue);
            Text49.Type = StiSystemTextType.Expression;
            Text49.VertAlignment = StiVertAlignment.Center;
            Text49.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text49.Brush = new StiSolidBrush(Color.Transparent);
            Text49.Font = new Font("Arial", 7f, FontStyle.Bold);
            Text49.Interaction = null;
            Text49.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text49.TextBrush = new StiSolidBrush(Color.Black);
            Text49.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text51
            // Text51 spans 6.4 to 7.5, under heading Text12.
            Text51 = new StiText();
            Text51.ClientRectangle = new RectangleD(6.4, 0.1, 1.1, 0.3);
            Text51.Guid = "1af41b27d33044bc9f0fdf2cd5e4c1ce";
            Text51.HorAlignment = StiTextHorAlignment.Center;
            Text51.Name = "Text51";
            Text51.ShrinkFontToFit = true;
            Text51.ShrinkFontToFitMinimumSize = 4F;
            Text51.GetValue += new StiGetValueEventHandler(this.Text51__GetValue);
            Text51.Type = StiSystemTextType.Expression;
            Text51.VertAlignment = StiVertAlignment.Center;
            Text51.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text51.Brush = new StiSolidBrush(Color.Transparent);
            Text51.Font = new Font("Arial", 7f, FontStyle.Bold);
            Text51.Interaction = null;
            Text51.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text51.TextBrush = new StiSolidBrush(Color.Black);
            Text51.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text53
            // Text53 spans 7.5 to 9.5, under heading Text14.
            Text53 = new StiText();
            Text53.ClientRectangle = new RectangleD(7.5, 0.1, 2, 0.3);
            Text53.Guid = "54d6c8d4be0943e280c40c1aa3a0e6e0";
            Text53.HorAlignment = StiTextHorAlignment.Center;
            Text53.Name = "Text53";
            Text53.ShrinkFontToFit = true;
            Text53.ShrinkFontToFitMinimumSize = 4F;
            Text53.GetValue += new StiGetValueEventHandler(this.Text53__GetValue);
            Text53.Type = StiSystemTextType.DataColumn;
            Text53.VertAlignment = StiVertAlignment.Center;
            Text53.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text53.Brush = new StiSolidBrush(Color.Transparent);
            Text53.Font = new Font("Arial", 7f, FontStyle.Bold);
            Text53.Interaction = null;
            Text53.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text53.TextBrush = new StiSolidBrush(Color.Black);
            Text53.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text54
            // Text54 spans 9.5 to 11.4, under heading Text15.
            Text54 = new StiText();
            Text54.ClientRectangle = new RectangleD(9.5, 0.1, 1.9, 0.3);
            Text54.Guid = "771839b969c94dcfa2c137d438a4b6e1";
            Text54.HorAlignment = StiTextHorAlignment.Center;
            Text54.Name = "Text54";
            Text54.ShrinkFontToFit = true;
            Text54.ShrinkFontToFitMinimumSize = 4F;
            Text54.GetValue += new StiGetValueEventHandler(this.Text54__GetValue);
            Text54.Type = StiSystemTextType.DataColumn;
            Text54.VertAlignment = StiVertAlignment.Center;
            Text54.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text54.Brush = new StiSolidBrush(Color.Transparent);
            Text54.Font = new Font("Arial", 7f, FontStyle.Bold);
            Text54.Interaction = null;
            Text54.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text54.TextBrush = new StiSolidBrush(Color.Black);
            Text54.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text55
            // Text55 spans 11.4 to 12.0, under heading Text27.
            Text55 = new StiText();
            Text55.ClientRectangle = new RectangleD(11.4, 0.1, 0.6, 0.3);
            Text55.Guid = "13e9c60f2e224a75be5118b72a4cd67e";
            Text55.HorAlignment = StiTextHorAlignment.Center;
            Text55.Name = "Text55";
            Text55.ShrinkFontToFit = true;
            Text55.ShrinkFontToFitMinimumSize = 4F;
            Text55.GetValue += new StiGetValueEventHandler(this.Text55__GetValue);
            Text55.Type = StiSystemTextType.DataColumn;
            Text55.VertAlignment = StiVertAlignment.Center;
            Text55.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text55.Brush = new StiSolidBrush(Color.Transparent);
            Text55.Font = new Font("Arial", 7f, FontStyle.Bold);
            Text55.Interaction = null;
            Text55.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text55.TextBrush = new StiSolidBrush(Color.Black);
            Text55.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text56
            // Text56 spans 12.0 to 17.7, under heading Text31.
            Text56 = new StiText();
            Text56.ClientRectangle = new RectangleD(12.0, 0.1, 5.7, 0.3);
            Text56.Guid = "5cb3739c0bb24ede977a67f397582325";
            Text56.HorAlignment = StiTextHorAlignment.Center;
            Text56.Name = "Text56";
            Text56.ShrinkFontToFit = true;
            Text56.ShrinkFontToFitMinimumSize = 4F;
            Text56.GetValue += new StiGetValueEventHandler(this.Text56__GetValue);
            Text56.Type = StiSystemTextType.DataColumn;
            Text56.VertAlignment = StiVertAlignment.Center;
            Text56.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text56.Brush = new StiSolidBrush(Color.Transparent);
            Text56.Font = new Font("Arial", 7f, FontStyle.Bold);
            Text56.Interaction = null;
            Text56.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text56.TextBrush = new StiSolidBrush(Color.Black);
            Text56.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text59
            // Text59 spans 17.7 to 26.4, under heading Text33, and closes the group row at the
            // same right edge as the headings.
            Text59 = new StiText();
            Text59.ClientRectangle = new RectangleD(17.7, 0.1, 8.7, 0.3);
            Text59.Guid = "03fcd2c6702e4fb382fc349844a73664";
            Text59.HorAlignment = StiTextHorAlignment.Center;
            Text59.Name = "Text59";
            Text59.ShrinkFontToFit = true;
            Text59.ShrinkFontToFitMinimumSize = 4F;
            Text59.GetValue += new StiGetValueEventHandler(this.Text59__GetValue);
            Text59.Type = StiSystemTextType.DataColumn;
            Text59.VertAlignment = StiVertAlignment.Center;
            Text59.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text59.Brush = new StiSolidBrush(Color.Transparent);
            Text59.Font = new Font("Arial", 7f, FontStyle.Bold);
            Text59.Interaction = null;
            Text59.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text59.TextBrush = new StiSolidBrush(Color.Black);
            Text59.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            // The group header's own Guid and Interaction are set after its twelve cells have been
            // built.
            GroupHeaderBand1.Guid = null;
            GroupHeaderBand1.Interaction = null;

            #endregion
            #region DataBand1
            // DataBand1 prints one 0.3-high row per DBBeldelin record. Its cells cover only x 8.8
            // to 26.4; the columns to the left of 8.8 are filled by the group header above each
            // group.
            DataBand1 = new StiDataBand();
            // Designed at y 6.05. Its cells are the full 0.3 band height, so the borders of
            // consecutive rows touch and form a continuous grid.
            DataBand1.ClientRectangle = new RectangleD(0D, 6.05, 26.7, 0.3);
            // Rows come from the data source named DBBeldelin; this name must match a source
            // registered in the report dictionary or the band renders no rows.
            DataBand1.DataSourceName = "DBBeldelin";
            // With filtering off every row of DBBeldelin is printed.
            DataBand1.FilterOn = false;
            DataBand1.Name = "DataBand1";
            // Sort entries come in pairs of direction and column: ascending CST, then ascending
            // CFOP, then ascending ALIQUOTA. For example, two rows with the same CST are ordered
            // by CFOP. Two rows that also share CFOP are ordered by ALIQUOTA. Changing this order
            // also changes which rows form each group under GroupHeaderBand1.
            DataBand1.Sort = new string[] {
        "ASC",
        "CST",
        "ASC",
        "CFOP",
        "ASC",
        "ALIQUOTA"};
            DataBand1.Border = new StiBorder(StiBorderSides.None, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            DataBand1.Brush = new StiSolidBrush(Color.Transparent);
            #region Text10
            // Text10 spans 8.8 to 10.4, under heading Text17, and is the leftmost data cell.
            Text10 = new StiText();
            Text10.ClientRectangle = new RectangleD(8.8, 0D, 1.6, 0.3);
            Text10.Guid = "1c44cf95a1f1488f9aa3c9519ac470e4";
            Text10.HorAlignment = StiTextHorAlignment.Center;
            Text10.Name = "Text10";
            Text10.ShrinkFontToFit = true;
            Text10.ShrinkFontToFitMinimumSize = 4F;
            Text10.GetValue += new StiGetValueEventHandler(this.Text10__GetValue);
            Text10.Type = StiSystemTextType.DataColumn;
            Text10.VertAlignment = StiVertAlignment.Center;
            Text10.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text10.Brush = new StiSolidBrush(Color.Transparent);
            // Data rows use regular 7pt Arial, not bold, which sets them apart from the bold group
            // line.
            Text10.Font = new Font("Arial", 7f);
            Text10.Interaction = null;
            Text10.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text10.TextBrush = new StiSolidBrush(Color.Black);
            Text10.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text11
            // Text11 spans 10.4 to 13.0, under heading Text26.
            Text11 = new StiText();
            Text11.ClientRectangle = new RectangleD(10.4, 0D, 2.6, 0.3);
            Text11.Guid = "5b4e1bd2a06f4b1f901686c0b50ae052";
            Text11.HorAlignment = StiTextHorAlignment.Center;
            Text11.Name = "Text11";
            Text11.ShrinkFontToFit = true;
            Text11.ShrinkFontToFitMinimumSize = 4F;
            Text11.GetValue += new StiGetValueEventHandler(this.Text11__GetValue);
            Text11.Type = StiSystemTextType.DataColumn;
            Text11.VertAlignment = StiVertAlignment.Center;
            Text11.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text11.Brush = new StiSolidBrush(Color.Transparent);
            Text11.Font = new Font("Arial", 7f);
            Text11.Interaction = null;
            Text11.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text11.TextBrush = new StiSolidBrush(Color.Black);
            Text11.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text32
            // Text32 spans 13.0 to 15.6, under heading Text30.
            Text32 = new StiText();
            Text32.ClientRectangle = new RectangleD(13.0, 0D, 2.6, 0.3);
            Text32.Guid = "ddde7acf2053448b9806b6a8dd7d8d6c";
            Text32.HorAlignment = StiTextHorAlignment.Center;
            Text32.Name = "Text32";
            Text32.ShrinkFontToFit = true;
            Text32.ShrinkFontToFitMinimumSize = 4F;
            Text32.GetValue += new StiGetValueEventHandler(this.Text32__GetValue);
            Text32.Type = StiSystemTextType.DataColumn;
            Text32.VertAlignment = StiVertAlignment.Center;
            Text32.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text32.Brush = new StiSolidBrush(Color.Transparent);
            Text32.Font = new Font("Arial", 7f);
            Text32.Interaction = null;
            Text32.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text32.TextBrush = new StiSolidBrush(Color.Black);
            Text32.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text50
            // Text50 spans 15.6 to 18.6, under heading Text38.
            Text50 = new StiText();
            Text50.ClientRectangle = new RectangleD(15.6, 0D, 3.0, 0.3);
            Text50.Guid = "e24d6ca389104be38e4bd2f321e1970b";
            Text50.HorAlignment = StiTextHorAlignment.Center;
            Text50.Name = "Text50";
            Text50.ShrinkFontToFit = true;
            Text50.ShrinkFontToFitMinimumSize = 4F;
            Text50.GetValue += new StiGetValueEventHandler(this.Text50__GetValue);
            Text50.Type = StiSystemTextType.DataColumn;
            Text50.VertAlignment = StiVertAlignment.Center;
            Text50.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text50.Brush = new StiSolidBrush(Color.Transparent);
            Text50.Font = new Font("Arial", 7f);
            Text50.Interaction = null;
            Text50.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text50.TextBrush = new StiSolidBrush(Color.Black);
            Text50.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text52
            // Text52 spans 18.6 to 20.7, under heading Text40.
            Text52 = new StiText();
            Text52.ClientRectangle = new RectangleD(18.6, 0D, 2.1, 0.3);
            Text52.Guid = "ae788246733243b0bdb66101812b5a6b";
            // Right alignment keeps the values in this column flush against the cell's right
            // border. Text52 is also the only data cell marked as an expression.
            Text52.HorAlignment = StiTextHorAlignment.Right;
            Text52.Name = "Text52";
            Text52.ShrinkFontToFit = true;
            Text52.ShrinkFontToFitMinimumSize = 4F;
            Text52.GetValue += new StiGetValueEventHandler(this.Text52__GetValue);
            Text52.Type = StiSystemTextType.Expression;
            Text52.VertAlignment = StiVertAlignment.Center;
            Text52.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text52.Brush = new StiSolidBrush(Color.Transparent);
            Text52.Font = new Font("Arial", 7f);
            Text52.Interaction = null;
            Text52.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text52.TextBrush = new StiSolidBrush(Color.Black);
            Text52.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text58
            // Text58 spans 20.7 to 23.4, under heading Text41.
            Text58 = new StiText();
            Text58.ClientRectangle = new RectangleD(20.7, 0D, 2.7, 0.3);
            Text58.Guid = "b447769dac8746019d5c73596a496bfb";
            // Text58 is right-aligned, like Text52.
            Text58.HorAlignment = StiTextHorAlignment.Right;
            Text58.Name = "Text58";
            Text58.ShrinkFontToFit = true;
            Text58.ShrinkFontToFitMinimumSize = 4F;
            Text58.GetValue += new StiGetValueEventHandler(this.Text58__GetValue);
            Text58.Type = StiSystemTextType.DataColumn;
            Text58.VertAlignment = StiVertAlignment.Center;
            Text58.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text58.Brush = new StiSolidBrush(Color.Transparent);
            Text58.Font = new Font("Arial", 7f);
            Text58.Interaction = null;
            Text58.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text58.TextBrush = new StiSolidBrush(Color.Black);
            Text58.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            #region Text35
            // Text35 spans 23.4 to 26.4, under heading Text45, and is the last data column.
            Text35 = new StiText();
            Text35.ClientRectangle = new RectangleD(23.4, 0D, 3.0, 0.3);
            Text35.Guid = "f8993df8035b42f28afff52f89ac3134";
            Text35.HorAlignment = StiTextHorAlignment.Center;
            Text35.Name = "Text35";
            Text35.ShrinkFontToFit = true;
            Text35.ShrinkFontToFitMinimumSize = 4F;
            Text35.GetValue += new StiGetValueEventHandler(this.Text35__GetValue);
            Text35.Type = StiSystemTextType.DataColumn;
            Text35.VertAlignment = StiVertAlignment.Center;
            Text35.Border = new StiBorder(StiBorderSides.Left | StiBorderSides.Top | StiBorderSides.Right | StiBorderSides.Bottom, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            Text35.Brush = new StiSolidBrush(Color.Transparent);
            Text35.Font = new Font("Arial", 7f);
            Text35.Interaction = null;
            Text35.Margins = new StiMargins(0D, 0D, 0D, 0D);
            Text35.TextBrush = new StiSolidBrush(Color.Black);
            Text35.TextOptions = new StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

            #endregion
            // No relation and no master component: the band iterates DBBeldelin on its own rather
            // than as the detail of another band.
            DataBand1.DataRelationName = null;
            // The data band's Guid is cleared after its seven cells have been built.
            DataBand1.Guid = null;
            DataBand1.Interaction = null;
            DataBand1.MasterComponent = null;

            #endregion
            #region GroupFooterBand1
            // GroupFooterBand1 follows the data band on this page and has no cells in this method.
            // At height 0.04 it adds almost no space after each group.
            GroupFooterBand1 = new StiGroupFooterBand();
            // Designed at y 7.15, below the data band, with height 0.04.
            GroupFooterBand1.ClientRectangle = new RectangleD(0D, 7.15, 26.7, 0.04);
            GroupFooterBand1.Name = "GroupFooterBand1";
            GroupFooterBand1.Border = new StiBorder(StiBorderSides.None, Color.Black, 1D, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black));
            GroupFooterBand1.Brush = new StiSolidBrush(Color.Transparent);
            GroupFooterBand1.Guid = null;
            GroupFooterBand1.Interaction = null;

            #endregion
            #region Documentos
            // A null ExcelSheetValue gives the page no sheet name expression for spreadsheet
            // export.
            Documentos.ExcelSheetValue = null;
            Documentos.Interaction = null;
            // Page margins, in the order left, right, top, bottom: 1.5, 1.5, 1 and 1.
            Documentos.Margins = new StiMargins(1.5, 1.5, 1D, 1D);

            #endregion
            #region Documentos_Watermark
            // A new watermark object for Documentos is created here and linked to the page further
            // down.
            Documentos_Watermark = new StiWatermark();
            // The watermark font is 100pt Arial.
            Documentos_Watermark.Font = new Font("Arial", 100F);
            // No image is set, so any watermark the page draws is text only.
            Documentos_Watermark.Image = null;
            // The alpha of 50 out of 255 makes watermark text black at about 20% opacity, so rows
            // printed over it stay readable.
            Documentos_Watermark.TextBrush = new StiSolidBrush(Color.FromArgb(50, 0, 0, 0));

            #endregion
            #region EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_entradas_PrinterSettings
            // A new printer settings object is stored in this field and also assigned as the
            // report's PrinterSettings. Both names refer to the same object, so a change made
            // through either one affects the other.
            EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_entradas_PrinterSettings = new Stimulsoft.Report.Print.StiPrinterSettings();
            this.PrinterSettings = EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_entradas_PrinterSettings;

            #endregion
            #region Totais
            // From here on, each component of the Totais page gets its Page, the page it belongs
            // to, and its Parent, the container it sits in. A page is its own Page, and Report
            // ties the page to this report instance.
            Totais.Page = Totais;
            Totais.Report = this;
            // Totais_Watermark is not created in this method; this line only attaches it to
            // Totais.
            Totais.Watermark = Totais_Watermark;
            #region PageHeaderBand2
            // PageHeaderBand2 sits directly on the Totais page. The Text and lbl cells below are
            // all parented to it.
            PageHeaderBand2.Page = Totais;
            PageHeaderBand2.Parent = Totais;
            #region Text34
            // Each heading cell of Totais records Totais as its page and PageHeaderBand2 as its
            // container. Giving a cell the wrong Parent would place it in the wrong band.
            Text34.Page = Totais;
            Text34.Parent = PageHeaderBand2;

            #endregion
            #region Text36
            Text36.Page = Totais;
            Text36.Parent = PageHeaderBand2;

            #endregion
            #region Text37
            Text37.Page = Totais;
            Text37.Parent = PageHeaderBand2;

            #endregion
            #region Text39
            Text39.Page = Totais;
            Text39.Parent = PageHeaderBand2;

            #endregion
            #region Text42
            Text42.Page = Totais;
            Text42.Parent = PageHeaderBand2;

            #endregion
            #region Text43
            Text43.Page = Totais;
            Text43.Parent = PageHeaderBand2;

            #endregion
            #region Text44
            Text44.Page = Totais;
            Text44.Parent = PageHeaderBand2;

            #endregion
            #region Text46
            Text46.Page = Totais;
            Text46.Parent = PageHeaderBand2;

            #endregion
            #region Text48
            Text48.Page = Totais;
            Text48.Parent = PageHeaderBand2;

            #endregion
            #region lblResumo
            // lblResumo and the lbl cells after it are parented to the same header band as Text34
            // to Text48.
            lblResumo.Page = Totais;
            lblResumo.Parent = PageHeaderBand2;

            #endregion
            #region lblSituacao
            lblSituacao.Page = Totais;
            lblSituacao.Parent = PageHeaderBand2;

            #endregion
            #region lblCst
            lblCst.Page = Totais;
            lblCst.Parent = PageHeaderBand2;

            #endregion
            #region lblCfop
            lblCfop.Page = Totais;
            lblCfop.Parent = PageHeaderBand2;

            #endregion
            #region lblVlrSt
            lblVlrSt.Page = Totais;
            lblVlrSt.Parent = PageHeaderBand2;

            #endregion
            #region lblBaseSt
            lblBaseSt.Page = Totais;
            lblBaseSt.Parent = PageHeaderBand2;

            #endregion
            #region lblVlrIcms
            lblVlrIcms.Page = Totais;
            lblVlrIcms.Parent = PageHeaderBand2;

            #endregion
            #region lblBaseIcms
            lblBaseIcms.Page = Totais;
            lblBaseIcms.Parent = PageHeaderBand2;

            #endregion
            #region lblAliquota
            lblAliquota.Page = Totais;
            lblAliquota.Parent = PageHeaderBand2;
            #endregion
            #endregion
            #region PageFooterBand2
            // PageFooterBand2 is the Totais footer, holding Text57 and Text60.
            PageFooterBand2.Page = Totais;
            PageFooterBand2.Parent = Totais;
            #region Text57
            Text57.Page = Totais;
            Text57.Parent = PageFooterBand2;

            #endregion
            #region Text60
            Text60.Page = Totais;
            Text60.Parent = PageFooterBand2;
            #endregion
            #endregion
            #region HeaderTotal
            // HeaderTotal, the four group headers, DataBandDBBeldelin and the four group footers
            // are all parented directly to Totais rather than nested in one another. They are
            // linked in header, data, footer order: Situacao, Cst, Cfop, Aliquota, then the
            // footers in reverse order.
            HeaderTotal.Page = Totais;
            HeaderTotal.Parent = Totais;

            #endregion
            #region GroupHeaderSituacao
            // GroupHeaderSituacao is the first of the four group headers, followed by Cst, Cfop
            // and Aliquota.
            GroupHeaderSituacao.Page = Totais;
            GroupHeaderSituacao.Parent = Totais;

            #endregion
            #region GroupHeaderCst
            GroupHeaderCst.Page = Totais;
            GroupHeaderCst.Parent = Totais;

            #endregion
            #region GroupHeaderCfop
            GroupHeaderCfop.Page = Totais;
            GroupHeaderCfop.Parent = Totais;

            #endregion
            #region GroupHeaderAliquota
            GroupHeaderAliquota.Page = Totais;
            GroupHeaderAliquota.Parent = Totais;

            #endregion
            #region DataBandDBBeldelin
            // DataBandDBBeldelin is placed between the last group header and the first group
            // footer.
            DataBandDBBeldelin.Page = Totais;
            DataBandDBBeldelin.Parent = Totais;

            #endregion
            #region GroupFooterAliquota
            // GroupFooterAliquota is the only Totais group footer with cells linked in this
            // method. The txt cells below are parented to it.
            GroupFooterAliquota.Page = Totais;
            GroupFooterAliquota.Parent = Totais;
            #region txtCst
            // The eight txt cells for Cst, Cfop, Aliquota, the Icms and St bases and values, and
            // Situacao all belong to GroupFooterAliquota.
            txtCst.Page = Totais;
            txtCst.Parent = GroupFooterAliquota;

            #endregion
            #region txtCfop
            txtCfop.Page = Totais;
            txtCfop.Parent = GroupFooterAliquota;

            #endregion
            #region txtAliquota
            txtAliquota.Page = Totais;
            txtAliquota.Parent = GroupFooterAliquota;

            #endregion
            #region txtBaseIcms
            txtBaseIcms.Page = Totais;
            txtBaseIcms.Parent = GroupFooterAliquota;

            #endregion
            #region txtVlrIcms
            txtVlrIcms.Page = Totais;
            txtVlrIcms.Parent = GroupFooterAliquota;

            #endregion
            #region txtBaseSt
            txtBaseSt.Page = Totais;
            txtBaseSt.Parent = GroupFooterAliquota;

            #endregion
            #region txtVlrSt
            txtVlrSt.Page = Totais;
            txtVlrSt.Parent = GroupFooterAliquota;

            #endregion
            #region txtSituacao
            txtSituacao.Page = Totais;
            txtSituacao.Parent = GroupFooterAliquota;
            #endregion
            #endregion
            #region GroupFooterCfop
            // GroupFooterCfop, GroupFooterCst and GroupFooterSituacao follow in reverse order of
            // their headers and have no cells linked here.
            GroupFooterCfop.Page = Totais;
            GroupFooterCfop.Parent = Totais;

            #endregion
            #region GroupFooterCst
            GroupFooterCst.Page = Totais;
            GroupFooterCst.Parent = Totais;

            #endregion
            #region GroupFooterSituacao
            GroupFooterSituacao.Page = Totais;
            GroupFooterSituacao.Parent = Totais;

            #endregion
            #region FooterTotal
            // FooterTotal comes after all the group footers. Its txtTot cells are linked below.
            FooterTotal.Page = Totais;
            FooterTotal.Parent = Totais;
            #region txtTotal
            // txtTotal and the four txtTot cells for the Icms and St bases and values are parented
            // to FooterTotal.
            txtTotal.Page = Totais;
            txtTotal.Parent = FooterTotal;

            #endregion
            #region txtTotBaseIcms
            txtTotBaseIcms.Page = Totais;
            txtTotBaseIcms.Parent = FooterTotal;

            #endregion
            #region txtTotVlrIcms
            txtTotVlrIcms.Page = Totais;
            txtTotVlrIcms.Parent = FooterTotal;

            #endregion
            #region txtTotBaseSt
            txtTotBaseSt.Page = Totais;
            txtTotBaseSt.Parent = FooterTotal;

            #endregion
            #region txtTotVlrSt
            txtTotVlrSt.Page = Totais;
            txtTotVlrSt.Parent = FooterTotal;
            #endregion
            #endregion
            #endregion
            #region Documentos
            // The same linking is done for Documentos: the page is its own Page, belongs to this
            // report, and takes the watermark created above.
            Documentos.Page = Documentos;
            Documentos.Report = this;
            Documentos.Watermark = Documentos_Watermark;
            #region PageHeaderBand1
            // PageHeaderBand1 is parented to Documentos. The heading cells below, including those
            // styled at the start of this method, are parented to it.
            PageHeaderBand1.Page = Documentos;
            PageHeaderBand1.Parent = Documentos;
            #region Text13
            // Text13 through Text25 are parented to PageHeaderBand1 together with the heading
            // cells built in this method.
            Text13.Page = Documentos;
            Text13.Parent = PageHeaderBand1;

            #endregion
            #region Text5
            Text5.Page = Documentos;
            Text5.Parent = PageHeaderBand1;

            #endregion
            #region Text20
            Text20.Page = Documentos;
            Text20.Parent = PageHeaderBand1;

            #endregion
            #region Text18
            Text18.Page = Documentos;
            Text18.Parent = PageHeaderBand1;

            #endregion
            #region Text19
            Text19.Page = Documentos;
            Text19.Parent = PageHeaderBand1;

            #endregion
            #region Text21
            Text21.Page = Documentos;
            Text21.Parent = PageHeaderBand1;

            #endregion
            #region Text22
            Text22.Page = Documentos;
            Text22.Parent = PageHeaderBand1;

            #endregion
            #region Text24
            Text24.Page = Documentos;
            Text24.Parent = PageHeaderBand1;

            #endregion
            #region Text25
            Text25.Page = Documentos;
            Text25.Parent = PageHeaderBand1;

            #endregion
            #region Text2
            // Text2, styled at the top of this method, is linked to the same header band as the
            // cells created here.
            Text2.Page = Documentos;
            Text2.Parent = PageHeaderBand1;

            #endregion
            #region Text3
            // Every heading cell created in this method, from Text3 to Text33, gets Documentos as
            // its page and PageHeaderBand1 as its container.
            Text3.Page = Documentos;
            Text3.Parent = PageHeaderBand1;

            #endregion
            #region Text9
            Text9.Page = Documentos;
            Text9.Parent = PageHeaderBand1;

            #endregion
            #region Text16
            Text16.Page = Documentos;
            Text16.Parent = PageHeaderBand1;

            #endregion
            #region Text17
            Text17.Page = Documentos;
            Text17.Parent = PageHeaderBand1;

            #endregion
            #region Text23
            Text23.Page = Documentos;
            Text23.Parent = PageHeaderBand1;

            #endregion
            #region Text26
            Text26.Page = Documentos;
            Text26.Parent = PageHeaderBand1;

            #endregion
            #region Text30
            Text30.Page = Documentos;
            Text30.Parent = PageHeaderBand1;

            #endregion
            #region Text38
            Text38.Page = Documentos;
            Text38.Parent = PageHeaderBand1;

            #endregion
            #region Text40
            Text40.Page = Documentos;
            Text40.Parent = PageHeaderBand1;

            #endregion
            #region Text41
            Text41.Page = Documentos;
            Text41.Parent = PageHeaderBand1;

            #endregion
            #region Text45
            Text45.Page = Documentos;
            Text45.Parent = PageHeaderBand1;

            #endregion
            #region Text1
            Text1.Page = Documentos;
            Text1.Parent = PageHeaderBand1;

            #endregion
            #region Text12
            Text12.Page = Documentos;
            Text12.Parent = PageHeaderBand1;

            #endregion
            #region Text14
            Text14.Page = Documentos;
            Text14.Parent = PageHeaderBand1;

            #endregion
            #region Text15
            Text15.Page = Documentos;
            Text15.Parent = PageHeaderBand1;

            #endregion
            #region Text27
            Text27.Page = Documentos;
            Text27.Parent = PageHeaderBand1;

            #endregion
            #region Text31
            Text31.Page = Documentos;
            Text31.Parent = PageHeaderBand1;

            #endregion
            #region Text33
            Text33.Page = Documentos;
            Text33.Parent = PageHeaderBand1;
            #endregion
            #endregion
            #region PageFooterBand1
            // PageFooterBand1 and its two docked cells, Text6 and Text7, are linked to Documentos.
            PageFooterBand1.Page = Documentos;
            PageFooterBand1.Parent = Documentos;
            #region Text6
            Text6.Page = Documentos;
            Text6.Parent = PageFooterBand1;

            #endregion
            #region Text7
            Text7.Page = Documentos;
            Text7.Parent = PageFooterBand1;
            #endregion
            #endregion
            #region HeaderBand1
            // HeaderBand1 is linked to Documentos and has no cells.
            HeaderBand1.Page = Documentos;
            HeaderBand1.Parent = Documentos;

            #endregion
            #region GroupHeaderBand1
            // GroupHeaderBand1 is linked to Documentos, and its cells Text4 through Text59 are
            // parented to it.
            GroupHeaderBand1.Page = Documentos;
            GroupHeaderBand1.Parent = Documentos;
            #region Text4
            // Each group cell records GroupHeaderBand1 as its container, the band whose
            // PrintOnAllPages setting repeats it on later pages.
            Text4.Page = Documentos;
            Text4.Parent = GroupHeaderBand1;

            #endregion
            #region Text8
            Text8.Page = Documentos;
            Text8.Parent = GroupHeaderBand1;

            #endregion
            #region Text28
            Text28.Page = Documentos;
            Text28.Parent = GroupHeaderBand1;

            #endregion
            #region Text29
            Text29.Page = Documentos;
            Text29.Parent = GroupHeaderBand1;

            #endregion
            #region Text47
            Text47.Page = Documentos;
            Text47.Parent = GroupHeaderBand1;

            #endregion
            #region Text49
            Text49.Page = Documentos;
            Text49.Parent = GroupHeaderBand1;

            #endregion
            #region Text51
            Text51.Page = Documentos;
            Text51.Parent = GroupHeaderBand1;

            #endregion
            #region Text53
            Text53.Page = Documentos;
            Text53.Parent = GroupHeaderBand1;

            #endregion
            #region Text54
            Text54.Page = Documentos;
            Text54.Parent = GroupHeaderBand1;

            #endregion
            #region Text55
            Text55.Page = Documentos;
            Text55.Parent = GroupHeaderBand1;

            #endregion
            #region Text56
            // Text56's Page is set here, and this method's linking ends with it.
            Text56.Page = Documentos;
            #endregion
            #endregion
            #endregion
            // Setup continues in InitializeComponent3, which this method calls last.
            InitializeComponent3();
        }
        #endregion
    }
}
