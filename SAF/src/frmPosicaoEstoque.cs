/*
 * Builds a pipe-delimited text file from one stock position. The user picks a range of fiscal
 * group codes, a stock date, a number of installments and a file type. ToConfirm checks the
 * inputs, asks for a save path and resolves the stock position id for the date. It then loads the
 * matching items into ListaProd and writes the file from the str list: a header line "1", one line
 * "2" per product written by EscreveProd, and a closing totals line "3". The lookup buttons and
 * field events use PesquisaCodGrupoFiscal to validate the codes typed into the range fields.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Collections.Generic;

using Draberix.Dialog;
using Draberix.Class;
using Draberix.Database;
using Draberix.Help;
using Draberix.Controls;
using Draberix.Models;
using Draberix.Forms;

using Draberix.Beldelin;

namespace SAF
{
    public partial class frmPosicaoEstoque : mdlBaseEdit
    {
        #region Variaveis

        /// <summary>
        /// Output lines in file order. ToConfirm adds the header before EscreveProd appends the
        /// item lines and the totals line, so that call order fixes the layout. The list is cleared
        /// at the start of each run, so lines never carry over between runs.
        /// </summary>
        private List<string> str = new List<string>();
        /// <summary>
        /// Filled by PreencheListaProd and read by EscreveProd. Its Count is written into the
        /// header as the number of records.
        /// </summary>
        private List<cls_Prod> ListaProd = new List<cls_Prod>();

        /// <summary>
        /// Holds one row of the PesquisaProd query. TipoMercadoria receives the CODGRUPOFISCAL
        /// text, which EscreveProd converts to an int for line "2". Aliquota and IvaSt are plain
        /// percentages, so 18 means 18%.
        /// </summary>
        public class cls_Prod
        {
            private string _CodBarra;
            public string CodBarra
            {
                get { return _CodBarra; }
                set { _CodBarra = value; }
            }

            private string _TipoMercadoria;
            public string TipoMercadoria
            {
                get { return _TipoMercadoria; }
                set { _TipoMercadoria = value; }
            }

            private decimal _Qtd;
            public decimal Qtd
            {
                get { return _Qtd; }
                set { _Qtd = value; }
            }

            private decimal _Custo;
            public decimal Custo
            {
                get { return _Custo; }
                set { _Custo = value; }
            }

            private string _Descricao;
            public string Descricao
            {
                get { return _Descricao; }
                set { _Descricao = value; }
            }

            private string _Unidade;
            public string Unidade
            {
                get { return _Unidade; }
                set { _Unidade = value; }
            }

            private decimal _Aliquota;
            public decimal Aliquota
            {
                get { return _Aliquota; }
                set { _Aliquota = value; }
            }

            private decimal _IvaSt;
            public decimal IvaSt
            {
                get { return _IvaSt; }
                set { _IvaSt = value; }
            }

            public cls_Prod() { }

            /// <summary>
            /// The parameter order matches the column order PreencheListaProd reads: CODBARRA,
            /// CODGRUPOFISCAL, QTDE, PRECOCUSTO, DESCRICAO, UNIDADE, PERCENTUAL, PERCALIQSUBTRIBNF.
            /// </summary>
            public cls_Prod(string CodBarra, string TipoMercadoria,
                            decimal Qtd, decimal Custo, string Descricao,
                            string Unidade, decimal Aliquota, decimal IvaSt)
            {
                this.CodBarra = CodBarra;
                this.TipoMercadoria = TipoMercadoria;
                this.Qtd = Qtd;
                this.Custo = Custo;
                this.Descricao = Descricao;
                this.Unidade = Unidade;
                this.Aliquota = Aliquota;
                this.IvaSt = IvaSt;
            }
        }

    
        #endregion Variaveis



        #region mask

        /// <summary>
        /// The control is cleared first, so a cancelled search or an unknown code leaves the field
        /// empty. When Cod is zero, a search dialog lists the distinct non-empty codes, and a
        /// confirmed pick replaces Cod. Any non-zero code is then checked against CDPRODUTOS and is
        /// written back to ctrlText only if a row exists.
        /// </summary>
        private void PesquisaCodGrupoFiscal(kcmTextBox ctrlText, int Cod)
        {
            ctrlText.Clear();

            string sql = "SELECT DISTINCT CODGRUPOFISCAL FROM CDPRODUTOS  ";

            // Zero is treated as "no code given", so the search dialog is shown instead of a
            // direct check.
            if (Cod == 0)
            {
                AdvancedQuery q = new AdvancedQuery(Gbl.Dados.db, "CDPRODUTOS", "PESQUISA");
                q.AditionalFilter = "CODGRUPOFISCAL <> '' AND CODGRUPOFISCAL IS NOT NULL";
                q.Sql = sql;
                q.AddColumn("Código", "CODGRUPOFISCAL", 90);
                if (q.Confirmed())
                {
                    Cod = q.ID.ToInt();
                }
            }
            if (Cod != 0)
            {
                DataSet ds;
                // The code is sent as a quoted string because CODGRUPOFISCAL is compared as text
                // here.
                ds = Gbl.Dados.db.AsDataset(sql + " WHERE CODGRUPOFISCAL = " + Gbl.Dados.dbu.QuotedStr(Cod.ToString()));
                if (ds.Tables.Count != 0 && ds.Tables[0].Rows.Count != 0)
                {
                    ctrlText.Text = Cod.ToString();
                }
                else
                {
                    Msg.Warning("Código não encontrado. Favor Verificar!");
                    ctrlText.Clear();
                }
            }
        }

        #endregion mask


        #region Procedimentos

        /// <summary>
        /// Returns the items of one stock position and stock type that have a quantity above zero.
        /// Each product's fiscal group code, cast to an integer, must fall in the inclusive range;
        /// for example, De=10 and Ate=20 keep codes "10", "15" and "20". NULLIF turns empty codes
        /// into NULL so the cast cannot fail, and those rows then fail both comparisons. The inner
        /// joins drop items with no product row or no matching rate row.
        /// </summary>
        private DataSet PesquisaProd(int CodGrupoDe, int CodGrupoAte, int IdPosEstoque, int IdTipoEstoque)
        {
            DataSet ds = Gbl.Dados.db.AsDataset(
                                  " SELECT P.CODBARRA, P.CODGRUPOFISCAL, I.QTDE, P.PRECOCUSTO, " +
                                  " P.DESCRICAO, P.UNIDADE, A.PERCENTUAL, P.PERCALIQSUBTRIBNF " +
                                  " FROM POSICAO_ESTOQUE_ITEM I " +
                                  " INNER JOIN CDPRODUTOS P ON(P.CODBARRA = I.CODBARRA) " +
                                  " INNER JOIN CDALIQUOTA A ON (A.CODALIQ = P.CODALIQNF) " +
                                  " WHERE " +
                                  " CAST(NULLIF(P.CODGRUPOFISCAL, '') AS INT) >= " + Gbl.Dados.dbu.QuotedStr(CodGrupoDe.ToString()) +
                                  " AND CAST(NULLIF(P.CODGRUPOFISCAL, '') AS INT) <= " + Gbl.Dados.dbu.QuotedStr(CodGrupoAte.ToString()) +
                                  " AND I.QTDE > 0 " +
                                  " AND I.IDPOSESTOQUE = " + IdPosEstoque.ToString() +
                                  " AND I.IDCDTIPOESTOQUE = " + IdTipoEstoque.ToString());

            return ds;
        }


        /// <summary>
        /// Rebuilds ListaProd from the first table, one cls_Prod per row, in query order. ToConfirm
        /// calls it only when the DataSet has at least one table.
        /// </summary>
        private void PreencheListaProd(DataSet dsProd)
        {
            ListaProd.Clear();
            for (int i = 0; i < dsProd.Tables[0].Rows.Count; i++)
            {
                ListaProd.Add(new cls_Prod(
                                    ConvertValue.ToString("CODBARRA", i, dsProd),
                                    ConvertValue.ToString("CODGRUPOFISCAL", i, dsProd),
                                    ConvertValue.ToDecimal("QTDE", i, dsProd),
                                    ConvertValue.ToDecimal("PRECOCUSTO", i, dsProd),
                                    ConvertValue.ToString("DESCRICAO", i, dsProd),
                                    ConvertValue.ToString("UNIDADE", i, dsProd),
                                    ConvertValue.ToDecimal("PERCENTUAL", i, dsProd),
                                    ConvertValue.ToDecimal("PERCALIQSUBTRIBNF", i, dsProd)));
            }
        }

        /// <summary>
        /// Only the calendar date of DHEMISSAO is compared, so the time of day stored with the
        /// position does not matter.
        /// </summary>
        private int getIdPosEstoque(DateTime DtEstoque)
        {
            string dtEmissao = Gbl.Dados.dbu.QuotedStr(Gbl.Dados.db.getDbDateValue(enmTypeDateField.dtDateTime, DtEstoque));
            return Gbl.Dados.db.SQL("SELECT IDPOSESTOQUE FROM POSICAO_ESTOQUE WHERE cast(DHEMISSAO as date) = " + dtEmissao).ToInt();
        }


        /// <summary>
        /// Computes the tax figures for each product, appends one line "2" per product, then
        /// appends one line "3" with the totals. Worked example: qtde 10, cost 5.00, rate 18 and
        /// IvaSt 40 give a product total of 50.00 and own tax of 9.00. The total tax is 50 × 1.40 ×
        /// 0.18 = 12.60, so the substitution part is 3.60 and the tax due is 12.60.
        /// </summary>
        private void EscreveProd()
        {
            decimal totalICMSRepasse=0;
            decimal totalIcms = 0;
            decimal totalDebitado=0;

            // The installment field is typed as an integer; FaltaPreencher has already rejected it
            // when empty.
            int qtdeParcelas = txtNrParcelas.AsInt;

            int total = ListaProd.Count;
            string msgTop = "Carregando...";
            string msgBottom = "Carregamento do arquivo";
            Progress pProg = new Draberix.Forms.Progress(total, msgTop, msgBottom);

            string linha3 = "";

            for (int i = 0; i < ListaProd.Count; i++)
            {
                pProg.Show();

                // A row with zero or negative quantity writes no line and adds nothing to the
                // totals.
                if (ListaProd[i].Qtd <= 0)
                    continue;

                decimal qtde = ListaProd[i].Qtd;
                decimal precoCusto    = ListaProd[i].Custo;
                decimal vlrTotalProd = qtde * precoCusto;
                decimal percAliq = ListaProd[i].Aliquota;
                decimal percSubt = ListaProd[i].IvaSt;
                decimal icmsProprio = vlrTotalProd * (percAliq / 100);
                // The base is first raised by the IvaSt percentage, and the rate is then applied
                // to the raised base.
                decimal icmsTotal = vlrTotalProd * (percSubt / 100 + 1) * (percAliq / 100);
                decimal icmsSubst = icmsTotal - icmsProprio;
                // The substitution part plus the own tax always adds back to icmsTotal.
                decimal impostoDevido = icmsSubst + icmsProprio;
                decimal precoFinal = precoCusto + (percSubt / 100);
                if (precoFinal > 0)
                    precoFinal = 0;
                int tipoMercadoria = ConvertValue.ToInt(ListaProd[i].TipoMercadoria);

                // Each item is rounded to two decimals before it is summed, so the totals are sums
                // of rounded values, not a rounding of the raw sum.
                totalICMSRepasse += Math.Round(icmsProprio, 2);
                totalIcms += Math.Round(impostoDevido, 2);

                str.Add(L2(ListaProd[i].CodBarra, 
                            qtde, 
                            precoCusto,
                            qtde * precoCusto, 
                            percAliq, 
                            percSubt, 
                            precoFinal, 
                            impostoDevido, 
                            tipoMercadoria, 
                            ListaProd[i].Descricao, 
                            ListaProd[i].Unidade));
            }

            // In the example above, 12.60 minus 9.00 gives 3.60. L3 receives the own-tax total as
            // SaldoCredor, the tax-due total as IcmsDevido and this difference as IcmsRecolher.
            totalDebitado = totalIcms - totalICMSRepasse;
            linha3 = L3(totalICMSRepasse, totalIcms, totalDebitado, qtdeParcelas);
            str.Add(linha3);   

        }

        /// <summary>
        /// Opens a save dialog at the drive root with a default file name. It returns the chosen
        /// path, or an empty string when the user cancels; ToConfirm reads the empty string as a
        /// cancel.
        /// </summary>
        private string CaminhoArquivo()
        {
            string caminho, path = "C:\\";

            caminho = path;

            SaveFileDialog fb = new SaveFileDialog();
            fb.InitialDirectory = path;
            fb.FileName = "CAT44.txt";
            fb.Filter = "Text Files | *.txt";

            if (fb.ShowDialog() == DialogResult.OK)
            {
                caminho = fb.FileName;
            }
            else
            {
                caminho = "";
            }

            return caminho;
        }


        /// <summary>
        /// Collects the names of the missing fields into one warning and returns true if anything
        /// is missing. Only the start of the code range and the installment field are checked.
        /// </summary>
        private bool FaltaPreencher()
        {
            string msg = "";
            if (this.txtCodGrupFiscalDe.Text == "")
            {
                if (msg == "")
                    dtPicker.Select();
                msg += " O Código do Grupo Fiscal!";
            }
            if (this.txtNrParcelas.Text == "")
            {
                if (msg == "")
                    this.btnConfirmar.Select();
                msg += " O Número de Parcelas!";
            }

            if (msg != "")
                Msg.Warning("Falta Preencher \n " + msg);
            return (msg != "");
        }

        /// <summary>
        /// Builds a header line: it strips dots, slashes and hyphens from the CNPJ and dots from
        /// the IE, and writes the date as dd/MM/yyyy. ToConfirm builds a header of the same layout
        /// inline.
        /// </summary>
        private static string L1(string CNPJ, 
                                string IE, 
                                string Contribuinte, 
                                int CodArq, 
                                int NrRegistros, 
                                DateTime Data)
        {

            CNPJ = CNPJ.Replace(".", "").Replace("/", "").Replace("-", "");
            IE = IE.Replace(".", "");

            return "1" + "|" + CNPJ + "|" + IE + "|" + Contribuinte + "|" + CodArq.ToString() + "|" + NrRegistros.ToString() + "|" + Data.ToString("dd/MM/yyyy");
        }

        /// <summary>
        /// Quantity uses three decimals and money and percentages use two. The "0.00" formats
        /// follow the current culture's decimal separator, so 10 becomes "10.000" or "10,000". Any
        /// exception gives an empty line.
        /// </summary>
        private static string L2(string CodBarra, decimal Qtde, decimal VlrUnit, decimal VlrTotal, decimal Aliquota, decimal IvaSt, decimal PrecoFinal, decimal ImpostoDevido, int Tipo, string Descricao, string Unidade)
        {
            try
            {
                return "2" + "|" + CodBarra + "|" + Qtde.ToString("0.000") + "|" + VlrUnit.ToString("0.00") + "|" + VlrTotal.ToString("0.00") + "|" + Aliquota.ToString("0.00") + "|" + IvaSt.ToString("0.00") + "|" + PrecoFinal.ToString("0.00") + "|" + ImpostoDevido.ToString("0.00") + "|" + Tipo.ToString() + "|" + Descricao + "|" + Unidade;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Writes the totals line: the three amounts with two decimals, then the installment count
        /// as an integer.
        /// </summary>
        private static string L3(decimal SaldoCredor, decimal IcmsDevido, decimal IcmsRecolher, int NrParcelas)
        {
            try
            {
                return "3" + "|" + SaldoCredor.ToString("0.00") + "|" + IcmsDevido.ToString("0.00") + "|" + IcmsRecolher.ToString("0.00")+ "|" + NrParcelas.ToString();
            }
            catch
            {
                return "\n\n";
            }
        }

        #endregion Procedimentos

        #region eventos

        public frmPosicaoEstoque()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Opens the search dialog, because zero is passed as the code.
        /// </summary>
        private void btnPesquisaDe_Click(object sender, EventArgs e)
        {
            PesquisaCodGrupoFiscal(txtCodGrupFiscalDe, 0);
        }

        /// <summary>
        /// Validates the typed start code when the field loses focus, and clears the field if the
        /// code is not found.
        /// </summary>
        private void txtCodGrupFiscalDe_Leave(object sender, EventArgs e)
        {
            PesquisaCodGrupoFiscal(txtCodGrupFiscalDe, txtCodGrupFiscalDe.AsInt);
        }

        private void txtCodGrupFiscal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                // Enter validates the start code and writes it into the end field.
                PesquisaCodGrupoFiscal(txtCodGrupFiscalAte, txtCodGrupFiscalDe.AsInt);
            }
        }


        private void btnPesquisaAte_Click(object sender, EventArgs e)
        {
            // Opens the search dialog for the end of the range.
            PesquisaCodGrupoFiscal(txtCodGrupFiscalAte, 0);
        }

        private void txtCodGrupFiscalAte_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                // Enter validates the start field again, using its own value.
                PesquisaCodGrupoFiscal(txtCodGrupFiscalDe, txtCodGrupFiscalDe.AsInt);
            }
        }


        private void txtCodGrupFiscalAte_Leave(object sender, EventArgs e)
        {
            // Validates the typed end code when the field loses focus.
            PesquisaCodGrupoFiscal(txtCodGrupFiscalAte, txtCodGrupFiscalAte.AsInt);
        }

        /// <summary>
        /// Runs only after the user confirms the prompt, the required fields are filled and a save
        /// path is chosen. Each of these exits returns before base.ToConfirm is called.
        /// </summary>
        public override void ToConfirm()
        {
            if (Msg.Question("Esse programa gera o arquivo CAT - 44, de 28-03-2008. Deseja realmente executá-lo?"))
            {
                if (!FaltaPreencher())  //se existir algum campo não preenchido
                {
                    string Caminho;   //recebe o path de onde será gerado o arquivo Txt

                    Caminho = CaminhoArquivo();  //caminho vazio indica que o usuario cancelou a janela de salvar

                    if (Caminho != "")
                    {
                        //zera variaveis list
                        str.Clear();
                        ListaProd.Clear();

                        // Normal gives 1 and the correction option gives 2; the value goes into
                        // the header line.
                        int tipo = rbNormal.Checked ? 1 : 2;
                        //pesquisa registros e aloca a variavel ds.
                        int idPosEstoque = getIdPosEstoque(dtPicker.Value);
                        // The stock type comes from the purchase settings, not from the form.
                        DataSet ds = PesquisaProd(txtCodGrupFiscalDe.AsInt, txtCodGrupFiscalAte.AsInt, idPosEstoque, Gbl.Dados.par.Compras.IdCdTipoEstoque);

                        if (ds.Tables.Count != 0)
                            PreencheListaProd(ds);

                        // Both lists were cleared above, so an empty ListaProd means the query
                        // returned no rows, and no file is written.
                        if (ListaProd.Count == 0)
                        {
                            Msg.Warning("Não foram encontrados registros para gerar o arquivo CAT44.\nVerifique:\n - Os produtos deverão possui quantidade de estoque com valor maior que zero.\n - Os produtos deverão possuir cod. grupo fiscal, alíquota Nf. e um percentual de substituição tributária Nf.");
                            return;
                        }

                        //informations de empresa
                        DataSet dsEmp = Gbl.Dados.db.AsDataset("SELECT * FROM EMPRESA");
                        // The header is laid out as 1|CNPJ|IE|RAZAOSOCIAL|type|record count|date.
                        // The date is parsed from the picker's text.
                        string arqLinha = "1" + "|" + ConvertValue.ToString("CNPJ", dsEmp).Replace("/", "").Replace(".", "").Replace("-", "") +
                                              "|" + ConvertValue.ToString("IE", dsEmp).Replace(".", "") +
                                              "|" + ConvertValue.ToString("RAZAOSOCIAL", dsEmp) +
                                              "|" + tipo.ToString() +
                                              "|" + ListaProd.Count.ToString() +
                                              "|" + ConvertValue.ToDateTime(dtPicker.Text).ToString("dd/MM/yyyy");
                        str.Add(arqLinha);

                        // This must run after the header is added. The lines are then written in
                        // UTF-8, replacing any existing file at the chosen path.
                        EscreveProd();

                        //escreve o arquivo CAT em txt
                        System.IO.File.WriteAllLines(Caminho, str.ToArray(), Encoding.UTF8);

                    }
                    else
                        return;
                    base.ToConfirm();
                }
            }
        }
        #endregion eventos
    }
}
