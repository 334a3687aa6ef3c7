/*
 * Code-behind for a Stimulsoft report that lists operations grouped by credit calculation base and
 * totals their item value, PIS and COFINS amounts. A dialog button turns the date pickers, origin
 * checkboxes and optional CST, base, PIS rate and COFINS rate filters into report variables (a SQL
 * fragment, a readable filter caption and an origin list), then reconnects the dictionary. During
 * rendering, band events build header captions, keep only invoice-issue rows in one data band and
 * hide the issue section unless both issue and item output were chosen. Each totals group follows
 * the same cycle: BeginRender clears five accumulators, Rendering adds the current row to each,
 * and EndRender hands the text boxes delegates that supply the finished totals.
 */
namespace Reports
{
    using System;
    using System.Collections.Generic;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using System.Text;
    using Stimulsoft.Base;
    using Stimulsoft.Base.Drawing;
    using Stimulsoft.Controls;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Dialogs;
    using Stimulsoft.Report.Components;
    using Stimulsoft.Report.Dictionary;
    using Stimulsoft.Report.Events;
    using Stimulsoft.Report.Styles;
    
    public partial class EFD_Contribuições___Consolidação_das_Operações_por_Base_de_Cálculo_de_Crédito : Stimulsoft.Report.StiReport
    {
        
        /// <summary>
        /// Builds the group caption from the current row's base, CST and both rates, adding a
        /// percent sign after each rate; with base 1, CST 50 and rates 1.65 and 7.6 it reads "Base
        /// Calc de Crédito: 1   CST: 50   Alíquota Pis: 1.65%   Alíquota Cofins: 7.6%".
        /// </summary>
        public void Text21__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Base Calc de Crédito: " + this.ToString(sender, Operacoes.NATUREZA, true) + "   CST: " + this.ToString(sender, Operacoes.CST, true) + "   Alíquota Pis: " + this.ToString(sender, Operacoes.PERCPIS, true) + "%   Alíquota Cofins: " + this.ToString(sender, Operacoes.PERCCOFINS, true) + "%";
        }
        
