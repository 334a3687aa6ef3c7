/*
 * Sums each row's ICMS base and value and ST base and value from DBBeldelin as bands render, then
 * fills total text boxes when rendering ends. Rendering handlers feed the running sums through
 * CalcItem, and EndRender handlers pass GetValue_End callbacks to SetText, so those boxes get
 * their text only after the sums are complete.
 */
using Stimulsoft.Base;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Dictionary;

namespace Reports
{
    /// <summary>
    /// Summary description for EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_entradas.
    /// </summary>
    public partial class EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_entradas : Stimulsoft.Report.StiReport
    {
        /// <summary>
        /// Runs once the data band finishes, so the four totals include every row that
        /// DataBandDBBeldelin__Rendering added.
        /// </summary>
        public void DataBandDBBeldelin__EndRender(object sender, System.EventArgs e)
        {
            txtTotBaseIcms.SetText(txtTotBaseIcms_GetValue_End);
            txtTotVlrIcms.SetText(txtTotVlrIcms_GetValue_End);
            txtTotBaseSt.SetText(txtTotBaseSt_GetValue_End);
            txtTotVlrSt.SetText(txtTotVlrSt_GetValue_End);
        }


        /// <summary>
        /// Adds the same four columns to the per-aliquota sums, which are kept apart from the
        /// band-wide totals.
        /// </summary>
        public void GroupHeaderAliquota__Rendering(object sender, System.EventArgs e)
        {
            txtBaseIcms_Sum.CalcItem(DBBeldelin.BASEICMS);
            txtVlrIcms_Sum.CalcItem(DBBeldelin.VLRICMS);
            txtBaseSt_Sum.CalcItem(DBBeldelin.BASEST);
            txtVlrSt_Sum.CalcItem(DBBeldelin.VLRST);
        }


        public void DataBandDBBeldelin__Rendering(object sender, System.EventArgs e)
        {
            txtTotBaseIcms_Sum.CalcItem(DBBeldelin.BASEICMS);
            txtTotVlrIcms_Sum.CalcItem(DBBeldelin.VLRICMS);
            txtTotBaseSt_Sum.CalcItem(DBBeldelin.BASEST);
            txtTotVlrSt_Sum.CalcItem(DBBeldelin.VLRST);
        }



        /// <summary>
        /// Sets Text57 and Text6 from their end-of-render values.
        /// </summary>
        public void EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_entradasWordsToEnd__EndRender(object sender, System.EventArgs e)
        {
            Text57.SetText(Text57_GetValue_End);
            Text6.SetText(Text6_GetValue_End);
        }


    }
}
