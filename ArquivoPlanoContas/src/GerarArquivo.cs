/*
 * Exports accounting data from the database as text lines and saves them to a .txt file the user
 * chooses. GeraLancamento turns each journal-entry row into a debit line and a credit line.
 * GeraCadastro writes history, cost-center and chart-of-accounts records, then a second record for
 * each account. Both exports build a line list, store it in the shared str array and then call
 * SaveGeraArquivo, which asks for a path and writes that array. PadLeft and PadRight never shorten
 * a value, so any value longer than its width makes its line longer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Draberix.Database;
using System.Windows.Forms;
using System.IO;
using Draberix.Class;

namespace ArquivoPlanoContas
{
    public class GerarArquivo
    {
        DatabaseConnection db;
        dbUtils dbu;
        /// <summary>
        /// Holds the lines built by the last export. SaveGeraArquivo reads it, so it must be filled
        /// before that call.
        /// </summary>
        String[] str; 

        /// <summary>
        /// Only keeps the given connection and helper; no query runs until an export method is
        /// called.
        /// </summary>
        public GerarArquivo(DatabaseConnection Odb, dbUtils Odbu)
        {
            db = Odb;
            dbu = Odbu;
        }

        /// <summary>
        /// The store whose accounts are exported; must be set before either export.
        /// </summary>
        public int codEmpresa { get; set; }

        /// <summary>
        /// Reads every row of LANC_CTA_CONTABIL and makes two "LC" lines per row, so n rows give 2n
        /// lines.
        /// </summary>
        public void GeraLancamento()
        {
            List<String> arquivo = new List<string>();
            // Each row gives two lines: first its debit side, then its credit side.
            bool Tipo = false;

            System.Data.DataSet dt = db.AsDataset("SELECT * FROM LANC_CTA_CONTABIL");
            for (int i = 0; i < dt.Tables[0].Rows.Count; i++)
            for (int lado = 0; lado < 2; lado++)
            {
                String d = "";
                String codPlano = "";

                // Tipo starts false and flips on each pass. With exactly two passes per row it is
                // false again when the next row starts, so the debit line always comes before the
                // credit line.
                if (Tipo == false)
                {
                    codPlano = ConvertValue.ToString("CODPLANOCTA_CONTABILDEB", i, dt);
                    d = "D";
                    Tipo = true;
                }
                else
                {
                    codPlano = ConvertValue.ToString("CODPLANOCTA_CONTABILCRED", i, dt);
                    d = "C";
                    Tipo = false;
                }

                // Numeric fields are zero-padded on the left and HISTORICO is space-padded on the
                // right. For example, ID 42 becomes "000000000000042" and codEmpresa 7 becomes
                // "0007". CODORIGEM is added at its stored length, without padding.
                String _create = "LC" +
                                   ConvertValue.ToString("IDLANC_CTA_CONTABIL", i, dt).PadLeft(15, '0') +
                                   ConvertValue.ToDateTime("DHEMISSAO", i, dt).ToString("ddMMyyyy") +
                                   ConvertValue.ToString("CODORIGEM", i, dt) +
                                   codPlano.PadLeft(255, '0') +
                                   ConvertValue.ToString("CODHISTORICO", i, dt).PadLeft(10, '0') +
                                   ConvertValue.ToString("CODCENTROCUSTO", i, dt).PadLeft(10, '0') +
                                   ConvertValue.ToString("HISTORICO", i, dt).PadRight(255, ' ') +
                                   d +
                                   ConvertValue.ToString("VALOR", i, dt).PadLeft(15, '0') +
                                   ConvertValue.ToString("CODPARTICIPANTE", i, dt).PadLeft(8, '0') +
                                   codEmpresa.ToString().PadLeft(4, '0');

                arquivo.Add(_create);
            }
    
            // Replaces the lines of any earlier export before saving.
            str = arquivo.ToArray();

            SaveGeraArquivo();
        }

        /// <summary>
        /// Writes all HP lines, then all CC lines, then all PC lines and last all PR lines, each
        /// group in the order the query returns its rows.
        /// </summary>
        public void GeraCadastro()
        {
            List<String> arquivo = new List<string>();

            String _createHP, _createCC, _createPC, _createPR;

            System.Data.DataSet dtHP = db.AsDataset("SELECT * FROM CDHISTORICOCONTAS");
            System.Data.DataSet dtCC = db.AsDataset("SELECT * FROM CDCENTROCUSTO");
            System.Data.DataSet dtPC = db.AsDataset("SELECT * FROM PLANO_CTA_CONTABIL");
            
            for (int i = 0; i < dtHP.Tables[0].Rows.Count; i++)
            {
                _createHP = "HP" +
                          ConvertValue.ToString("IDHISTORICOCONTAS",i, dtHP).PadLeft(3, '0') +
                          ConvertValue.ToString("HISTORICO", i, dtHP).PadRight(255, ' ');
                arquivo.Add(_createHP);
            }

            for (int i = 0; i < dtCC.Tables[0].Rows.Count; i++)
            {
                _createCC = "CC" +
                            ConvertValue.ToString("IDCENTROCUSTO", i, dtCC).PadLeft(10, '0') +
                            ConvertValue.ToString("DESCRICAO", i, dtCC).PadRight(255, ' ');
                arquivo.Add(_createCC);
            }

            // PC and PR both come from PLANO_CTA_CONTABIL, so each account gives one PC line here
            // and one PR line in the next loop.
            for (int i = 0; i < dtPC.Tables[0].Rows.Count; i++)
            {
                _createPC = "PC" +
                            ConvertValue.ToString("IDPLANO_CTA_CONTABIL", i, dtPC).PadLeft(255, '0') +
                            ConvertValue.ToString("DESCRICAO", i, dtPC).PadRight(255, ' ') +
                            ConvertValue.ToString("CODNATUREZA", i, dtPC) +
                            ConvertValue.ToString("IDSUP", i, dtPC).PadLeft(255, '0') +
                            codEmpresa.ToString().PadLeft(4, '0');
                arquivo.Add(_createPC);
            }

            for (int i = 0; i < dtPC.Tables[0].Rows.Count; i++)
            {
                // Unlike the PC line, which uses the codEmpresa property, the PR line takes its
                // company code from the row's own CODEMPRESA column.
                _createPR = "PR" +
                            ConvertValue.ToString("IDPLANO_CTA_CONTABIL", i, dtPC).PadLeft(255, '0') +
                            ConvertValue.ToString("CODINSTITUICAO", i, dtPC) +
                            ConvertValue.ToString("CODCENTROCUSTO", i, dtPC).PadLeft(10, '0') +
                            ConvertValue.ToString("CODPLANOCONTAS", i, dtPC).PadLeft(255, '0') +
                            ConvertValue.ToString("CODEMPRESA", i, dtPC).PadLeft(4, '0');
                arquivo.Add(_createPR);
            }

            str = arquivo.ToArray();
 
            SaveGeraArquivo();

        }

        /// <summary>
        /// Shows a save dialog that lists only .txt files, then writes str with one element per
        /// line.
        /// </summary>
        private void SaveGeraArquivo() { 
                  
            SaveFileDialog filesave = new SaveFileDialog();
            filesave.Filter = "Text Files|*.txt";
            filesave.ShowDialog();

            try
            {
                // WriteAllLines creates the file at the chosen path, or overwrites it if it
                // already exists.
                System.IO.File.WriteAllLines(filesave.FileName, str);
            }
            catch (Exception)
            {
            }

        }

        
    }
}
