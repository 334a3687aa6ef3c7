/*
 * Turns dialog choices into report variables and produces the text, grouping keys, row filters and
 * group totals for a Stimulsoft report of fiscal operations consolidated by CFOP, CST and
 * PIS/COFINS rates. ButtonControl1_Click reads the dialog controls into the dates, the "S"/"N"
 * flags, the SQL fragment filtroSQL and the display strings filtro and origem, then calls
 * Dictionary.Connect. The header text handlers later read filtro and origem back, and the
 * BeforePrint handlers use the flags to switch whole sections on or off. Two parallel sections
 * group the Operacoes rows by the same chain of keys, and each keeps one origin through its data
 * band filter. Group header begin, rendering and end handlers reset, accumulate and then write the
 * group totals.
 */
namespace Reports
{
    using System;
    using Stimulsoft.Base;
    using Stimulsoft.Controls;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Components;
    using Stimulsoft.Report.Dialogs;
    using Stimulsoft.Report.Events;
    using Stimulsoft.Report.Dictionary;
    using System.Resources;
    using Stimulsoft.Report;
    using Stimulsoft.Controls;
    using Stimulsoft.Report.Print;
    using Stimulsoft.Report.Components;
    using System.Collections.Generic;
    using System.Windows.Forms;
    
    /// <summary>
    /// Summary description for EFD_Contribuições___Consolidação_das_Operações_por_CFOP__CST_e_Alíquota.
    /// </summary>
    public partial class EFD_Contribuições___Consolidação_das_Operações_por_CFOP__CST_e_Alíquota : Stimulsoft.Report.StiReport
    {
        /// <summary>
        /// Header line with the period, the active field filters and the shown origins, all set by
        /// ButtonControl1_Click; filtro reads "Não aplicado" when no field filter was chosen, and
        /// origem ends with a trailing comma.
        /// </summary>
        public void Text18__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Data De: " + ToString(sender,DtInicial)+" - Até: "+ToString(sender,DtFinal)+"     Filtro: "+ToString(sender,filtro)+"     Exibição: "+ToString(sender,origem);
        }

