/*
 * Builds the SQL text for the two data sources of a Stimulsoft report that sums PIS and COFINS
 * bases and amounts by CFOP, CST and rate. It also maps each returned row to typed properties. The
 * two Get..._SqlCommand event handlers assign the command text, and the Operacoes one reads
 * DtInicial, DtFinal, the three origin labels and filtroSQL when it runs, so those must hold their
 * final values before it is raised. Every value placed between quotes goes through ToSqlText;
 * filtroSQL is appended through ToString instead. The nested source classes read columns of the
 * current row and convert them with StiReport.ChangeType.
 */
namespace Reports
{
    using System;
    using System.Windows.Forms;
    using Stimulsoft.Base;
    using Stimulsoft.Base.Drawing;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Dialogs;
    using Stimulsoft.Report.Components;
    
    
    public partial class EFD_Contribuições___Consolidação_das_Operações_por_CFOP__CST_e_Alíquota : Stimulsoft.Report.StiReport
    {

        /// <summary>
        /// Turns a report value into text that can sit inside a single-quoted SQL literal. The
        /// caller supplies the surrounding quotes, as the Operacoes query does around the dates and
        /// origin labels.
        /// </summary>
        private string ToSqlText(object value)
        {
            // Goes through the report's own ToString overload rather than value.ToString(), so the
            // conversion matches the one used for filtroSQL in the query.
            string text = this.ToString(value);
            // Doubling each quote keeps the literal from ending early, for example a'b becomes
            // a''b. A null result is returned unchanged instead of calling Replace on it.
            return text == null ? text : text.Replace("'", "''");
        }

        /// <summary>
        /// Handler that supplies the command for the Empresa source, whose columns are the four
        /// that EmpresaDataSource exposes. It takes no parameters, so the text is the same on every
        /// call.
        /// </summary>
        public void GetEmpresa_SqlCommand(object sender, System.EventArgs e)
        {
            // Reads every EMPRESA row without a WHERE clause, so picking the row to show is left
            // to the report.
            this.Empresa.SqlCommand = "SELECT CODLOJA, RAZAOSOCIAL, CNPJ, FANTASIA FROM EMPRESA";
        }
        
