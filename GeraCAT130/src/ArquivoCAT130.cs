/*
 * Builds a fixed-width ASCII text file: one F1 line from a company row and the constructor data,
 * then one F2 line per certificate issued in the reference month. The constructor stores the
 * connection and data and pads the responsible name. escreveArquivo runs formataF1 and then
 * formataF2, and writes the result to a file named from the database server clock. Both formatters
 * get SQL from setSQL, flatten the result through coletarDadosRegistro and append to the shared
 * linhasArquivo list.
 */
using System;
using System.Collections.Generic;
using Draberix.Database;
using Draberix.Functions;
using System.Text;

namespace GeraCAT130
{
    public class ArquivoCAT130
    {
        public DatabaseConnection db;
        public dbUtils dbU;
        /// <summary>
        /// Output lines in file order; this class never clears the list, so each escreveArquivo
        /// call appends to the lines already held.
        /// </summary>
        private List<String> linhasArquivo = new List<string>();

        /// <summary>
        /// A struct, so this is a copy: padding the name here does not change the caller's value.
        /// </summary>
        private stcDados dadosArquivo;

        private enum enmRegistro
        {
            F1,
            F2,
            F9
        }

        /// <summary>
        /// oCodTipoInformante chooses the SQL and is written as the digit after "F1"; setSQL has
        /// queries only for 2.
        /// </summary>
        public struct stcDados
        {
            public int oCodTipoInformante;
            public int oCodLoja;
            public DateTime dataReferencia;
            public string nomeResponsavel;
            public string pathArquivo;
        }

        public ArquivoCAT130(DatabaseConnection oDb, dbUtils oDbu, stcDados osDados)
        {
            db = oDb;
            dbU = oDbu;
            dadosArquivo = osDados;

            // Must run before formataF1 reads the name; a null name throws here.
            formataNomeResponsavel();
         }

        private void formataNomeResponsavel()
        {
            // PadRight only lengthens: "Ana" becomes 50 characters, but a name over 50 stays long
            // and shifts every later F1 field.
            dadosArquivo.nomeResponsavel = dadosArquivo.nomeResponsavel.PadRight(50, ' ');
        }


        /// <summary>
        /// Flattens the result row by row: 2 rows of 3 columns give r0c0, r0c1, r0c2, r1c0, r1c1,
        /// r1c2. Any exception is swallowed, so a failed query returns an empty or partial list.
        /// </summary>
        private List<string> coletarDadosRegistro(string sql)
        {

            List<string> reg = new List<string>();

            try
            {
                System.Data.DataSet tableLines = db.AsDataset(sql);

                if (tableLines.Tables.Count > 0)
                {
                    if (tableLines.Tables[0].Rows.Count > 0)
                    {
                        for (int i = 0; i < tableLines.Tables[0].Rows.Count; i++)
                        {
                            for (int j = 0; j < tableLines.Tables[0].Rows[i].ItemArray.Length; j++)
                            {
                                // DBNull values become "".
                                reg.Add(tableLines.Tables[0].Rows[i].ItemArray[j].ToString());
                            }
                        }
                    }

                }

            }
            catch
            { }

            return reg;
        }




        private void formataF1()
        {
            try
            {
                // Appended as the last character of the F1 line.
                int responsibilityCode = 2;
                // Only column positions 0, 1, 2 and 5 (CNPJ, RAZAOSOCIAL, ENDERECO, ESTADO) are
                // written; BAIRRO and CIDADE are read but skipped. If the query returns no row,
                // indexing throws and the error is passed on to the caller.
                List<string> dadosRegistro = coletarDadosRegistro(setSQL(enmRegistro.F1));

                dadosRegistro[0] = dadosRegistro[0].Trim(); //CNPJ do Informante do Credenciamento
                // "12.345.678/0001-90" becomes "12345678000190"; PadLeft adds zeros to shorter
                // values but never shortens longer ones.
                dadosRegistro[0] = dadosRegistro[0].Replace(".", "").Replace("/", "").Replace(" ", "").Replace("-", "").Replace(",", "");
                dadosRegistro[0] = dadosRegistro[0].PadLeft(14, '0');

                dadosRegistro[1] = dadosRegistro[1].Trim();
                // Cutting to 49 and then padding to 50 makes this field exactly 50 characters.
                if (dadosRegistro[1].Length > 49)
                {
                    dadosRegistro[1] = dadosRegistro[1].Remove(49);
                }
                dadosRegistro[1] = dadosRegistro[1].PadRight(50, ' ');

                dadosRegistro[2] = dadosRegistro[2].Trim();
                if (dadosRegistro[2].Length > 49)
                {
                    dadosRegistro[2] = dadosRegistro[2].Remove(49);
                }
                dadosRegistro[2] = dadosRegistro[2].PadRight(50, ' ');

                dadosRegistro[5] = dadosRegistro[5].Trim(); //UF do Informante do Credenciamento
                // Pads to 2 but does not cut a longer value.
                dadosRegistro[5] = dadosRegistro[5].PadRight(2, ' '); 

                // With single-digit type and fitting fields the layout is 2+1+14+50+50+2+2+4+50+1
                // = 176 characters.
                string escrita = "F1" + dadosArquivo.oCodTipoInformante.ToString() + dadosRegistro[0] + dadosRegistro[1] + dadosRegistro[2] + dadosRegistro[5] + dadosArquivo.dataReferencia.ToString("MM") + dadosArquivo.dataReferencia.ToString("yyyy") + dadosArquivo.nomeResponsavel + responsibilityCode.ToString();
                // The line starts with "F1" and ends with the code digit, so Trim does not shorten
                // it.
                escrita = escrita.Trim();
                linhasArquivo.Add(escrita);
                
            }
            catch
            {
                // Rethrown so escreveArquivo returns false and no file is written.
                throw;
            }
        }



