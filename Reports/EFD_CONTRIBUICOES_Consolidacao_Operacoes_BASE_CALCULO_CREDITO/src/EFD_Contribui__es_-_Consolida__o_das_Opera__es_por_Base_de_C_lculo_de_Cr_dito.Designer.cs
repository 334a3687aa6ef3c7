// The designer part this report lacks, written in its plainest form from what its handlers name and
// the credit type report (007) beside it: each component created, named and put in its band and
// page, each data band bound to Operacoes, and the handlers wired to their events. The summary
// groups by base of credit, CST and rates; the operations page by origin, base and CST; the issued
// invoices page by invoice, as 007's pages do.
using System.Windows.Forms;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Components.TextFormats;
using Stimulsoft.Report.Dialogs;
using Stimulsoft.Report.Dictionary;

namespace Reports
{
    public partial class EFD_Contribuições___Consolidação_das_Operações_por_Base_de_Cálculo_de_Crédito
    {
        private void InitializeComponent()
        {
            var numero = new StiNumberFormatService(1, ",", 2, ".", 3, true, false, " ");
            this.ReportName = "EFD Contribuições - Consolidação das Operações por Base de Cálculo de Crédito";
            this.ReportAlias = this.ReportName;
            this.Empresa = new EmpresaDataSource();
            this.Operacoes = new OperacoesDataSource();

            this.Resumo = new StiPage { Name = "Resumo" };
            this.PageFooterBand3 = new StiPageFooterBand { Name = "PageFooterBand3" };
            this.Text105 = new StiText { Name = "Text105" };
            this.Text105.GetValue += this.Pagina__GetValue;
            this.PageFooterBand3.Components.AddRange(new StiComponent[] { this.Text105 });
            this.GroupHeaderBand1 = new StiGroupHeaderBand { Name = "GroupHeaderBand1" };
            this.GroupHeaderBand1.GetValue += this.GroupHeaderBand1__GetValue;
            this.GroupHeaderBand1.BeginRender += this.GroupHeaderBand1__BeginRender;
            this.GroupHeaderBand1.Rendering += this.GroupHeaderBand1__Rendering;
            this.GroupHeaderBand1.EndRender += this.GroupHeaderBand1__EndRender;
            this.GroupHeaderBand26 = new StiGroupHeaderBand { Name = "GroupHeaderBand26" };
            this.GroupHeaderBand26.GetValue += this.GroupHeaderBand26__GetValue;
            this.GroupHeaderBand26.BeginRender += this.GroupHeaderBand26__BeginRender;
            this.GroupHeaderBand26.Rendering += this.GroupHeaderBand26__Rendering;
            this.GroupHeaderBand26.EndRender += this.GroupHeaderBand26__EndRender;
            this.GroupHeaderBand5 = new StiGroupHeaderBand { Name = "GroupHeaderBand5" };
            this.Text21 = new StiText { Name = "Text21" };
            this.Text21.GetValue += this.Text21__GetValue;
            this.GroupHeaderBand5.Components.AddRange(new StiComponent[] { this.Text21 });
            this.GroupHeaderBand5.GetValue += this.GroupHeaderBand5__GetValue;
            this.GroupHeaderBand5.BeginRender += this.GroupHeaderBand5__BeginRender;
            this.GroupHeaderBand5.Rendering += this.GroupHeaderBand5__Rendering;
            this.GroupHeaderBand5.EndRender += this.GroupHeaderBand5__EndRender;
            this.DataBand1 = new StiDataBand { Name = "DataBand1", DataSourceName = "Operacoes" };
            this.GroupFooterBand1 = new StiGroupFooterBand { Name = "GroupFooterBand1" };
            this.Text123 = new StiText { Name = "Text123", TextFormat = numero };
            this.Text124 = new StiText { Name = "Text124", TextFormat = numero };
            this.Text125 = new StiText { Name = "Text125", TextFormat = numero };
            this.Text128 = new StiText { Name = "Text128", TextFormat = numero };
            this.Text127 = new StiText { Name = "Text127", TextFormat = numero };
            this.GroupFooterBand1.Components.AddRange(new StiComponent[] { this.Text123, this.Text124, this.Text125, this.Text128, this.Text127 });
            this.GroupFooterBand4 = new StiGroupFooterBand { Name = "GroupFooterBand4" };
            this.Text130 = new StiText { Name = "Text130", TextFormat = numero };
            this.Text131 = new StiText { Name = "Text131", TextFormat = numero };
            this.Text132 = new StiText { Name = "Text132", TextFormat = numero };
            this.Text133 = new StiText { Name = "Text133", TextFormat = numero };
            this.Text134 = new StiText { Name = "Text134", TextFormat = numero };
            this.GroupFooterBand4.Components.AddRange(new StiComponent[] { this.Text130, this.Text131, this.Text132, this.Text133, this.Text134 });
            this.GroupFooterBand5 = new StiGroupFooterBand { Name = "GroupFooterBand5" };
            this.Text136 = new StiText { Name = "Text136", TextFormat = numero };
            this.Text137 = new StiText { Name = "Text137", TextFormat = numero };
            this.Text138 = new StiText { Name = "Text138", TextFormat = numero };
            this.Text139 = new StiText { Name = "Text139", TextFormat = numero };
            this.Text140 = new StiText { Name = "Text140", TextFormat = numero };
            this.GroupFooterBand5.Components.AddRange(new StiComponent[] { this.Text136, this.Text137, this.Text138, this.Text139, this.Text140 });
            this.Resumo.Components.AddRange(new StiComponent[] { this.PageFooterBand3, this.GroupHeaderBand1, this.GroupHeaderBand26, this.GroupHeaderBand5, this.DataBand1, this.GroupFooterBand1, this.GroupFooterBand4, this.GroupFooterBand5 });

            this.Operações = new StiPage { Name = "Operações" };
            this.PageFooterBand1 = new StiPageFooterBand { Name = "PageFooterBand1" };
            this.Text59 = new StiText { Name = "Text59" };
            this.Text59.GetValue += this.Pagina__GetValue;
            this.PageFooterBand1.Components.AddRange(new StiComponent[] { this.Text59 });
            this.GroupHeaderBand17 = new StiGroupHeaderBand { Name = "GroupHeaderBand17" };
            this.GroupHeaderBand17.GetValue += this.GroupHeaderBand17__GetValue;
            this.GroupHeaderBand17.BeginRender += this.GroupHeaderBand17__BeginRender;
            this.GroupHeaderBand17.Rendering += this.GroupHeaderBand17__Rendering;
            this.GroupHeaderBand17.EndRender += this.GroupHeaderBand17__EndRender;
            this.GroupHeaderBand19 = new StiGroupHeaderBand { Name = "GroupHeaderBand19" };
            this.GroupHeaderBand19.GetValue += this.GroupHeaderBand19__GetValue;
            this.GroupHeaderBand19.BeginRender += this.GroupHeaderBand19__BeginRender;
            this.GroupHeaderBand19.Rendering += this.GroupHeaderBand19__Rendering;
            this.GroupHeaderBand19.EndRender += this.GroupHeaderBand19__EndRender;
            this.GroupHeaderBand22 = new StiGroupHeaderBand { Name = "GroupHeaderBand22" };
            this.GroupHeaderBand22.GetValue += this.GroupHeaderBand22__GetValue;
            this.GroupHeaderBand22.BeginRender += this.GroupHeaderBand22__BeginRender;
            this.GroupHeaderBand22.Rendering += this.GroupHeaderBand22__Rendering;
            this.GroupHeaderBand22.EndRender += this.GroupHeaderBand22__EndRender;
            this.DataBand4 = new StiDataBand { Name = "DataBand4", DataSourceName = "Operacoes" };
            this.GroupFooterBand17 = new StiGroupFooterBand { Name = "GroupFooterBand17" };
            this.Text73 = new StiText { Name = "Text73", TextFormat = numero };
            this.Text74 = new StiText { Name = "Text74", TextFormat = numero };
            this.Text75 = new StiText { Name = "Text75", TextFormat = numero };
            this.Text78 = new StiText { Name = "Text78", TextFormat = numero };
            this.Text77 = new StiText { Name = "Text77", TextFormat = numero };
            this.GroupFooterBand17.Components.AddRange(new StiComponent[] { this.Text73, this.Text74, this.Text75, this.Text78, this.Text77 });
            this.GroupFooterBand20 = new StiGroupFooterBand { Name = "GroupFooterBand20" };
            this.Text82 = new StiText { Name = "Text82", TextFormat = numero };
            this.Text83 = new StiText { Name = "Text83", TextFormat = numero };
            this.Text84 = new StiText { Name = "Text84", TextFormat = numero };
            this.Text85 = new StiText { Name = "Text85", TextFormat = numero };
            this.Text86 = new StiText { Name = "Text86", TextFormat = numero };
            this.GroupFooterBand20.Components.AddRange(new StiComponent[] { this.Text82, this.Text83, this.Text84, this.Text85, this.Text86 });
            this.GroupFooterBand22 = new StiGroupFooterBand { Name = "GroupFooterBand22" };
            this.Text88 = new StiText { Name = "Text88", TextFormat = numero };
            this.Text89 = new StiText { Name = "Text89", TextFormat = numero };
            this.Text90 = new StiText { Name = "Text90", TextFormat = numero };
            this.Text91 = new StiText { Name = "Text91", TextFormat = numero };
            this.Text92 = new StiText { Name = "Text92", TextFormat = numero };
            this.GroupFooterBand22.Components.AddRange(new StiComponent[] { this.Text88, this.Text89, this.Text90, this.Text91, this.Text92 });
            this.Operações.Components.AddRange(new StiComponent[] { this.PageFooterBand1, this.GroupHeaderBand17, this.GroupHeaderBand19, this.GroupHeaderBand22, this.DataBand4, this.GroupFooterBand17, this.GroupFooterBand20, this.GroupFooterBand22 });

            // The entries page that Text30 numbers in 007 is named by no handler here: Text30 is
            // created for the report's EndRender and placed nowhere.
            this.Text30 = new StiText { Name = "Text30" };

            this.Emissao_de_Nota = new StiPage { Name = "Emissao_de_Nota" };
            this.PageFooterBand4 = new StiPageFooterBand { Name = "PageFooterBand4" };
            this.Text19 = new StiText { Name = "Text19" };
            this.Text19.GetValue += this.Pagina__GetValue;
            this.PageFooterBand4.Components.AddRange(new StiComponent[] { this.Text19 });
            this.GroupHeaderBand12 = new StiGroupHeaderBand { Name = "GroupHeaderBand12" };
            this.Text22 = new StiText { Name = "Text22" };
            this.Text22.GetValue += this.Text22__GetValue;
            this.Text24 = new StiText { Name = "Text24" };
            this.Text24.GetValue += this.Text24__GetValue;
            this.GroupHeaderBand12.Components.AddRange(new StiComponent[] { this.Text22, this.Text24 });
            this.GroupHeaderBand12.GetValue += this.GroupHeaderBand12__GetValue;
            this.DataBand2 = new StiDataBand { Name = "DataBand2", DataSourceName = "Operacoes" };
            this.Text25 = new StiText { Name = "Text25" };
            this.Text25.GetValue += this.Text25__GetValue;
            this.DataBand2.Components.AddRange(new StiComponent[] { this.Text25 });
            this.DataBand2.GetFilter += this.DataBand2__GetFilter;
            this.Emissao_de_Nota.Components.AddRange(new StiComponent[] { this.PageFooterBand4, this.GroupHeaderBand12, this.DataBand2 });
            this.Emissao_de_Nota.BeforePrint += this.Emissao_de_Nota_BeforePrint;

            foreach (var soma in new[] { this.Text123, this.Text124, this.Text125, this.Text127, this.Text128, this.Text130, this.Text131, this.Text132, this.Text133, this.Text134, this.Text136, this.Text137, this.Text138, this.Text139, this.Text140, this.Text73, this.Text74, this.Text75, this.Text77, this.Text78, this.Text82, this.Text83, this.Text84, this.Text85, this.Text86, this.Text88, this.Text89, this.Text90, this.Text91, this.Text92 })
            {
                soma.GetValue += this.Soma__GetValue;
            }
            this.Text123_Sum = new StiSumDecimalFunctionService();
            this.Text124_Sum = new StiSumDecimalFunctionService();
            this.Text125_Sum = new StiSumDecimalFunctionService();
            this.Text127_Sum = new StiSumDecimalFunctionService();
            this.Text128_Sum = new StiSumDecimalFunctionService();
            this.Text130_Sum = new StiSumDecimalFunctionService();
            this.Text131_Sum = new StiSumDecimalFunctionService();
            this.Text132_Sum = new StiSumDecimalFunctionService();
            this.Text133_Sum = new StiSumDecimalFunctionService();
            this.Text134_Sum = new StiSumDecimalFunctionService();
            this.Text136_Sum = new StiSumDecimalFunctionService();
            this.Text137_Sum = new StiSumDecimalFunctionService();
            this.Text138_Sum = new StiSumDecimalFunctionService();
            this.Text139_Sum = new StiSumDecimalFunctionService();
            this.Text140_Sum = new StiSumDecimalFunctionService();
            this.Text73_Sum = new StiSumDecimalFunctionService();
            this.Text74_Sum = new StiSumDecimalFunctionService();
            this.Text75_Sum = new StiSumDecimalFunctionService();
            this.Text77_Sum = new StiSumDecimalFunctionService();
            this.Text78_Sum = new StiSumDecimalFunctionService();
            this.Text82_Sum = new StiSumDecimalFunctionService();
            this.Text83_Sum = new StiSumDecimalFunctionService();
            this.Text84_Sum = new StiSumDecimalFunctionService();
            this.Text85_Sum = new StiSumDecimalFunctionService();
            this.Text86_Sum = new StiSumDecimalFunctionService();
            this.Text88_Sum = new StiSumDecimalFunctionService();
            this.Text89_Sum = new StiSumDecimalFunctionService();
            this.Text90_Sum = new StiSumDecimalFunctionService();
            this.Text91_Sum = new StiSumDecimalFunctionService();
            this.Text92_Sum = new StiSumDecimalFunctionService();

            this.Form1 = new StiForm { Name = "Form1", Text = "Informe os critérios" };
            this.LabelControl3 = new StiLabelControl { Name = "LabelControl3", Text = "Data inicial :" };
            this.DataInicial = new StiDateTimePickerControl { Name = "DataInicial" };
            this.LabelControl4 = new StiLabelControl { Name = "LabelControl4", Text = "Data final :" };
            this.DataFinal = new StiDateTimePickerControl { Name = "DataFinal" };
            this.GroupBoxControl1 = new StiGroupBoxControl { Name = "GroupBoxControl1", Text = "Exibir" };
            this.chkEntrada = new StiCheckBoxControl { Name = "chkEntrada", Text = "Entradas de nota", Checked = true };
            this.chkEmissao = new StiCheckBoxControl { Name = "chkEmissao", Text = "Emissões de nota", Checked = true };
            this.chkItens = new StiCheckBoxControl { Name = "chkItens", Text = "Exibir itens", Checked = true };
            this.GroupBoxControl1.Components.AddRange(new StiComponent[] { this.chkEntrada, this.chkEmissao, this.chkItens });
            this.GroupBoxControl2 = new StiGroupBoxControl { Name = "GroupBoxControl2", Text = "Filtrar" };
            this.chkCst = new StiCheckBoxControl { Name = "chkCst", Text = "Cst" };
            this.cmbCst = new StiComboBoxControl { Name = "cmbCst", Enabled = false };
            this.cmbCst.Items.AddRange(new object[] { "=", "<>", ">", "<", "" });
            this.txtCst = new StiTextBoxControl { Name = "txtCst", Enabled = false };
            this.chkNatureza = new StiCheckBoxControl { Name = "chkNatureza", Text = "Base Calc Crédito" };
            this.cmbNatureza = new StiComboBoxControl { Name = "cmbNatureza", Enabled = false };
            this.cmbNatureza.Items.AddRange(new object[] { "=", "<>", ">", "<" });
            this.txtNatureza = new StiTextBoxControl { Name = "txtNatureza", Enabled = false };
            this.chkAliqPis = new StiCheckBoxControl { Name = "chkAliqPis", Text = "% Pis" };
            this.cmbAliqPis = new StiComboBoxControl { Name = "cmbAliqPis", Enabled = false };
            this.cmbAliqPis.Items.AddRange(new object[] { "=", "<>", ">", "<" });
            this.txtAliqPis = new StiTextBoxControl { Name = "txtAliqPis", Enabled = false };
            this.chkAliqCofins = new StiCheckBoxControl { Name = "chkAliqCofins", Text = "% Cofins" };
            this.cmbAliqCofins = new StiComboBoxControl { Name = "cmbAliqCofins", Enabled = false };
            this.cmbAliqCofins.Items.AddRange(new object[] { "=", "<>", ">", "<" });
            this.txtAliqCofins = new StiTextBoxControl { Name = "txtAliqCofins", Enabled = false };
            this.GroupBoxControl2.Components.AddRange(new StiComponent[] { this.chkCst, this.cmbCst, this.txtCst, this.chkNatureza, this.cmbNatureza, this.txtNatureza, this.chkAliqPis, this.cmbAliqPis, this.txtAliqPis, this.chkAliqCofins, this.cmbAliqCofins, this.txtAliqCofins });
            this.ButtonControl1 = new StiButtonControl { Name = "ButtonControl1", Text = "&OK", DialogResult = DialogResult.OK };
            this.ButtonControl2 = new StiButtonControl { Name = "ButtonControl2", Text = "&Cancelar", DialogResult = DialogResult.Cancel, Cancel = true };
            this.LabelControl5 = new StiLabelControl { Name = "LabelControl5", Text = "(c) DRABERIX Beldelin Report" };
            this.Form1.Components.AddRange(new StiComponent[] { this.LabelControl3, this.DataInicial, this.LabelControl4, this.DataFinal, this.GroupBoxControl1, this.GroupBoxControl2, this.ButtonControl1, this.ButtonControl2, this.LabelControl5 });
            this.ButtonControl1.Click += this.ButtonControl1_Click;
            this.chkCst.CheckedChanged += this.chkCst_CheckedChanged;
            this.chkNatureza.CheckedChanged += this.chkNatureza_CheckedChanged;
            this.chkAliqPis.CheckedChanged += this.chkAliqPis_CheckedChanged;
            this.chkAliqCofins.CheckedChanged += this.chkAliqCofins_CheckedChanged;

            this.Pages.Clear();
            this.Pages.AddRange(new StiPage[] { this.Resumo, this.Operações, this.Emissao_de_Nota, this.Form1 });
            this.DataSources.Add(this.Empresa);
            this.DataSources.Add(this.Operacoes);
            this.Dictionary.Databases.Add(new StiSqlDatabase("DBBeldelinConnection", "DBBeldelinConnection", "Data Source=db-server.example;Initial Catalog=SampleDb", false));
            this.Empresa.Connecting += this.GetEmpresa_SqlCommand;
            this.Operacoes.Connecting += this.GetOperacoes_SqlCommand;
            this.EndRender += this.EFD_Contribuições___Consolidação_das_Operações_por_Base_de_Cálculo_de_CréditoWordsToEnd__EndRender;
        }
    }
}