        /// <summary>
        /// Rebuilds the Operacoes command from current report values on each call. The top-level
        /// statement is two outer SELECTs joined by UNION ALL, and the first covers revenue rows
        /// tagged 'RECEITAS'. It unions three sources: NFFAT invoice items whose CFOP has
        /// TIPOOPERACAO 'D', PDV sales of MODELO_DOC '2D' found through CDMAPARESUMO and CDECFS,
        /// and PDV sales of MODELO_DOC '59' read directly from VDAPDV. For invoice items with
        /// COFINS CST 49, 70, 73 or 99, only groups whose rate is above zero add base and amount.
        /// For example, a group at PERCPIS 0 with base 100 gives 0 under CST 49 and 100 under CST
        /// 01.
        /// </summary>
        public void GetOperacoes_SqlCommand(object sender, System.EventArgs e)
        {
            // The second outer SELECT covers 'CRÉDITOS' rows from NFFAT and NFENTRADA items whose
            // CFOP has TIPOOPERACAO 'C'. In both credit branches, CST 99 keeps the rate and sums
            // only positive-rate lines. Otherwise the rate and sums are kept only when the CST
            // row's TIPOOPERACAO is 'C', filtered by positive rate for 49, 70 and 73, and zeroed
            // in every other case. PIS and COFINS both key on the COFINS CST code. filtroSQL
            // follows TOTAL.CODPROD > -1 in both halves, so it must be empty or start with AND.
            // Date ranges are inclusive at both ends.
            this.Operacoes.SqlCommand = ((((((((((((((((((((((((((((((((((((((((((((((((((("SELECT\r\n\tTOTAL.CODPROD, TOTAL.DESCRICAO,\r\n\tTOTAL.CST, TOTAL.CFOP,\r\n" +
"\tTOTAL.PERCPIS, SUM(BASEPIS) AS BASEPIS, SUM(VALORPIS) AS VALORPIS,\t\r\n\tTOTAL.PERCC" +
"OFINS, SUM(BASECOFINS) AS BASECOFINS,SUM(VALORCOFINS) AS VALORCOFINS, \r\n\tSUM(TOTA" +
"L) AS TOTAL_ITEM,\t\r\n\tTOTAL.TIPO_OPERACAO,\r\n\tTOTAL.ID, TOTAL.CODNOTA, TOTAL.FAN" +
"TASIA, TOTAL.CST_INT, TOTAL.ORIGEM\r\n\tFROM\r\n\t(\r\n\t\t-- NFFATITEM\r\n\t\tSELECT\t\t\t\r\n\t\t\t" +
"I.CODPROD,  I.DESCRICAO,\r\n\t\t\tCST.COD_CST_COFINS AS CST, I.CODCFOP AS CFOP,\r\n\t\t\tI.P" +
"ERCPIS,\r\n\t\t\tCASE WHEN CST.COD_CST_COFINS IN (\'49\',\'70\',\'73\',\'99\') THEN (SUM(CASE" +
" WHEN I.PERCPIS > 0 THEN I.BASEPIS ELSE 0 END)) ELSE SUM(I.BASEPIS) END AS BASEP" +
"IS,\r\n\t\t\tCASE WHEN CST.COD_CST_COFINS IN (\'49\',\'70\',\'73\',\'99\') THEN (SUM(CASE WHEN I." +
"PERCPIS > 0 THEN I.VLRPIS ELSE 0 END)) ELSE SUM(I.VLRPIS) END AS VALORPIS,\r\n\t\t\tI" +
".PERCCOFINS,\r\n\t\t\tCASE WHEN CST.COD_CST_COFINS IN (\'49\',\'70\',\'73\',\'99\') THEN (SUM(CAS" +
"E WHEN I.PERCCOFINS > 0 THEN I.BASECOFINS ELSE 0 END)) ELSE SUM(I.BASECOFINS) EN" +
"D AS BASECOFINS,\r\n\t\t\tCASE WHEN CST.COD_CST_COFINS IN (\'49\',\'70\',\'73\',\'99\') THEN (SUM(CAS" +
"E WHEN I.PERCCOFINS > 0 THEN I.VLRCOFINS ELSE 0 END)) ELSE SUM(I.VLRCOFINS) END " +
"AS VALORCOFINS,\r\n\t\t\tSUM(ISNULL(I.VLRTOTAL,0) - ISNULL(I.VLRDESCUNIT,0) + ISNULL(I." +
"VLRACRESUNIT,0)) AS TOTAL,\r\n\t\t\t\'RECEITAS\' AS TIPO_OPERACAO,\r\n\t\t\tC.IDNFFAT AS ID" +
", C.CODNOTA, CL.FANTASIA, CAST(CST.COD_CST_COFINS AS INTEGER) AS CST_INT, \'") + this.ToSqlText(this.VarOrigemNFFat)) + "\' AS ORIGEM\t\t\t\t\t\t\t\t\r\n\t\tFROM\r\n\t\t\tNFFATITEM I\r\n\t\t\tINNER JOIN NFFAT C ON (I.IDNF" +
"FAT = C.IDNFFAT)\r\n\t\t\tINNER JOIN CDCFOP CF ON (I.CODCFOP = CF.CODCFOP)\t\t\r\n\t\t\tINNER " +
"JOIN FIS_CST_COFINS CST ON (I.CSTCOFINS = CST.ID_FIS_CST_COFINS)\t\t\t\r\n\t\t\tLEFT JOIN " +
"CDCLIENTES CL ON C.CODCLI = CL.CODCLI\r\n\t\tWHERE\r\n\t\t\tC.DTEMISSAO BETWEEN \'") + this.ToSqlText(this.DtInicial)) + "\' AND \'") + this.ToSqlText(this.DtFinal)) + "\' AND\r\n\t\t\tC.STATUS != \'CA\' AND C.CODSTATUSNFE != 8 AND\r\n\t\t\tCF.TIPOOP" +
"ERACAO = \'D\'\r\n\t\tGROUP BY\r\n\t\t\tI.CODPROD, I.DESCRICAO, CST.COD_CST_COFINS, I.CODCFOP" +
", I.CSTPIS, I.PERCPIS, I.CSTCOFINS, I.PERCCOFINS, C.IDNFFAT, C.CODNOTA, CL.FANTAS" +
"IA, CF.TIPOOPERACAO\t\t\t\r\n\t\tUNION ALL\r\n\t\t-- VDAPDVITEM MODELO 2D\r\n\t\tSELECT\r\n\t\t\tI.C" +
"ODPROD, I.DESCRICAO,\r\n\t\t\tCST.COD_CST_COFINS AS CST, I.CODCFOP AS CFOP,\r\n\t\t\tI.PERCPI" +
"S, SUM(I.BASEPIS) AS BASEPIS, SUM(I.VLRPIS) AS VALORPIS,\r\n\t\t\tI.PERCCOFINS, SUM(I.BAS" +
"ECOFINS) AS BASECOFINS, SUM(I.VLRCOFINS) AS VALORCOFINS,\r\n\t\t\tSUM(I.TOTALITEMLIQ) A" +
"S TOTAL,\r\n\t\t\t\'RECEITAS\' AS TIPO_OPERACAO,\r\n\t\t\tI.CODPROD AS ID, I.CODPROD AS CODNO" +
"TA, I.DESCRICAO, CAST(CST.COD_CST_COFINS AS INTEGER) AS CST_INT, \'") + this.ToSqlText(this.VarOrigemVdaPdv)) + "\' AS ORIGEM\t\t\t\r\n\t\tFROM\r\n\t\t\tCDMAPARESUMO MP\t\r\n\t\t\tINNER JOIN" +
" CDECFS E ON (MP.NRECF = E.NUMECF)\r\n\t\t\tINNER JOIN VDAPDV V ON (V.NUMSERIEECF =" +
" E.NUMSERIE AND V.MODELOECF = E.MODELO AND V.CODPDV = MP.PDV AND V.DTMOVTO = MP.DT" +
"MAPA AND E.NUMECF = MP.NRECF)\r\n\t\t\tINNER JOIN VDAPDVITEM I ON (V.IDVDAPDV = I.I" +
"DVDAPDV)\r\n\t\t\tINNER JOIN FIS_CST_COFINS CST ON (I.CSTCOFINS = CST.ID_FIS_CST_COFI" +
"NS)\r\n\t\tWHERE\r\n\t\t\tDTMAPA BETWEEN \'") + this.ToSqlText(this.DtInicial)) + "\' AND \'") + this.ToSqlText(this.DtFinal)) + "\' AND\r\n\t\t\tV.CODMOVIMENTO = 100 AND V.TIPO = 1 AND V.MODELO_DOC = \'2D\' AN" +
"D\r\n\t\t\tV.CANCELADO = \'N\' AND I.CANCELADO = \'N\'\r\n\t\tGROUP BY \r\n\t\t\tI.CODPROD, I.DESCR" +
"ICAO, CST.COD_CST_COFINS, I.CODCFOP, I.CSTPIS, I.PERCPIS, I.CSTCOFINS, I.PERCCOF" +
"INS\r\n\t\tUNION ALL\r\n\t\t-- VDAPDVITEM MODELO 2D\r\n\t\tSELECT\r\n\t\t\tI.CODPROD, I.DESCRICAO," +
"\r\n\t\t\tCST.COD_CST_COFINS AS CST, I.CODCFOP AS CFOP,\r\n\t\t\tI.PERCPIS, SUM(I.BASEPIS" +
") AS BASEPIS, SUM(I.VLRPIS) AS VALORPIS,\r\n\t\t\tI.PERCCOFINS, SUM(I.BASECOFINS) AS " +
"BASECOFINS, SUM(I.VLRCOFINS) AS VALORCOFINS,\r\n\t\t\tSUM(I.TOTALITEMLIQ) AS TOTAL,\r\n" +
"\t\t\t\'RECEITAS\' AS TIPO_OPERACAO,\r\n\t\t\tI.CODPROD AS ID, I.CODPROD AS CODNOTA, I.DES" +
"CRICAO, CAST(CST.COD_CST_COFINS AS INTEGER) AS CST_INT, \'") + this.ToSqlText(this.VarOrigemVdaPdv)) + "\' AS ORIGEM\t\t\t\r\n\t\tFROM\r\n\t\t\tVDAPDV V\r\n\t\t\tINNE" +
"R JOIN VDAPDVITEM I ON (V.IDVDAPDV = I.IDVDAPDV)\r\n\t\t\tINNER JOIN FIS_CST_COFINS CS" +
"T ON (I.CSTCOFINS = CST.ID_FIS_CST_COFINS)\r\n\t\tWHERE\r\n\t\t\tV.DTMOVTO BETWEEN \'") + this.ToSqlText(this.DtInicial)) + "\' AND \'") + this.ToSqlText(this.DtFinal)) + "\' AND\r\n\t\t\tV.CODMOVIMENTO = 100 AND V.TIPO = 1 AND V.MODELO_DOC = \'59\' AND" +
"\r\n\t\t\tV.CANCELADO = \'N\' AND I.CANCELADO = \'N\'\r\n\t\tGROUP BY \r\n\t\t\tI.CODPROD, I.DESCRICAO," +
" CST.COD_CST_COFINS, I.CODCFOP, I.CSTPIS, I.PERCPIS, I.CSTCOFINS, I.PERCCOFINS\r\n" +
"\t) TOTAL\t\r\nWHERE\r\n\tTOTAL.CODPROD > -1 ") + this.ToString(this.filtroSQL)) + "\r\nGROUP BY\r\n\t TOTAL.ORIGEM, TOTAL.TIPO_OPERACAO, TOTAL.CFOP, TOTAL.CST, TOTAL.CST_" +
"INT, TOTAL.PERCPIS, TOTAL.PERCCOFINS, TOTAL.CODPROD, TOTAL.DESCRICAO, TOTAL.ID, TO" +
"TAL.CODNOTA, TOTAL.FANTASIA\r\nUNION ALL\r\nSELECT\r\n\tTOTAL.CODPROD, TOTAL.DESCRICAO,\r\n\t" +
"TOTAL.CST, TOTAL.CFOP,\r\n\tTOTAL.PERCPIS, SUM(BASEPIS) AS BASEPIS, SUM(VALORPIS) " +
"AS VALORPIS,\t\r\n\tTOTAL.PERCCOFINS, SUM(BASECOFINS) AS BASECOFINS,SUM(VALORCOFINS" +
") AS VALORCOFINS, \r\n\tSUM(TOTAL) AS TOTAL_ITEM,\t\r\n\tTOTAL.TIPO_OPERACAO,\r\n\tTOTAL.I" +
"D, TOTAL.CODNOTA, TOTAL.FANTASIA, TOTAL.CST_INT, TOTAL.ORIGEM\r\n\tFROM\r\n\t(\r\n\t\t-- NFF" +
"ATITEM\r\n\t\tSELECT\r\n\t\t\tI.CODPROD, I.DESCRICAO,\r\n\t\t\tCST.COD_CST_COFINS AS CST, I.CODC" +
"FOP AS CFOP,\t\r\n\t\t\tCASE CST.COD_CST_COFINS WHEN \'99\' THEN (I.PERCPIS) ELSE (CASE WHEN C" +
"ST.TIPOOPERACAO = \'C\' THEN I.PERCPIS ELSE 0 END) END AS PERCPIS,\r\n\t\t\tCASE CST.COD_" +
"CST_COFINS WHEN \'99\' THEN (SUM(CASE WHEN I.PERCPIS > 0 THEN I.BASEPIS ELSE 0 END))" +
" ELSE ((CASE WHEN CST.TIPOOPERACAO = \'C\' THEN (CASE WHEN CST.COD_CST_COFINS IN (\'4" +
"9\',\'70\',\'73\') THEN (SUM(CASE WHEN I.PERCPIS > 0 THEN I.BASEPIS ELSE 0 END)) ELSE " +
"SUM(I.BASEPIS) END) ELSE 0 END)) END AS BASEPIS,\r\n\t\t\tCASE CST.COD_CST_COFINS WHEN" +
" \'99\' THEN (SUM(CASE WHEN I.PERCPIS > 0 THEN I.VLRPIS ELSE 0 END)) ELSE ((CASE WH" +
"EN CST.TIPOOPERACAO = \'C\' THEN (CASE WHEN CST.COD_CST_COFINS IN (\'49\',\'70\',\'73\') THE" +
"N (SUM(CASE WHEN I.PERCPIS > 0 THEN I.VLRPIS ELSE 0 END)) ELSE SUM(I.VLRPIS) END)" +
" ELSE 0 END)) END AS VALORPIS,\t\t\t\t\t\r\n\t\t\tCASE CST.COD_CST_COFINS WHEN \'99\' THEN " +
"(I.PERCCOFINS) ELSE (CASE WHEN CST.TIPOOPERACAO = \'C\' THEN I.PERCCOFINS ELSE 0 EN" +
"D) END AS PERCCOFINS,\r\n\t\t\tCASE CST.COD_CST_COFINS WHEN \'99\' THEN (SUM(CASE WHEN I" +
".PERCCOFINS > 0 THEN I.BASECOFINS ELSE 0 END)) ELSE ((CASE WHEN CST.TIPOOPERACAO " +
"= \'C\' THEN (CASE WHEN CST.COD_CST_COFINS IN (\'49\',\'70\',\'73\') THEN (SUM(CASE WHEN I" +
".PERCCOFINS > 0 THEN I.BASECOFINS ELSE 0 END)) ELSE SUM(I.BASECOFINS) END) ELSE " +
"0 END)) END AS BASECOFINS,\r\n\t\t\tCASE CST.COD_CST_COFINS WHEN \'99\' THEN (SUM(CASE WH" +
"EN I.PERCCOFINS > 0 THEN I.VLRCOFINS ELSE 0 END)) ELSE ((CASE WHEN CST.TIPOOPERA" +
"CAO = \'C\' THEN (CASE WHEN CST.COD_CST_COFINS IN (\'49\',\'70\',\'73\') THEN (SUM(CASE WHE" +
"N I.PERCCOFINS > 0 THEN I.VLRCOFINS ELSE 0 END)) ELSE SUM(I.VLRCOFINS) END) ELSE" +
" 0 END)) END AS VALORCOFINS,\r\n\t\t\tSUM(ISNULL(I.VLRTOTAL,0) - ISNULL(I.VLRDESCUNIT,0)" +
" + ISNULL(I.VLRACRESUNIT,0)) AS TOTAL,\r\n\t\t\t\'CRÉDITOS\' AS TIPO_OPERACAO,\r\n\t\t\tC.ID" +
"NFFAT AS ID, C.CODNOTA, CL.FANTASIA, CAST(CST.COD_CST_COFINS AS INTEGER) AS CST_" +
"INT, \'") + this.ToSqlText(this.VarOrigemNFFat)) + "\' AS ORIGEM\r\n\t\tFROM\r\n\t\t\tNFFATITEM I\r\n\t\t\tINNER JOIN NFFAT C ON" +
" (I.IDNFFAT = C.IDNFFAT)\r\n\t\t\tINNER JOIN CDCFOP CF ON (I.CODCFOP = CF.CODCFOP)\r\n" +
"\t\t\tINNER JOIN FIS_CST_COFINS CST ON (I.CSTCOFINS = CST.ID_FIS_CST_COFINS)\r\n\t\t\tLE" +
"FT JOIN CDCLIENTES CL ON C.CODCLI = CL.CODCLI\t\t\t\r\n\t\tWHERE\r\n\t\t\tC.DTEMISSAO BETWE" +
"EN \'") + this.ToSqlText(this.DtInicial)) + "\' AND \'") + this.ToSqlText(this.DtFinal)) + "\'  AND\r\n\t\t\tC.STATUS != \'CA\' AND C.CODSTATUSNFE != 8 AND\r\n" +
"\t\t\tCF.TIPOOPERACAO = \'C\'\r\n\t\tGROUP BY\r\n\t\t\tI.CODPROD, I.DESCRICAO, CST.COD_CST_" +
"COFINS, I.CODCFOP, I.CSTPIS, I.PERCPIS, I.CSTCOFINS, I.PERCCOFINS, C.IDNFFAT, C.C" +
"ODNOTA, CL.FANTASIA, CF.TIPOOPERACAO, CST.TIPOOPERACAO\r\n\t\tUNION ALL\r\n\t\t-- NFENTRADAITEM" +
"\r\n\t\tSELECT\r\n\t\t\tI.CODPROD,  I.DESCRNF AS DESCRICAO,\r\n\t\t\tCST.COD_CST_COFINS AS CST," +
" I.CFOP_ENTRADA AS CFOP,\r\n\t\t\tCASE CST.COD_CST_COFINS WHEN \'99\' THEN (I.PERCPISCRED) " +
"ELSE (CASE WHEN CST.TIPOOPERACAO = \'C\' THEN I.PERCPISCRED ELSE 0 END) END AS PERCP" +
"ISCRED,\r\n\t\t\tCASE CST.COD_CST_COFINS WHEN \'99\' THEN (SUM(CASE WHEN I.PERCPISCRED > 0" +
" THEN I.BASEPISCRED ELSE 0 END)) ELSE ((CASE WHEN CST.TIPOOPERACAO = \'C\' THEN (CASE" +
" WHEN CST.COD_CST_COFINS  IN (\'49\',\'70\',\'73\') THEN (SUM(CASE WHEN I.PERCPISCRED > 0" +
" THEN I.BASEPISCRED ELSE 0 END)) ELSE SUM(I.BASEPISCRED) END) ELSE 0 END)) END AS" +
" BASEPIS,\r\n\t\t\tCASE CST.COD_CST_COFINS WHEN \'99\' THEN (SUM(CASE WHEN I.PERCPISCRED >" +
" 0 THEN I.VLRPISCRED ELSE 0 END)) ELSE ((CASE WHEN CST.TIPOOPERACAO = \'C\' THEN (CA" +
"SE WHEN CST.COD_CST_COFINS  IN (\'49\',\'70\',\'73\') THEN (SUM(CASE WHEN I.PERCPISCRED > " +
"0 THEN I.VLRPISCRED ELSE 0 END)) ELSE SUM(I.VLRPISCRED) END) ELSE 0 END)) END AS V" +
"ALORPIS,\t\t\t\t\t\r\n\t\t\tCASE CST.COD_CST_COFINS WHEN \'99\' THEN (I.PERCCOFINSCRED) ELSE" +
" (CASE WHEN CST.TIPOOPERACAO = \'C\' THEN I.PERCCOFINSCRED ELSE 0 END) END AS PERCC" +
"OFINSCRED,\r\n\t\t\tCASE CST.COD_CST_COFINS WHEN \'99\' THEN (SUM(CASE WHEN I.PERCCOFINSC" +
"RED > 0 THEN I.BASECOFINSCRED ELSE 0 END)) ELSE ((CASE WHEN CST.TIPOOPERACAO = \'C" +
"\' THEN (CASE WHEN CST.COD_CST_COFINS  IN (\'49\',\'70\',\'73\') THEN (SUM(CASE WHEN I.PERCCO" +
"FINSCRED > 0 THEN I.BASECOFINSCRED ELSE 0 END)) ELSE SUM(I.BASECOFINSCRED) END) E" +
"LSE 0 END)) END AS BASECOFINS,\r\n\t\t\tCASE CST.COD_CST_COFINS WHEN \'99\' THEN (SUM(CASE " +
"WHEN I.PERCCOFINSCRED > 0 THEN I.VLRCOFINSCRED ELSE 0 END)) ELSE ((CASE WHEN CST.T" +
"IPOOPERACAO = \'C\' THEN (CASE WHEN CST.COD_CST_COFINS  IN (\'49\',\'70\',\'73\') THEN (SUM(C" +
"ASE WHEN I.PERCCOFINSCRED > 0 THEN I.VLRCOFINSCRED ELSE 0 END)) ELSE SUM(I.VLRCOF" +
"INSCRED) END) ELSE 0 END)) END AS VALORCOFINS,\r\n\t\t\tSUM(I.VLRTOTAL) AS TOTAL,\r\n\t\t" +
"\t\'CRÉDITOS\' AS TIPO_OPERACAO,\r\n\t\t\tC.IDENF, C.CODNOTA, F.FANTASIA, CAST (CST.COD_C" +
"ST_COFINS AS INTEGER) AS CST_INT, \'") + this.ToSqlText(this.VarOrigemNFEntrada)) + "\' AS ORIGEM\r\n\t\tFROM\r\n\t\t\tNFENTRADAITEM I\r\n\t\t\tINNER JOIN NFENTRADA C O" +
"N (I.IDENF = C.IDENF)\r\n\t\t\tINNER JOIN CDCFOP CF ON (I.CFOP_ENTRADA = CF.CODCFOP)\r\n" +
"\t\t\tINNER JOIN FIS_CST_COFINS CST ON (I.CSTCOFINS = CST.ID_FIS_CST_COFINS)\r\n\t\t\tLE" +
"FT JOIN CDFORNECEDOR F ON (C.CODFORN = F.CODFORN)\t\t\r\n\t\tWHERE\r\n\t\t\tC.DTENTRADA BET" +
"WEEN \'") + this.ToSqlText(this.DtInicial)) + "\' AND \'") + this.ToSqlText(this.DtFinal)) + "\'  AND\r\n\t\t\tC.STATUS_NF != \'CA\' AND\r\n\t\t\tCF.TIPOOPERACAO = \'C\'" +
"\r\n\t\tGROUP BY\r\n\t\t\tI.CODPROD, I.DESCRNF, CST.COD_CST_COFINS, I.CFOP_ENTRADA, I.CS" +
"TPIS, I.PERCPISCRED, I.CSTCOFINS, I.PERCCOFINSCRED, C.IDENF, C.CODNOTA, F.FANTASI" +
"A, CST.TIPOOPERACAO\r\n\t) TOTAL\t\r\nWHERE\r\n\tTOTAL.CODPROD > -1 ") + this.ToString(this.filtroSQL)) + "\r\nGROUP BY\r\n\t TOTAL.ORIGEM, TOTAL.TIPO_OPERACAO, TOTAL.CFOP, TOTAL.CST, TOTAL.CST_INT" +
", TOTAL.PERCPIS, TOTAL.PERCCOFINS, TOTAL.CODPROD, TOTAL.DESCRICAO, TOTAL.ID, TOTAL" +
".CODNOTA, TOTAL.FANTASIA")))))))))))))))));
        }
        