        /// <summary>
        /// Groups on the operation ID, so a new group header starts whenever Operacoes.ID changes
        /// between consecutive rows.
        /// </summary>
        public void GroupHeaderBand12__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = Operacoes.ID;
        }
        
        public void Text22__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Plain caption for the invoice code; Text24 and Text25 below follow the same
            // prefix-plus-field pattern.
            e.Value = "Nota: " + this.ToString(sender, Operacoes.CODNOTA, true);
        }
        
        public void Text24__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Cliente: " + this.ToString(sender, Operacoes.FANTASIA, true);
        }
        
        /// <summary>
        /// Keeps only rows whose ORIGEM equals VarOrigemNFFat, so this band shows issued-invoice
        /// operations even when the query also returns entry operations.
        /// </summary>
        public void DataBand2__GetFilter(object sender, Stimulsoft.Report.Events.StiFilterEventArgs e)
        {
            e.Value = (Operacoes.ORIGEM == VarOrigemNFFat);
        }
        
        public void Text25__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "- " + this.ToString(sender, Operacoes.DESCRICAO, true);
        }
        
        /// <summary>
        /// Reads the "S"/"N" flags set by ButtonControl1_Click, so the issue section prints only
        /// when both the issue and item checkboxes were ticked before the report was built.
        /// </summary>
        public void Emissao_de_Nota_BeforePrint(object sender, System.EventArgs e)
        {
            this.Emissao_de_Nota.Enabled = ((gerarSaida == "S") 
                        && (gerarItem == "S"));
        }
        
        /// <summary>
        /// Keeps only digits and dots and drops everything else, so "12a" becomes "12" and "1.65%"
        /// becomes "1.65". Commas are removed as well, which is why the rate filters swap commas
        /// for dots before calling this.
        /// </summary>
        private static string ApenasNumeros(string valor)
        {
            StringBuilder resultado = new StringBuilder();
            if (valor != null)
            {
                foreach (char c in valor)
                {
                    if (char.IsDigit(c) || c == '.')
                    {
                        resultado.Append(c);
                    }
                }
            }
            // Returns "0" for null or all-non-numeric input so the SQL comparison built from it
            // always has a right-hand operand; "abc" gives "0".
            return resultado.Length > 0 ? resultado.ToString() : "0";
        }
        
        /// <summary>
        /// Copies the dialog state into report variables in a fixed order: dates and output flags,
        /// then filter fragments, then origin exclusions, and connects the dictionary last.
        /// </summary>
        public void ButtonControl1_Click(object sender, System.EventArgs e)
        {
            DtInicial = DataInicial.Value.ToString("dd/MM/yyyy");
            DtFinal = DataFinal.Value.ToString("dd/MM/yyyy");
            gerarEntrada = (chkEntrada.Checked ? "S" : "N");
            gerarSaida = (chkEmissao.Checked ? "S" : "N");
            gerarItem = (chkItens.Checked ? "S" : "N");
            // Clears the three accumulating strings so a second click starts fresh instead of
            // appending to the previous run's conditions.
            filtroSQL = null;
            filtro = null;
            origem = null;
            // Each ticked filter adds one " AND TOTAL.<column> <operator> <number>" clause to
            // filtroSQL and one readable piece to filtro, in the order CST, base, PIS, COFINS.
            if ((((chkCst.Checked 
                        || chkNatureza.Checked) 
                        || chkAliqPis.Checked) 
                        || chkAliqCofins.Checked))
            {
                if (chkCst.Checked)
                {
                    // An empty box is written back as "0" so the SQL clause and the caption both
                    // show the same value the user now sees in the dialog.
                    if (String.IsNullOrEmpty(txtCst.Text))
                    {
                        txtCst.Text = "0";
                    }
                    // filtroSQL starts as null, and C# treats null as empty in string
                    // concatenation, so the first clause begins with " AND" and nothing else. The
                    // operator text comes straight from the combo box.
                    filtroSQL = (((filtroSQL 
                                + (" AND TOTAL.CST_INT " 
                                + (cmbCst.Text + (" " + ApenasNumeros(txtCst.Text)))))));
                    // The caption keeps the raw text box value, while the SQL clause uses the
                    // digits-only form, so "5x" is shown as "5x" but filters on "5".
                    filtro = (((filtro 
                                + ("     Cst " 
                                + (cmbCst.Text + (" " + txtCst.Text))))));
                }
                if (chkNatureza.Checked)
                {
                    if (String.IsNullOrEmpty(txtNatureza.Text))
                    {
                        txtNatureza.Text = "0";
                    }
                    filtroSQL = (((filtroSQL 
                                + (" AND TOTAL.NATUREZA " 
                                + (cmbNatureza.Text + (" " + ApenasNumeros(txtNatureza.Text)))))));
                    filtro = (((filtro 
                                + ("     Base Calc Crédito " 
                                + (cmbNatureza.Text + (" " + txtNatureza.Text))))));
                }
                if (chkAliqPis.Checked)
                {
                    if (String.IsNullOrEmpty(txtAliqPis.Text))
                    {
                        txtAliqPis.Text = "0";
                    }
                    // Commas become dots before stripping, so "1,65" turns into "1.65"; without
                    // this step ApenasNumeros would drop the comma and give "165".
                    filtroSQL = (((filtroSQL 
                                + (" AND TOTAL.PERCPIS " 
                                + (cmbAliqPis.Text + (" " + ApenasNumeros(Stimulsoft.Report.Dictionary.StiFunctionsStrings.Replace(txtAliqPis.Text, ",", "."))))))));
                    filtro = (((filtro 
                                + ("     % Pis " 
                                + (cmbAliqPis.Text + (" " + txtAliqPis.Text))))));
                }
                if (chkAliqCofins.Checked)
                {
                    if (String.IsNullOrEmpty(txtAliqCofins.Text))
                    {
                        txtAliqCofins.Text = "0";
                    }
                    filtroSQL = (((filtroSQL 
                                + (" AND TOTAL.PERCCOFINS " 
                                + (cmbAliqCofins.Text + (" " + ApenasNumeros(Stimulsoft.Report.Dictionary.StiFunctionsStrings.Replace(txtAliqCofins.Text, ",", "."))))))));
                    filtro = (((filtro 
                                + ("     % Cofins " 
                                + (cmbAliqCofins.Text + (" " + txtAliqCofins.Text))))));
                }
            }
            else
            {
                // With no filter ticked, the caption says "Não aplicado" while filtroSQL stays
                // null here, although the origin checks below can still add clauses to it.
                filtro = "Não aplicado";
            }
            // An unticked origin becomes an exclusion clause, so unticking both entry and issue
            // adds two "<>" clauses; a ticked origin is added to the origem list instead.
            if ((chkEntrada.Checked == false))
            {
                filtroSQL = (filtroSQL + (" AND TOTAL.ORIGEM <> \'" + (VarOrigemNFEntrada + "\'")));
            }
            else
            {
                // Each included origin is appended with a leading space and a trailing comma, so
                // ticking both gives the entry origin followed by the issue origin, each ending in
                // a comma.
                origem = (origem + (" " + (VarOrigemNFEntrada + ",")));
            }
            if ((chkEmissao.Checked == false))
            {
                filtroSQL = (filtroSQL + (" AND TOTAL.ORIGEM <> \'" + (VarOrigemNFFat + "\'")));
            }
            else
            {
                origem = (origem + (" " + (VarOrigemNFFat + ",")));
            }
            // Called only after every variable above has been assigned, so the connection is made
            // with this click's dates, flags and filter strings.
            this.Dictionary.Connect();
        }
        
        /// <summary>
        /// Ties the operator combo and value box to their checkbox; the three handlers below do the
        /// same for the PIS, COFINS and base filters.
        /// </summary>
        public void chkCst_CheckedChanged(object sender, System.EventArgs e)
        {
            cmbCst.Enabled = chkCst.Checked;
            txtCst.Enabled = chkCst.Checked;
        }
        
        public void chkAliqPis_CheckedChanged(object sender, System.EventArgs e)
        {
            cmbAliqPis.Enabled = chkAliqPis.Checked;
            txtAliqPis.Enabled = chkAliqPis.Checked;
        }
        
        public void chkAliqCofins_CheckedChanged(object sender, System.EventArgs e)
        {
            cmbAliqCofins.Enabled = chkAliqCofins.Checked;
            txtAliqCofins.Enabled = chkAliqCofins.Checked;
        }
        
        public void chkNatureza_CheckedChanged(object sender, System.EventArgs e)
        {
            cmbNatureza.Enabled = chkNatureza.Checked;
            txtNatureza.Enabled = chkNatureza.Checked;
        }
        
        /// <summary>
        /// Resets the five accumulators and blanks their text boxes at the start of each group, so
        /// totals never carry over from the previous group.
        /// </summary>
        public void GroupHeaderBand5__BeginRender(object sender, System.EventArgs e)
        {
            Text123_Sum.Init();
            Text123.TextValue = "";
            Text124_Sum.Init();
            Text124.TextValue = "";
            Text125_Sum.Init();
            Text125.TextValue = "";
            Text127_Sum.Init();
            Text127.TextValue = "";
            Text128_Sum.Init();
            Text128.TextValue = "";
        }
        
        /// <summary>
        /// Hands each total's text box its _GetValue_End delegate after the group has rendered, so
        /// the box gets the sum collected across all rows of that group.
        /// </summary>
        public void GroupHeaderBand5__EndRender(object sender, System.EventArgs e)
        {
            Text123.SetText(new Stimulsoft.Report.Components.StiGetValue(Text123_GetValue_End));
            Text124.SetText(new Stimulsoft.Report.Components.StiGetValue(Text124_GetValue_End));
            Text125.SetText(new Stimulsoft.Report.Components.StiGetValue(Text125_GetValue_End));
            Text127.SetText(new Stimulsoft.Report.Components.StiGetValue(Text127_GetValue_End));
            Text128.SetText(new Stimulsoft.Report.Components.StiGetValue(Text128_GetValue_End));
        }
        
        public void GroupHeaderBand26__BeginRender(object sender, System.EventArgs e)
        {
            Text130_Sum.Init();
            Text130.TextValue = "";
            Text131_Sum.Init();
            Text131.TextValue = "";
            Text132_Sum.Init();
            Text132.TextValue = "";
            Text133_Sum.Init();
            Text133.TextValue = "";
            Text134_Sum.Init();
            Text134.TextValue = "";
        }
        
        public void GroupHeaderBand26__EndRender(object sender, System.EventArgs e)
        {
            Text130.SetText(new Stimulsoft.Report.Components.StiGetValue(Text130_GetValue_End));
            Text131.SetText(new Stimulsoft.Report.Components.StiGetValue(Text131_GetValue_End));
            Text132.SetText(new Stimulsoft.Report.Components.StiGetValue(Text132_GetValue_End));
            Text133.SetText(new Stimulsoft.Report.Components.StiGetValue(Text133_GetValue_End));
            Text134.SetText(new Stimulsoft.Report.Components.StiGetValue(Text134_GetValue_End));
        }
        
        public void GroupHeaderBand1__BeginRender(object sender, System.EventArgs e)
        {
            Text136_Sum.Init();
            Text136.TextValue = "";
            Text137_Sum.Init();
            Text137.TextValue = "";
            Text138_Sum.Init();
            Text138.TextValue = "";
            Text139_Sum.Init();
            Text139.TextValue = "";
            Text140_Sum.Init();
            Text140.TextValue = "";
        }
        
        public void GroupHeaderBand1__EndRender(object sender, System.EventArgs e)
        {
            Text136.SetText(new Stimulsoft.Report.Components.StiGetValue(Text136_GetValue_End));
            Text137.SetText(new Stimulsoft.Report.Components.StiGetValue(Text137_GetValue_End));
            Text138.SetText(new Stimulsoft.Report.Components.StiGetValue(Text138_GetValue_End));
            Text139.SetText(new Stimulsoft.Report.Components.StiGetValue(Text139_GetValue_End));
            Text140.SetText(new Stimulsoft.Report.Components.StiGetValue(Text140_GetValue_End));
        }
        
        public void GroupHeaderBand22__BeginRender(object sender, System.EventArgs e)
        {
            Text73_Sum.Init();
            Text73.TextValue = "";
            Text74_Sum.Init();
            Text74.TextValue = "";
            Text75_Sum.Init();
            Text75.TextValue = "";
            Text77_Sum.Init();
            Text77.TextValue = "";
            Text78_Sum.Init();
            Text78.TextValue = "";
        }
        
        public void GroupHeaderBand22__EndRender(object sender, System.EventArgs e)
        {
            Text73.SetText(new Stimulsoft.Report.Components.StiGetValue(Text73_GetValue_End));
            Text74.SetText(new Stimulsoft.Report.Components.StiGetValue(Text74_GetValue_End));
            Text75.SetText(new Stimulsoft.Report.Components.StiGetValue(Text75_GetValue_End));
            Text77.SetText(new Stimulsoft.Report.Components.StiGetValue(Text77_GetValue_End));
            Text78.SetText(new Stimulsoft.Report.Components.StiGetValue(Text78_GetValue_End));
        }
        
        public void GroupHeaderBand19__BeginRender(object sender, System.EventArgs e)
        {
            Text82_Sum.Init();
            Text82.TextValue = "";
            Text83_Sum.Init();
            Text83.TextValue = "";
            Text84_Sum.Init();
            Text84.TextValue = "";
            Text85_Sum.Init();
            Text85.TextValue = "";
            Text86_Sum.Init();
            Text86.TextValue = "";
        }
        
        public void GroupHeaderBand19__EndRender(object sender, System.EventArgs e)
        {
            Text82.SetText(new Stimulsoft.Report.Components.StiGetValue(Text82_GetValue_End));
            Text83.SetText(new Stimulsoft.Report.Components.StiGetValue(Text83_GetValue_End));
            Text84.SetText(new Stimulsoft.Report.Components.StiGetValue(Text84_GetValue_End));
            Text85.SetText(new Stimulsoft.Report.Components.StiGetValue(Text85_GetValue_End));
            Text86.SetText(new Stimulsoft.Report.Components.StiGetValue(Text86_GetValue_End));
        }
        
        public void GroupHeaderBand17__BeginRender(object sender, System.EventArgs e)
        {
            Text88_Sum.Init();
            Text88.TextValue = "";
            Text89_Sum.Init();
            Text89.TextValue = "";
            Text90_Sum.Init();
            Text90.TextValue = "";
            Text91_Sum.Init();
            Text91.TextValue = "";
            Text92_Sum.Init();
            Text92.TextValue = "";
        }
        
        public void GroupHeaderBand17__EndRender(object sender, System.EventArgs e)
        {
            Text88.SetText(new Stimulsoft.Report.Components.StiGetValue(Text88_GetValue_End));
            Text89.SetText(new Stimulsoft.Report.Components.StiGetValue(Text89_GetValue_End));
            Text90.SetText(new Stimulsoft.Report.Components.StiGetValue(Text90_GetValue_End));
            Text91.SetText(new Stimulsoft.Report.Components.StiGetValue(Text91_GetValue_End));
            Text92.SetText(new Stimulsoft.Report.Components.StiGetValue(Text92_GetValue_End));
        }
        
        /// <summary>
        /// Adds the current row to this group's sums: Text123 gets TOTAL_ITEM, Text124 BASEPIS,
        /// Text125 VALORPIS, Text127 VALORCOFINS and Text128 BASECOFINS.
        /// </summary>
        public void GroupHeaderBand5__Rendering(object sender, System.EventArgs e)
        {
            Text123_Sum.CalcItem(Operacoes.TOTAL_ITEM);
            Text124_Sum.CalcItem(Operacoes.BASEPIS);
            Text125_Sum.CalcItem(Operacoes.VALORPIS);
            Text127_Sum.CalcItem(Operacoes.VALORCOFINS);
            Text128_Sum.CalcItem(Operacoes.BASECOFINS);
        }
        
        /// <summary>
        /// Here the fourth accumulator (Text133) gets BASECOFINS and the fifth (Text134) gets
        /// VALORCOFINS; bands 1, 19 and 17 use this same order.
        /// </summary>
        public void GroupHeaderBand26__Rendering(object sender, System.EventArgs e)
        {
            Text130_Sum.CalcItem(Operacoes.TOTAL_ITEM);
            Text131_Sum.CalcItem(Operacoes.BASEPIS);
            Text132_Sum.CalcItem(Operacoes.VALORPIS);
            Text133_Sum.CalcItem(Operacoes.BASECOFINS);
            Text134_Sum.CalcItem(Operacoes.VALORCOFINS);
        }
        
        public void GroupHeaderBand1__Rendering(object sender, System.EventArgs e)
        {
            Text136_Sum.CalcItem(Operacoes.TOTAL_ITEM);
            Text137_Sum.CalcItem(Operacoes.BASEPIS);
            Text138_Sum.CalcItem(Operacoes.VALORPIS);
            Text139_Sum.CalcItem(Operacoes.BASECOFINS);
            Text140_Sum.CalcItem(Operacoes.VALORCOFINS);
        }
        
        /// <summary>
        /// Uses the same column order as band 5: Text77 gets VALORCOFINS and Text78 gets
        /// BASECOFINS.
        /// </summary>
        public void GroupHeaderBand22__Rendering(object sender, System.EventArgs e)
        {
            Text73_Sum.CalcItem(Operacoes.TOTAL_ITEM);
            Text74_Sum.CalcItem(Operacoes.BASEPIS);
            Text75_Sum.CalcItem(Operacoes.VALORPIS);
            Text77_Sum.CalcItem(Operacoes.VALORCOFINS);
            Text78_Sum.CalcItem(Operacoes.BASECOFINS);
        }
        
        public void GroupHeaderBand19__Rendering(object sender, System.EventArgs e)
        {
            Text82_Sum.CalcItem(Operacoes.TOTAL_ITEM);
            Text83_Sum.CalcItem(Operacoes.BASEPIS);
            Text84_Sum.CalcItem(Operacoes.VALORPIS);
            Text85_Sum.CalcItem(Operacoes.BASECOFINS);
            Text86_Sum.CalcItem(Operacoes.VALORCOFINS);
        }
        
        public void GroupHeaderBand17__Rendering(object sender, System.EventArgs e)
        {
            Text88_Sum.CalcItem(Operacoes.TOTAL_ITEM);
            Text89_Sum.CalcItem(Operacoes.BASEPIS);
            Text90_Sum.CalcItem(Operacoes.VALORPIS);
            Text91_Sum.CalcItem(Operacoes.BASECOFINS);
            Text92_Sum.CalcItem(Operacoes.VALORCOFINS);
        }
        
        /// <summary>
        /// Runs once at the end of the whole report and binds four report-level text boxes to their
        /// end-of-render delegates, so they show values known only after every page has been
        /// produced.
        /// </summary>
        public void EFD_Contribuições___Consolidação_das_Operações_por_Base_de_Cálculo_de_CréditoWordsToEnd__EndRender(object sender, System.EventArgs e)
        {
            Text105.SetText(new Stimulsoft.Report.Components.StiGetValue(Text105_GetValue_End));
            Text59.SetText(new Stimulsoft.Report.Components.StiGetValue(Text59_GetValue_End));
            Text30.SetText(new Stimulsoft.Report.Components.StiGetValue(Text30_GetValue_End));
            Text19.SetText(new Stimulsoft.Report.Components.StiGetValue(Text19_GetValue_End));
        }
    }
}