        private void formataF2()
        {
            try
            {
                // One F2 line per certificate: the columns in the SQL's order, each trimmed and
                // padded to its width in the table, DATA_NF (position 15) as ddMMyyyy.
                int[] larguras = { 20, 20, 20, 20, 20, 20, 20, 60, 20, 20, 100, 2, 2, 20, 10, 8, 2, 2 };
                List<string> dadosRegistro = coletarDadosRegistro(setSQL(enmRegistro.F2));

                // Takes 18 values per row; 36 values give lines at i=0 and i=18, and a trailing
                // partial group is dropped.
                for (int i = 0; i + larguras.Length <= dadosRegistro.Count; i += larguras.Length)
                {
                    string escrita = "F2";
                    for (int j = 0; j < larguras.Length; j++)
                    {
                        string campo = dadosRegistro[i + j].Trim();
                        if (j == 15 && campo != "")
                        {
                            // Parsed with the current culture; a failure jumps to the empty catch,
                            // ending F2 while keeping lines already added.
                            campo = Convert.ToDateTime(campo).ToString("ddMMyyyy");
                        }
                        // Values longer than their width are not cut and push later fields right.
                        escrita += campo.PadRight(larguras[j], ' ');
                    }
                    linhasArquivo.Add(escrita);
                }
            }
            catch
            { }
        
        }

        private string setSQL(enmRegistro tipoRegistro)
        {
            if (tipoRegistro == enmRegistro.F1)
            {
                switch (dadosArquivo.oCodTipoInformante)
                {
                    case 1: //Fabricante
                        return "";

                    case 2: //Estabelecimento Credenciado
                        // The store code is compared as quoted text.
                        return " SELECT CNPJ, RAZAOSOCIAL, ENDERECO, BAIRRO, CIDADE, ESTADO FROM EMPRESA WHERE CODLOJA = '" + dadosArquivo.oCodLoja.ToString() + "'";

                    case 3: //Seguradora
                        return "";

                    case 4: //Intervenção Técnica Autorizada
                        return "";

                    default:
                        return "";
                }
            }
            
            if (tipoRegistro == enmRegistro.F2)
            {
                switch (dadosArquivo.oCodTipoInformante)
                {
                    case 1: //Fabricante
                        return "";

                    case 2: //Estabelecimento Credenciado
                        // The column order must match the larguras widths in formataF2. Month and
                        // year are compared as text without a leading zero, so March is '3'.
                        return " SELECT CNIEE, NUM_FABRIC, NUM_SERIE_FITA_DETALHE_COLOC, NUMERO_DISP_SEG_COLOC_1, " +
                                " NUMERO_DISP_SEG_COLOC_2, NUMERO_DISP_SEG_COLOC_3, NUMERO_DISP_SEG_COLOC_4, " +
                                " USUARIO, CNPJ_MF, CNPJ_IE, ENDERECO, UF, COD_TIPO_DISP_PROT_SB, NUM_LACRE_MEMORIA_FITA_DETALHE, " +
                                " NUM_NF, DATA_NF, COD_FINALIDADE, COD_INTERVENCAO_TECNICA " +
                                " FROM ATESTADOS WHERE EXTRACT(MONTH FROM DT_EMISSAO) = '" + dadosArquivo.dataReferencia.Month.ToString() + "'" +
                                " AND EXTRACT(YEAR FROM DT_EMISSAO) = '" + dadosArquivo.dataReferencia.Year.ToString() + "'";

                    case 3: //Seguradora
                        return "";

                    case 4: //Intervenção Técnica Autorizada
                        return "";

                    default:
                        return "";
                }
            }

            // Reached for F9.
            return "";
        }
        
        /// <summary>
        /// Because F2 errors are swallowed, true only means the F1 line was built and the file
        /// write raised no exception.
        /// </summary>
        public bool escreveArquivo()
        {
            try
            {
                formataF1();
                formataF2();

                // The letters and digits in "CAT130_" are not format specifiers, so they pass
                // through literally. Day, month, year, 24-hour time and seconds follow, taken from
                // the database server clock rather than the local one.
                string pathArq = dadosArquivo.pathArquivo + "\\" + db.DateTimeServer().ToString("CAT130_ddMMyyyyHHmmss") + ".txt";

                // Encoding.ASCII turns non-ASCII characters, such as accented letters, into "?".
                Files.Write(pathArq, linhasArquivo, true, Encoding.ASCII);

                return true;
            }
            catch
            {
                // Any failure in F1, the clock query or the write ends here.
                return false;
            }
        }
    }
}