        /// <summary>
        /// Typed view of the Empresa source. Each property reads one column of the current row, so
        /// values change as the report moves through rows.
        /// </summary>
        public class EmpresaDataSource : Stimulsoft.Report.Dictionary.StiSqlSource
        {
            
            /// <summary>
            /// Passes an empty command to the base class; the text is filled in by
            /// GetEmpresa_SqlCommand before the source is queried.
            /// </summary>
            public EmpresaDataSource() : 
                    base("DBBeldelinConnection", "Empresa", "Empresa", "", false, false, 600)
            {
            }
            
            /// <summary>
            /// Each getter looks the column up by name, so a renamed column in the SELECT would
            /// break this lookup.
            /// </summary>
            public virtual string CODLOJA
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["CODLOJA"], typeof(string), true)));
                }
            }
            
            public virtual string RAZAOSOCIAL
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["RAZAOSOCIAL"], typeof(string), true)));
                }
            }
            
            public virtual string CNPJ
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["CNPJ"], typeof(string), true)));
                }
            }
            
            public virtual string FANTASIA
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["FANTASIA"], typeof(string), true)));
                }
            }
        }
        
        /// <summary>
        /// Typed view of the rows returned by the Operacoes query. Column meanings depend on which
        /// union branch produced the row: invoice, entry-note and PDV rows fill ID, CODNOTA and
        /// FANTASIA differently.
        /// </summary>
        public class OperacoesDataSource : Stimulsoft.Report.Dictionary.StiSqlSource
        {
            
            /// <summary>
            /// The command text starts empty and is set by GetOperacoes_SqlCommand, which must run
            /// before the source is opened.
            /// </summary>
            public OperacoesDataSource() : 
                    base("DBBeldelinConnection", "Operacoes", "Operacoes", "", false, false, 600)
            {
            }
            
            /// <summary>
            /// Product code. Every row satisfies CODPROD &gt; -1, because both outer SELECTs keep
            /// that condition ahead of filtroSQL.
            /// </summary>
            public virtual int CODPROD
            {
                get
                {
                    return ((int)(StiReport.ChangeType(this["CODPROD"], typeof(int), true)));
                }
            }
            
            public virtual string DESCRICAO
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["DESCRICAO"], typeof(string), true)));
                }
            }
            
            public virtual string CST
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["CST"], typeof(string), true)));
                }
            }
            
            public virtual string DESC_CST
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["DESC_CST"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// Read as int, while the query takes it from I.CODCFOP or I.CFOP_ENTRADA depending on
            /// the branch.
            /// </summary>
            public virtual int CFOP
            {
                get
                {
                    return ((int)(StiReport.ChangeType(this["CFOP"], typeof(int), true)));
                }
            }
            
            /// <summary>
            /// For entry-note rows this holds PERCPISCRED, because the derived table takes its
            /// column names from the first union branch. In credit rows it is zero unless the CST
            /// is 99 or its TIPOOPERACAO is 'C'.
            /// </summary>
            public virtual decimal PERCPIS
            {
                get
                {
                    return ((decimal)(StiReport.ChangeType(this["PERCPIS"], typeof(decimal), true)));
                }
            }
            
            /// <summary>
            /// Sum of the branch bases after the CST rules in the query. It can be zero even for
            /// lines with a base, when the rate is zero under CST 49, 70, 73 or 99.
            /// </summary>
            public virtual decimal BASEPIS
            {
                get
                {
                    return ((decimal)(StiReport.ChangeType(this["BASEPIS"], typeof(decimal), true)));
                }
            }
            
            public virtual decimal VALORPIS
            {
                get
                {
                    return ((decimal)(StiReport.ChangeType(this["VALORPIS"], typeof(decimal), true)));
                }
            }
            
            public virtual decimal PERCCOFINS
            {
                get
                {
                    return ((decimal)(StiReport.ChangeType(this["PERCCOFINS"], typeof(decimal), true)));
                }
            }
            
            public virtual decimal BASECOFINS
            {
                get
                {
                    return ((decimal)(StiReport.ChangeType(this["BASECOFINS"], typeof(decimal), true)));
                }
            }
            
            public virtual decimal VALORCOFINS
            {
                get
                {
                    return ((decimal)(StiReport.ChangeType(this["VALORCOFINS"], typeof(decimal), true)));
                }
            }
            
            /// <summary>
            /// Sum of the TOTAL column. Invoice rows compute it as VLRTOTAL minus VLRDESCUNIT plus
            /// VLRACRESUNIT with nulls taken as 0, for example 100 - 5 + 2 = 97, or 102 when the
            /// discount is null. PDV rows use TOTALITEMLIQ and entry rows use VLRTOTAL.
            /// </summary>
            public virtual decimal TOTAL_ITEM
            {
                get
                {
                    return ((decimal)(StiReport.ChangeType(this["TOTAL_ITEM"], typeof(decimal), true)));
                }
            }
            
            /// <summary>
            /// Holds one of the two literals the query emits, 'RECEITAS' or 'CRÉDITOS', and it is
            /// part of the outer grouping.
            /// </summary>
            public virtual string TIPO_OPERACAO
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["TIPO_OPERACAO"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// NFFAT rows carry IDNFFAT and entry rows carry IDENF. PDV rows repeat CODPROD here,
            /// so PDV sales are not split by sale.
            /// </summary>
            public virtual int ID
            {
                get
                {
                    return ((int)(StiReport.ChangeType(this["ID"], typeof(int), true)));
                }
            }
            
            /// <summary>
            /// For PDV rows this is CODPROD again rather than a note number.
            /// </summary>
            public virtual int CODNOTA
            {
                get
                {
                    return ((int)(StiReport.ChangeType(this["CODNOTA"], typeof(int), true)));
                }
            }
            
            /// <summary>
            /// Customer name for invoices and supplier name for entry notes. Either can be null,
            /// because those tables are LEFT JOINed. PDV rows hold the product description here.
            /// </summary>
            public virtual string FANTASIA
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["FANTASIA"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// Integer cast of the COFINS CST code, for example '01' becomes 1, so it can be used
            /// where a numeric CST value is needed.
            /// </summary>
            public virtual int CST_INT
            {
                get
                {
                    return ((int)(StiReport.ChangeType(this["CST_INT"], typeof(int), true)));
                }
            }
            
            /// <summary>
            /// One of the three origin labels passed in through ToSqlText, marking which source
            /// table produced the row.
            /// </summary>
            public virtual string ORIGEM
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["ORIGEM"], typeof(string), true)));
                }
            }
        }
    }
}
