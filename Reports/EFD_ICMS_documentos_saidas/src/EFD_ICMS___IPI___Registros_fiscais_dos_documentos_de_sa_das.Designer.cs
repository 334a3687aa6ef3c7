// The second designer part this report lacks, written in its plainest form from what its other
// files show: the rest of the documents page's components created and named, its data band bound
// to DBBeldelin, and their handlers wired. Layout is left to the other parts.
using Stimulsoft.Report.Components;

namespace Reports
{
    public partial class EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_saídas
    {
        private void InitializeComponent2()
        {
            this.Text90.Name = "Text90";
            this.Text91 = new StiText { Name = "Text91" };
            this.Text92 = new StiText { Name = "Text92" };
            this.Text93 = new StiText { Name = "Text93" };
            this.Text94 = new StiText { Name = "Text94" };
            this.Text95 = new StiText { Name = "Text95" };
            this.Text96 = new StiText { Name = "Text96" };
            this.Text97 = new StiText { Name = "Text97" };
            this.Text98 = new StiText { Name = "Text98" };
            this.Text99 = new StiText { Name = "Text99" };
            this.Text100 = new StiText { Name = "Text100" };
            this.Text101 = new StiText { Name = "Text101" };
            this.Text102 = new StiText { Name = "Text102" };
            this.Text103 = new StiText { Name = "Text103" };
            this.Text104 = new StiText { Name = "Text104" };
            this.Text105 = new StiText { Name = "Text105" };
            this.Text106 = new StiText { Name = "Text106" };
            this.Text107 = new StiText { Name = "Text107" };
            this.Text108 = new StiText { Name = "Text108" };
            this.Text109 = new StiText { Name = "Text109" };
            this.Text110 = new StiText { Name = "Text110" };
            this.Text111 = new StiText { Name = "Text111" };
            this.Text112 = new StiText { Name = "Text112" };
            this.Text113 = new StiText { Name = "Text113" };
            this.Text114 = new StiText { Name = "Text114" };
            this.Text115 = new StiText { Name = "Text115" };
            this.Text116 = new StiText { Name = "Text116" };
            this.Text117 = new StiText { Name = "Text117" };
            this.Text118 = new StiText { Name = "Text118" };
            this.Text119 = new StiText { Name = "Text119" };
            this.Text120 = new StiText { Name = "Text120" };
            this.Text121 = new StiText { Name = "Text121" };
            this.Text122 = new StiText { Name = "Text122" };
            this.PageFooterBand2 = new StiPageFooterBand { Name = "PageFooterBand2" };
            this.Text123 = new StiText { Name = "Text123" };
            this.Text124 = new StiText { Name = "Text124" };
            this.HeaderBand4 = new StiHeaderBand { Name = "HeaderBand4" };
            this.GroupHeaderBand10 = new StiGroupHeaderBand { Name = "GroupHeaderBand10" };
            this.Text153 = new StiText { Name = "Text153" };
            this.Text154 = new StiText { Name = "Text154" };
            this.Text155 = new StiText { Name = "Text155" };
            this.Text156 = new StiText { Name = "Text156" };
            this.Text157 = new StiText { Name = "Text157" };
            this.Text158 = new StiText { Name = "Text158" };
            this.Text159 = new StiText { Name = "Text159" };
            this.Text160 = new StiText { Name = "Text160" };
            this.Text161 = new StiText { Name = "Text161" };
            this.Text162 = new StiText { Name = "Text162" };
            this.Text163 = new StiText { Name = "Text163" };
            this.Text164 = new StiText { Name = "Text164" };
            this.Text165 = new StiText { Name = "Text165" };
            this.Text166 = new StiText { Name = "Text166" };
            this.Text167 = new StiText { Name = "Text167" };
            this.DataBand4 = new StiDataBand { Name = "DataBand4", DataSourceName = "DBBeldelin" };
            this.Text168 = new StiText { Name = "Text168" };
            this.Text169 = new StiText { Name = "Text169" };
            this.Text90.GetValue += this.Text90__GetValue;
            this.Text91.GetValue += this.Text91__GetValue;
            this.Text92.GetValue += this.Text92__GetValue;
            this.Text93.GetValue += this.Text93__GetValue;
            this.Text94.GetValue += this.Text94__GetValue;
            this.Text95.GetValue += this.Text95__GetValue;
            this.Text96.GetValue += this.Text96__GetValue;
            this.Text97.GetValue += this.Text97__GetValue;
            this.Text98.GetValue += this.Text98__GetValue;
            this.Text99.GetValue += this.Text99__GetValue;
            this.Text100.GetValue += this.Text100__GetValue;
            this.Text101.GetValue += this.Text101__GetValue;
            this.Text102.GetValue += this.Text102__GetValue;
            this.Text103.GetValue += this.Text103__GetValue;
            this.Text104.GetValue += this.Text104__GetValue;
            this.Text105.GetValue += this.Text105__GetValue;
            this.Text106.GetValue += this.Text106__GetValue;
            this.Text107.GetValue += this.Text107__GetValue;
            this.Text108.GetValue += this.Text108__GetValue;
            this.Text109.GetValue += this.Text109__GetValue;
            this.Text110.GetValue += this.Text110__GetValue;
            this.Text111.GetValue += this.Text111__GetValue;
            this.Text112.GetValue += this.Text112__GetValue;
            this.Text113.GetValue += this.Text113__GetValue;
            this.Text114.GetValue += this.Text114__GetValue;
            this.Text115.GetValue += this.Text115__GetValue;
            this.Text116.GetValue += this.Text116__GetValue;
            this.Text117.GetValue += this.Text117__GetValue;
            this.Text118.GetValue += this.Text118__GetValue;
            this.Text119.GetValue += this.Text119__GetValue;
            this.Text120.GetValue += this.Text120__GetValue;
            this.Text121.GetValue += this.Text121__GetValue;
            this.Text122.GetValue += this.Text122__GetValue;
            this.Text123.GetValue += this.Text123__GetValue;
            this.Text124.GetValue += this.Text124__GetValue;
            this.Text153.GetValue += this.Text153__GetValue;
            this.Text154.GetValue += this.Text154__GetValue;
            this.Text155.GetValue += this.Text155__GetValue;
            this.Text156.GetValue += this.Text156__GetValue;
            this.Text157.GetValue += this.Text157__GetValue;
            this.Text158.GetValue += this.Text158__GetValue;
            this.Text159.GetValue += this.Text159__GetValue;
            this.Text160.GetValue += this.Text160__GetValue;
            this.Text161.GetValue += this.Text161__GetValue;
            this.Text162.GetValue += this.Text162__GetValue;
            this.Text163.GetValue += this.Text163__GetValue;
            this.Text164.GetValue += this.Text164__GetValue;
            this.Text165.GetValue += this.Text165__GetValue;
            this.Text166.GetValue += this.Text166__GetValue;
            this.Text167.GetValue += this.Text167__GetValue;
            this.Text168.GetValue += this.Text168__GetValue;
            this.Text169.GetValue += this.Text169__GetValue;
            this.GroupHeaderBand10.GetValue += this.GroupHeaderBand10__GetValue;
            this.InitializeComponent3();
        }
    }
}