        /// <summary>
        /// Returns the PageNofM placeholder and sets StoreToPrinted so the value is kept with the
        /// printed component; the page text itself comes from Text19_GetValue_End, which reads
        /// PageNofM when it is called.
        /// </summary>
        public void Text19__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{PageNofM}";
            e.StoreToPrinted = true;
        }

        public string Text19_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return ToString(sender,PageNofM);
        }

        /// <summary>
        /// Link target attached to the footer credit text produced by Text20__GetValue.
        /// </summary>
        public void Text20__GetHyperlink(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = "http://www.draberix.example";
        }

        /// <summary>
        /// Footer credit followed by the report version held in vrsReport, on a second line.
        /// </summary>
        public void Text20__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "(c) DRABERIX Beldelin Report\r\nReport Version "+ ToString(sender,vrsReport);
        }

        /// <summary>
        /// Outermost group of the first section, keyed by origin; the headers that follow nest by
        /// operation type, CFOP, CST, PIS rate, COFINS rate and finally ID.
        /// </summary>
        public void GroupHeaderBand6__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = Operacoes.ORIGEM;
        }

        public void GroupHeaderBand7__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = Operacoes.TIPO_OPERACAO;
        }

        public void GroupHeaderBand8__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = Operacoes.CFOP;
        }

        public void GroupHeaderBand9__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = Operacoes.CST;
        }

        public void GroupHeaderBand10__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = Operacoes.PERCPIS;
        }

        public void GroupHeaderBand11__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = Operacoes.PERCCOFINS;
        }

        /// <summary>
        /// Caption for a rate combination that repeats every group key; each rate value is followed
        /// by a literal "%".
        /// </summary>
        public void Text21__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Tipo Operação: " + ToString(sender,Operacoes.TIPO_OPERACAO)+"         CFOP: "+ToString(sender,Operacoes.CFOP)+"   CST: "+ToString(sender,Operacoes.CST)+
        "   Alíquota Pis: "+ToString(sender,Operacoes.PERCPIS)+"%   Alíquota Cofins: "+ToString(sender,Operacoes.PERCCOFINS)+"%";
        }

        /// <summary>
        /// Innermost group keyed by ID, so each ID gets its own group under its rate combination,
        /// captioned by Text22 and Text24.
        /// </summary>
        public void GroupHeaderBand12__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = Operacoes.ID;
        }

        public void Text22__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Nota: "+ToString(sender,Operacoes.CODNOTA);
        }

        public void Text24__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Cliente: "+ToString(sender,Operacoes.FANTASIA);
        }

        /// <summary>
        /// Keeps only rows whose ORIGEM equals VarOrigemNFFat, so this section lists issued notes
        /// only; the second section applies the same test with VarOrigemVdaPdv.
        /// </summary>
        public void DataBand2__GetFilter(object sender, Stimulsoft.Report.Events.StiFilterEventArgs e)
        {
            e.Value = Operacoes.ORIGEM == VarOrigemNFFat;
        }

        public void Text25__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "- "+ToString(sender,Operacoes.DESCRICAO);
        }

        /// <summary>
        /// The issued-notes section prints only when gerarSaida and gerarItem are both "S", so
        /// unchecking either chkEmissao or chkItens hides it.
        /// </summary>
        public void Emissao_de_Nota_BeforePrint(object sender, System.EventArgs e)
        {
            Emissao_de_Nota.Enabled = gerarSaida == "S" && gerarItem == "S";
        }

        /// <summary>
        /// Caption for the second section, naming the origin value that DataBand3 filters on.
        /// </summary>
        public void Text32__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Operações de "+ToString(sender,VarOrigemVdaPdv);
        }

        public void Text33__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Emissão: "+ToString(sender,Time);
        }

        public void Text35__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "EFD Contribuições - Consolidação das Operações por CFOP, CST e Alíquota\r\n";
        }

        /// <summary>
        /// Company block: fixed labels paired with the RAZAOSOCIAL, FANTASIA and CNPJ fields of
        /// Empresa.
        /// </summary>
        public void Text36__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Razão Social:";
        }

        public void Text37__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender,Empresa.RAZAOSOCIAL);
        }

        public void Text38__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Fantasia:";
        }

        public void Text39__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender,Empresa.FANTASIA);
        }

        public void Text40__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CNPJ:";
        }

        public void Text41__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = ToString(sender,Empresa.CNPJ);
        }

        /// <summary>
        /// Same header text as Text18, built from the same four variables.
        /// </summary>
        public void Text42__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Data De: " + ToString(sender,DtInicial)+" - Até: "+ToString(sender,DtFinal)+"     Filtro: "+ToString(sender,filtro)+"     Exibição: "+ToString(sender,origem);
        }

        /// <summary>
        /// Same deferred page-number pattern as Text19, resolved by Text43_GetValue_End.
        /// </summary>
        public void Text43__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "#%#{PageNofM}";
            e.StoreToPrinted = true;
        }

        public string Text43_GetValue_End(Stimulsoft.Report.Components.StiComponent sender)
        {
            return ToString(sender,PageNofM);
        }

        public void Text44__GetHyperlink(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = "http://www.draberix.example";
        }

        public void Text44__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "(c) DRABERIX Beldelin Report\r\nReport Version "+ ToString(sender,vrsReport);
        }

        /// <summary>
        /// Second section groups by the same key chain as the first, from origin down to ID.
        /// </summary>
        public void GroupHeaderBand13__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = Operacoes.ORIGEM;
        }

        public void GroupHeaderBand14__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = Operacoes.TIPO_OPERACAO;
        }

        public void GroupHeaderBand15__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = Operacoes.CFOP;
        }

        public void GroupHeaderBand16__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = Operacoes.CST;
        }

        public void GroupHeaderBand23__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = Operacoes.PERCPIS;
        }

        public void GroupHeaderBand24__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = Operacoes.PERCCOFINS;
        }

        public void Text45__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Tipo Operação: " + ToString(sender,Operacoes.TIPO_OPERACAO)+"         CFOP: "+ToString(sender,Operacoes.CFOP)+"   CST: "+ToString(sender,Operacoes.CST)+
        "   Alíquota Pis: "+ToString(sender,Operacoes.PERCPIS)+"%   Alíquota Cofins: "+ToString(sender,Operacoes.PERCCOFINS)+"%";
        }

        public void GroupHeaderBand25__GetValue(object sender, Stimulsoft.Report.Events.StiValueEventArgs e)
        {
            e.Value = Operacoes.ID;
        }

        /// <summary>
        /// In this section CODNOTA and FANTASIA are shown under product labels rather than the note
        /// and customer labels used by Text22 and Text24.
        /// </summary>
        public void Text46__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "CodProd: "+ToString(sender,Operacoes.CODNOTA);
        }

        public void Text47__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "Produto: "+ToString(sender,Operacoes.FANTASIA);
        }

        /// <summary>
        /// Keeps only rows whose ORIGEM equals VarOrigemVdaPdv.
        /// </summary>
        public void DataBand3__GetFilter(object sender, Stimulsoft.Report.Events.StiFilterEventArgs e)
        {
            e.Value = Operacoes.ORIGEM == VarOrigemVdaPdv;
        }

        public void Text48__GetValue(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = "- "+ToString(sender,Operacoes.DESCRICAO);
        }

        /// <summary>
        /// The coupon section prints only when gerarCupom and gerarItem are both "S".
        /// </summary>
        public void Cupom_Fiscal_BeforePrint(object sender, System.EventArgs e)
        {
            Cupom_Fiscal.Enabled = gerarCupom == "S" && gerarItem == "S";
        }

        /// <summary>
        /// Returns the trimmed operator only if it is one of seven comparison operators, and "="
        /// for anything else; null becomes an empty string and so also yields "=". Example: " &gt;=
        /// " gives "&gt;=", while "LIKE" gives "=".
        /// </summary>
        private static string SafeSqlOperator(string op)
        {
            string trimmed = (op ?? string.Empty).Trim();
            switch (trimmed)
            {
                case "=":
                case "<>":
                case "!=":
                case ">":
                case "<":
                case ">=":
                case "<=":
                    return trimmed;
                default:
                    return "=";
            }
        }

        /// <summary>
        /// Parses with invariant culture and NumberStyles.Float and writes the number back in
        /// invariant form, so only a plain numeric literal reaches the SQL text; anything
        /// unparsable, including null, becomes "0". Example: "1.65" stays "1.65", "1e2" becomes
        /// "100", and "1,65" fails because a comma is not accepted, giving "0".
        /// </summary>
        private static string SafeSqlNumber(string value)
        {
            decimal number;
            if (decimal.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number))
            {
                return number.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            return "0";
        }

        /// <summary>
        /// Runs when the dialog is confirmed: every variable the query and headers depend on is
        /// rebuilt from the controls before the dictionary is reconnected.
        /// </summary>
        public void ButtonControl1_Click(object sender, System.EventArgs e)
        {
            
            // Dates are stored as dd/MM/yyyy strings, the form shown by the header text.
            DtInicial = DataInicial.Value.ToString("dd/MM/yyyy");
            DtFinal = DataFinal.Value.ToString("dd/MM/yyyy");
            
            // Flags are the strings "S" or "N"; the BeforePrint handlers compare against "S".
            gerarEntrada = chkEntrada.Checked ? "S" : "N";
            gerarSaida = chkEmissao.Checked ? "S" : "N";
            gerarCupom = chkCupons.Checked ? "S" : "N";
            gerarItem = chkItens.Checked ? "S" : "N";
            
            // Reset so each click rebuilds the filters from scratch; concatenating a null string
            // in C# yields just the other operand, so the first appended clause starts clean
            // instead of following an earlier run's text.
            filtroSQL = null;
            filtro = null;
            origem = null;
            
            // Field filters are used only when at least one of the four boxes is checked;
            // otherwise filtro gets a fixed "not applied" text and filtroSQL stays null.
            if(chkCst.Checked || chkCfop.Checked || chkAliqPis.Checked || chkAliqCofins.Checked)
            {
                if(chkCst.Checked)
                {
                    // An empty value is written back into the text box as "0", so the SQL clause
                    // and the displayed filter both show zero.
                    if(string.IsNullOrEmpty(txtCst.Text))
                    {
                        txtCst.Text = "0";
                    }
                    
                    // Each checked filter appends an AND clause with its operator and value passed
                    // through the two helpers. Example: cmbCst "=" and txtCst "50" add " AND
                    // TOTAL.CST_INT = 50".
                    filtroSQL = filtroSQL + " AND TOTAL.CST_INT "+SafeSqlOperator(cmbCst.Text)+" "+SafeSqlNumber(txtCst.Text);
                    // The display string uses the combo and text box contents as typed, so it can
                    // differ from the SQL, for example showing "LIKE" where the clause holds "=".
                    filtro = filtro +"     Cst "+cmbCst.Text+" "+txtCst.Text;
                }
                
                if(chkCfop.Checked)
                {
                    if(string.IsNullOrEmpty(txtCfop.Text))
                    {
                        txtCfop.Text = "0";
                    }
                    filtroSQL = filtroSQL + " AND TOTAL.CFOP "+SafeSqlOperator(cmbCfop.Text)+" "+SafeSqlNumber(txtCfop.Text);
                    filtro = filtro +"     Cfop "+cmbCfop.Text+" "+txtCfop.Text;
                }
                
                if(chkAliqPis.Checked)
                {
                    if(string.IsNullOrEmpty(txtAliqPis.Text))
                    {
                        txtAliqPis.Text = "0";
                    }
                    // Comma is replaced by a point before parsing, since SafeSqlNumber accepts
                    // only a point as decimal separator: "1,65" becomes "1.65", while without the
                    // replacement it would become "0". The CST and CFOP values are not converted
                    // this way.
                    filtroSQL = filtroSQL + " AND TOTAL.PERCPIS "+SafeSqlOperator(cmbAliqPis.Text)+" "+SafeSqlNumber(txtAliqPis.Text.Replace(",", "."));
                    filtro = filtro +"     % Pis "+cmbAliqPis.Text+" "+txtAliqPis.Text;
                }
                
                if(chkAliqCofins.Checked)
                {
                    if(string.IsNullOrEmpty(txtAliqCofins.Text))
                    {
                        txtAliqCofins.Text = "0";
                    }
                    filtroSQL = filtroSQL + " AND TOTAL.PERCCOFINS "+SafeSqlOperator(cmbAliqCofins.Text)+" "+SafeSqlNumber(txtAliqCofins.Text.Replace(",", "."));
                    filtro = filtro +"     % Cofins "+cmbAliqCofins.Text+" "+txtAliqCofins.Text;
                }
            }
            else
            {
                // No field filter was chosen, so filtroSQL stays null and only origin clauses may
                // follow.
                filtro = "Não aplicado";
            }
            
            // An unchecked origin is excluded with an ORIGEM <> clause, and a checked one is added
            // to the origem display list. Example: with only chkEmissao checked, filtroSQL gains
            // two exclusions, for the entry and PDV origins, and origem becomes " " +
            // VarOrigemNFFat + ",". The origin value is placed inside quotes unchanged.
            if(!chkEntrada.Checked){
                filtroSQL = filtroSQL +" AND TOTAL.ORIGEM <> '"+VarOrigemNFEntrada+"'";
            }
            else
            {
                origem = origem +" "+VarOrigemNFEntrada+",";
            }
            
            if(!chkEmissao.Checked){
                filtroSQL = filtroSQL +" AND TOTAL.ORIGEM <> '"+VarOrigemNFFat+"'";
            }
            else
            {
                origem = origem +" "+VarOrigemNFFat+",";
            }
            
            if(!chkCupons.Checked){
                filtroSQL = filtroSQL +" AND TOTAL.ORIGEM <> '"+VarOrigemVdaPdv+"'";
            }
            else
            {
                origem = origem +" "+VarOrigemVdaPdv+",";
            }
            
            // Called last, after every variable above has been assigned, so connecting the data
            // dictionary sees the finished values.
            Dictionary.Connect();
        }

        /// <summary>
        /// Enables the operator combo and value box only while the matching filter is checked;
        /// ButtonControl1_Click reads them only in that case.
        /// </summary>
        public void chkCst_CheckedChanged(object sender, System.EventArgs e)
        {
            cmbCst.Enabled = chkCst.Checked; 
            txtCst.Enabled = chkCst.Checked; 
        }
        public void chkCfop_CheckedChanged(object sender, System.EventArgs e)
        {
            cmbCfop.Enabled = chkCfop.Checked; 
            txtCfop.Enabled = chkCfop.Checked; 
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
        /// <summary>
        /// At the start of each group, every running total is reset and its text box cleared so
        /// sums from the previous group do not carry over.
        /// </summary>
        public void GroupHeaderBand5__BeginRender(object sender, System.EventArgs e)
        {
            Text123_Sum.Init();
            Text123.TextValue = string.Empty;
            Text124_Sum.Init();
            Text124.TextValue = string.Empty;
            Text125_Sum.Init();
            Text125.TextValue = string.Empty;
            Text127_Sum.Init();
            Text127.TextValue = string.Empty;
            Text128_Sum.Init();
            Text128.TextValue = string.Empty;
        }
        /// <summary>
        /// At the end of the group, each text box gets its _GetValue_End method through SetText,
        /// which supplies the accumulated total after all rows of the group have been counted.
        /// </summary>
        public void GroupHeaderBand5__EndRender(object sender, System.EventArgs e)
        {
            Text123.SetText(Text123_GetValue_End);
            Text124.SetText(Text124_GetValue_End);
            Text125.SetText(Text125_GetValue_End);
            Text127.SetText(Text127_GetValue_End);
            Text128.SetText(Text128_GetValue_End);
        }
        /// <summary>
        /// Same reset and deferred-text pattern for the totals in Text130 to Text134.
        /// </summary>
        public void GroupHeaderBand2__BeginRender(object sender, System.EventArgs e)
        {
            Text130_Sum.Init();
            Text130.TextValue = string.Empty;
            Text131_Sum.Init();
            Text131.TextValue = string.Empty;
            Text132_Sum.Init();
            Text132.TextValue = string.Empty;
            Text133_Sum.Init();
            Text133.TextValue = string.Empty;
            Text134_Sum.Init();
            Text134.TextValue = string.Empty;
        }
        public void GroupHeaderBand2__EndRender(object sender, System.EventArgs e)
        {
            Text130.SetText(Text130_GetValue_End);
            Text131.SetText(Text131_GetValue_End);
            Text132.SetText(Text132_GetValue_End);
            Text133.SetText(Text133_GetValue_End);
            Text134.SetText(Text134_GetValue_End);
        }
        /// <summary>
        /// Same pattern for the totals in Text136 to Text140.
        /// </summary>
        public void GroupHeaderBand1__BeginRender(object sender, System.EventArgs e)
        {
            Text136_Sum.Init();
            Text136.TextValue = string.Empty;
            Text137_Sum.Init();
            Text137.TextValue = string.Empty;
            Text138_Sum.Init();
            Text138.TextValue = string.Empty;
            Text139_Sum.Init();
            Text139.TextValue = string.Empty;
            Text140_Sum.Init();
            Text140.TextValue = string.Empty;
        }
        public void GroupHeaderBand1__EndRender(object sender, System.EventArgs e)
        {
            Text136.SetText(Text136_GetValue_End);
            Text137.SetText(Text137_GetValue_End);
            Text138.SetText(Text138_GetValue_End);
            Text139.SetText(Text139_GetValue_End);
            Text140.SetText(Text140_GetValue_End);
        }
        /// <summary>
        /// Same pattern for the totals in Text151 to Text156.
        /// </summary>
        public void GroupHeaderBand22__BeginRender(object sender, System.EventArgs e)
        {
            Text151_Sum.Init();
            Text151.TextValue = string.Empty;
            Text152_Sum.Init();
            Text152.TextValue = string.Empty;
            Text153_Sum.Init();
            Text153.TextValue = string.Empty;
            Text155_Sum.Init();
            Text155.TextValue = string.Empty;
            Text156_Sum.Init();
            Text156.TextValue = string.Empty;
        }
        public void GroupHeaderBand22__EndRender(object sender, System.EventArgs e)
        {
            Text151.SetText(Text151_GetValue_End);
            Text152.SetText(Text152_GetValue_End);
            Text153.SetText(Text153_GetValue_End);
            Text155.SetText(Text155_GetValue_End);
            Text156.SetText(Text156_GetValue_End);
        }
        /// <summary>
        /// Same pattern for the totals in Text158 to Text162.
        /// </summary>
        public void GroupHeaderBand19__BeginRender(object sender, System.EventArgs e)
        {
            Text158_Sum.Init();
            Text158.TextValue = string.Empty;
            Text159_Sum.Init();
            Text159.TextValue = string.Empty;
            Text160_Sum.Init();
            Text160.TextValue = string.Empty;
            Text161_Sum.Init();
            Text161.TextValue = string.Empty;
            Text162_Sum.Init();
            Text162.TextValue = string.Empty;
        }
        public void GroupHeaderBand19__EndRender(object sender, System.EventArgs e)
        {
            Text158.SetText(Text158_GetValue_End);
            Text159.SetText(Text159_GetValue_End);
            Text160.SetText(Text160_GetValue_End);
            Text161.SetText(Text161_GetValue_End);
            Text162.SetText(Text162_GetValue_End);
        }
        /// <summary>
        /// Same pattern for the totals in Text164 to Text168.
        /// </summary>
        public void GroupHeaderBand18__BeginRender(object sender, System.EventArgs e)
        {
            Text164_Sum.Init();
            Text164.TextValue = string.Empty;
            Text165_Sum.Init();
            Text165.TextValue = string.Empty;
            Text166_Sum.Init();
            Text166.TextValue = string.Empty;
            Text167_Sum.Init();
            Text167.TextValue = string.Empty;
            Text168_Sum.Init();
            Text168.TextValue = string.Empty;
        }
        public void GroupHeaderBand18__EndRender(object sender, System.EventArgs e)
        {
            Text164.SetText(Text164_GetValue_End);
            Text165.SetText(Text165_GetValue_End);
            Text166.SetText(Text166_GetValue_End);
            Text167.SetText(Text167_GetValue_End);
            Text168.SetText(Text168_GetValue_End);
        }
        /// <summary>
        /// Adds the current row's values to the group totals: item total, PIS base and value, then
        /// COFINS value into Text127 and COFINS base into Text128.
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
        /// Same accumulation for the Text130 to Text134 totals; here COFINS base goes to Text133
        /// and COFINS value to Text134.
        /// </summary>
        public void GroupHeaderBand2__Rendering(object sender, System.EventArgs e)
        {
            Text130_Sum.CalcItem(Operacoes.TOTAL_ITEM);
            Text131_Sum.CalcItem(Operacoes.BASEPIS);
            Text132_Sum.CalcItem(Operacoes.VALORPIS);
            Text133_Sum.CalcItem(Operacoes.BASECOFINS);
            Text134_Sum.CalcItem(Operacoes.VALORCOFINS);
        }
    }
}
