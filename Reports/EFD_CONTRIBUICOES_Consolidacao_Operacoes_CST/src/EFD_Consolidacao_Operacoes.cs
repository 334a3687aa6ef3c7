/*
 * Builds and types the data behind a report that totals PIS and COFINS operations per CST for a
 * date range. GetOperações_SqlCommand reads the report variables DtInicial, DtFinal,
 * VarOrigemNFFat, VarOrigemVdaPdv and VarOrigemNFEntrada. It passes each one through ToSqlText and
 * splices the results into one SQL Server command, which it assigns to the Operações source. That
 * query merges output-invoice items, point-of-sale items of document models '2D' and '59', and
 * entry-invoice items. It returns one row per CST, operation type, origin and CST description,
 * ordered by the CST as an integer. EmpresaDataSource and OperaçõesDataSource are typed views over
 * StiSqlSource rows, converting named columns with StiReport.ChangeType.
 */
namespace Reports
{
    using System;
    using System.Collections.Generic;
    using System.Drawing.Printing;
    using System.Net.Mail;
    using Stimulsoft.Base;
    using Stimulsoft.Base.Drawing;
    using Stimulsoft.Base.Localization;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Blocks;
    using Stimulsoft.Report.Blocks.Design;
    using Stimulsoft.Report.Chart;
    using Stimulsoft.Report.Components;
    using Stimulsoft.Report.Components.Design;
    using Stimulsoft.Report.Dialogs;
    using Stimulsoft.Report.Export;
    using Stimulsoft.Report.Print;
    
    public partial class EFD_Contribuições___Consolidação_das_Operações_por_CST : Stimulsoft.Report.StiReport
    {
        /// <summary>
        /// Turns any value into text that can sit between single quotes in the generated SQL. It
        /// does this by doubling each single quote, so D'AGUA becomes D''AGUA and the literal is
        /// not closed early.
        /// </summary>
        private string ToSqlText(object value)
        {
            // Uses the report's own ToString(object) overload, so the text format of dates and
            // other values is whatever that overload produces. For DtInicial and DtFinal, that
            // format decides whether SQL Server can convert the literal to DATETIME.
            string text = this.ToString(value);
            // A null result is returned unchanged instead of calling Replace on it. In the C#
            // concatenation that follows, null counts as an empty string, so the SQL receives ''.
            return text == null ? text : text.Replace("'", "''");
        }
        
        public void GetOperações_SqlCommand(object sender, System.EventArgs e)
        {
            // The command is assigned to the report's Operações source instance, so later reads of
            // that source run this text.
            OperaçõesDataSource dataSource = this.Operações;
            // Item tax is ROUND(base * rate / 100, 2), summed: a base of 1000.00 at 1.65 gives
            // 16.50. PDV rows round once after summing the group's base. In the first branch, CSTs
            // '49','70','73','99' count only items with a positive rate, and '99' is labelled
            // 'AQUISIÇÕES / CUSTOS / DESPESAS'. In the credit branch, CSTs other than '99' whose
            // TIPOOPERACAO is not 'C' get zero rate, base and value. The outer query reports zero
            // bases and values for CST numbers 4 and 71.
            dataSource.SqlCommand = "DECLARE @DTINICIAL DATETIME, @DTFINAL DATETIME\r\nSET @DTINICIAL = '" +
                        this.ToSqlText(this.DtInicial) +
                        "'\r\nSET @DTFINAL = '" +
                        this.ToSqlText(this.DtFinal) +
                        "'\r\n\r\nSELECT\t\t\r\n" +
                        "\tCST,\r\n" +
                        "\tSUM(TOTAL_ITEM) AS TOTAL_ITEM,\t\r\n" +
                        "\tCAST(CASE WHEN CST_INT IN (4,71) THEN 0 ELSE SUM(BASEPIS) END AS DECIMAL(15,2)) AS BASEPIS,\r\n" +
                        "\tCAST(CASE WHEN CST_INT IN (4,71) THEN 0 ELSE SUM(BASECOFINS) END AS DECIMAL(15,2)) AS BASECOFINS,\r\n" +
                        "\tCAST(CASE WHEN CST_INT IN (4,71) THEN 0 ELSE SUM(VALORPIS) END AS DECIMAL(15,2)) AS VALORPIS,\t\t\r\n" +
                        "\tCAST(CASE WHEN CST_INT IN (4,71) THEN 0 ELSE SUM(VALORCOFINS) END AS DECIMAL(15,2)) AS VALORCOFINS, \t\t\r\n" +
                        "\tTIPO_OPERACAO,\r\n" +
                        "\tCST_INT, ORIGEM, DESC_CST\r\n" +
                        "\tFROM\r\n" +
                        "(\r\n" +
                        "\tSELECT\r\n" +
                        "\t\tTOTAL.CODPROD, TOTAL.DESCRICAO,\r\n" +
                        "\t\tTOTAL.CST, TOTAL.CFOP,\r\n" +
                        "\t\tTOTAL.PERCPIS, SUM(BASEPIS) AS BASEPIS, SUM(VALORPIS) AS VALORPIS,\t\r\n" +
                        "\t\tTOTAL.PERCCOFINS, SUM(BASECOFINS) AS BASECOFINS,SUM(VALORCOFINS) AS VALORCOFINS, \r\n" +
                        "\t\tSUM(TOTAL) AS TOTAL_ITEM,\t\r\n" +
                        "\t\tTOTAL.TIPO_OPERACAO,\r\n" +
                        "\t\tTOTAL.ID, TOTAL.CODNOTA, TOTAL.FANTASIA, TOTAL.CST_INT, TOTAL.ORIGEM, TOTAL.DESC_CST\r\n" +
                        "\tFROM\r\n" +
                        "\t(\r\n" +
                        "\t\t-- NFFATITEM\r\n" +
                        "\t\t-- CONFORME ESCRITURAÇÃO DOS ITENS NO REGISTRO C170\r\n" +
                        "\t\tSELECT\t\t\t\r\n" +
                        "\t\t\tI.CODPROD,  I.DESCRICAO,\r\n" +
                        "\t\t\tCST.COD_CST_COFINS AS CST, I.CODCFOP AS CFOP,\r\n" +
                        "\t\t\tI.PERCPIS,\r\n" +
                        "\t\t\tCASE WHEN CST.COD_CST_COFINS IN ('49','70','73','99') THEN (SUM(CASE WHEN I.PERCPIS > 0 THEN I.BASEPIS ELSE 0 END)) ELSE SUM(I.BASEPIS) END AS BASEPIS,\r\n" +
                        "\t\t\t-- VALOR DE PIS = BASE * ALÍQUOTA ARREDONDADO PARA 2 CASAS DECIMAIS\r\n" +
                        "\t\t\tCASE WHEN CST.COD_CST_COFINS IN ('49','70','73','99') THEN (SUM(CASE WHEN I.PERCPIS > 0 THEN ROUND(I.BASEPIS * I.PERCPIS / 100,2) ELSE 0 END)) ELSE SUM(ROUND(I.BASEPIS * I.PERCPIS / 100,2)) END AS VALORPIS,\t\t\t\t\t\r\n" +
                        "\t\t\tI.PERCCOFINS,\r\n" +
                        "\t\t\tCASE WHEN CST.COD_CST_COFINS IN ('49','70','73','99') THEN (SUM(CASE WHEN I.PERCCOFINS > 0 THEN I.BASECOFINS ELSE 0 END)) ELSE SUM(I.BASECOFINS) END AS BASECOFINS,\r\n" +
                        "\t\t\t-- VALOR DE COFINS = BASE * ALÍQUOTA ARREDONDADO PARA 2 CASAS DECIMAIS\r\n" +
                        "\t\t\tCASE WHEN CST.COD_CST_COFINS IN ('49','70','73','99') THEN (SUM(CASE WHEN I.PERCCOFINS > 0 THEN ROUND(I.BASECOFINS * I.PERCCOFINS / 100,2) ELSE 0 END)) ELSE SUM(ROUND(I.BASECOFINS * I.PERCCOFINS / 100,2)) END AS VALORCOFINS,\r\n" +
                        "\t\t\tSUM(ISNULL(I.VLRTOTAL,0)) AS TOTAL,\r\n" +
                        "\t\t\tCASE CST.COD_CST_COFINS WHEN '99' THEN 'AQUISIÇÕES / CUSTOS / DESPESAS' ELSE 'RECEITAS' END AS TIPO_OPERACAO,\r\n" +
                        "\t\t\tC.IDNFFAT AS ID, C.CODNOTA, CL.FANTASIA, CAST(CST.COD_CST_COFINS AS INTEGER) AS CST_INT, '" +
                        this.ToSqlText(this.VarOrigemNFFat) +
                        "' AS ORIGEM,\r\n" +
                        "\t\t\tCST.DESCRICAO AS DESC_CST\r\n" +
                        "\t\tFROM\r\n" +
                        "\t\t\tNFFATITEM I\r\n" +
                        "\t\t\tINNER JOIN NFFAT C ON (I.IDNFFAT = C.IDNFFAT)\r\n" +
                        "\t\t\tINNER JOIN CDCFOP CF ON (I.CODCFOP = CF.CODCFOP)\t\t\r\n" +
                        "\t\t\tINNER JOIN FIS_CST_COFINS CST ON (I.CSTCOFINS = CST.ID_FIS_CST_COFINS)\t\t\t\r\n" +
                        "\t\t\tLEFT JOIN CDCLIENTES CL ON C.CODCLI = CL.CODCLI\r\n" +
                        "\t\tWHERE\r\n" +
                        "\t\t\tC.DTEMISSAO BETWEEN @DTINICIAL AND @DTFINAL AND\r\n" +
                        "\t\t\tC.STATUS != 'CA' AND C.CODSTATUSNFE != 8 AND\r\n" +
                        "\t\t\tCF.TIPOOPERACAO = 'D'\r\n" +
                        "\t\tGROUP BY\r\n" +
                        "\t\t\tI.IDNFFATITEM, I.CODPROD, I.DESCRICAO, CST.COD_CST_COFINS, I.CODCFOP, I.CSTPIS, I.PERCPIS, I.CSTCOFINS, I.PERCCOFINS, C.IDNFFAT, C.CODNOTA, CL.FANTASIA, CF.TIPOOPERACAO, CST.DESCRICAO\r\n" +
                        "\t\tUNION ALL\r\n" +
                        "\t\t-- VDAPDVITEM MODELO 2D\r\n" +
                        "\t\t-- CONFORME ESCRITURAÇÃO DOS ITENS NOS REGISTROS C481 E C485\r\n" +
                        "\t\tSELECT\r\n" +
                        "\t\t\tI.CODPROD, I.DESCRICAO,\r\n" +
                        "\t\t\tCST.COD_CST_COFINS AS CST, I.CODCFOP AS CFOP,\r\n" +
                        "\t\t\tI.PERCPIS, SUM(I.BASEPIS) AS BASEPIS, \r\n" +
                        "\t\t\t-- VALOR DE PIS = BASE * ALÍQUOTA ARREDONDADO PARA 2 CASAS DECIMAIS\r\n" +
                        "\t\t\tROUND(SUM(I.BASEPIS) * I.PERCPIS / 100, 2) AS VALORPIS,\t\t\t\r\n" +
                        "\t\t\tI.PERCCOFINS, SUM(I.BASECOFINS) AS BASECOFINS, \r\n" +
                        "\t\t\t-- VALOR DE COFINS = BASE * ALÍQUOTA ARREDONDADO PARA 2 CASAS DECIMAIS\r\n" +
                        "\t\t\tROUND(SUM(I.BASECOFINS) * I.PERCCOFINS / 100, 2) AS VALORCOFINS,\t\t\t\r\n" +
                        "\t\t\tSUM(I.TOTALITEMLIQ) AS TOTAL,\r\n" +
                        "\t\t\t'RECEITAS' AS TIPO_OPERACAO,\r\n" +
                        "\t\t\tI.CODPROD AS ID, I.CODPROD AS CODNOTA, I.DESCRICAO, CAST(CST.COD_CST_COFINS AS INTEGER) AS CST_INT, '" +
                        this.ToSqlText(this.VarOrigemVdaPdv) +
                        "' AS ORIGEM,\r\n" +
                        "\t\t\tCST.DESCRICAO AS DESC_CST\t\t\t\r\n" +
                        "\t\tFROM\r\n" +
                        "\t\t\tCDMAPARESUMO MP\t\r\n" +
                        "\t\t\tINNER JOIN CDECFS E ON (MP.NRECF = E.NUMECF)\r\n" +
                        "\t\t\tINNER JOIN VDAPDV V ON (V.NUMSERIEECF = E.NUMSERIE AND V.MODELOECF = E.MODELO AND V.CODPDV = MP.PDV AND V.DTMOVTO = MP.DTMAPA AND E.NUMECF = MP.NRECF)\r\n" +
                        "\t\t\tINNER JOIN VDAPDVITEM I ON (V.IDVDAPDV = I.IDVDAPDV)\r\n" +
                        "\t\t\tINNER JOIN FIS_CST_COFINS CST ON (I.CSTCOFINS = CST.ID_FIS_CST_COFINS)\r\n" +
                        "\t\tWHERE\r\n" +
                        "\t\t\tDTMAPA BETWEEN @DTINICIAL AND @DTFINAL AND\r\n" +
                        "\t\t\tV.CODMOVIMENTO = 100 AND V.TIPO = 1 AND\r\n" +
                        "\t\t\tV.CANCELADO = 'N' AND I.CANCELADO = 'N' AND MODELO_DOC = '2D'\r\n" +
                        "\t\tGROUP BY \r\n" +
                        "\t\t\tI.CODPROD, I.DESCRICAO, CST.COD_CST_COFINS, I.CODCFOP, I.CSTPIS, I.PERCPIS, I.CSTCOFINS, I.PERCCOFINS, CST.DESCRICAO\r\n" +
                        "\t\tUNION ALL\r\n" +
                        "\t\t-- VDAPDVITEM MODELO 59\r\n" +
                        "\t\tSELECT\r\n" +
                        "\t\t\tI.CODPROD, I.DESCRICAO,\r\n" +
                        "\t\t\tCST.COD_CST_COFINS AS CST, I.CODCFOP AS CFOP,\r\n" +
                        "\t\t\tI.PERCPIS, SUM(I.BASEPIS) AS BASEPIS, \r\n" +
                        "\t\t\t-- VALOR DE PIS = BASE * ALÍQUOTA ARREDONDADO PARA 2 CASAS DECIMAIS\r\n" +
                        "\t\t\tROUND(SUM(I.BASEPIS) * I.PERCPIS / 100, 2) AS VALORPIS,\t\t\t\r\n" +
                        "\t\t\tI.PERCCOFINS, SUM(I.BASECOFINS) AS BASECOFINS, \r\n" +
                        "\t\t\t-- VALOR DE COFINS = BASE * ALÍQUOTA ARREDONDADO PARA 2 CASAS DECIMAIS\r\n" +
                        "\t\t\tROUND(SUM(I.BASECOFINS) * I.PERCCOFINS / 100, 2) AS VALORCOFINS,\t\t\t\r\n" +
                        "\t\t\tSUM(I.TOTALITEMLIQ) AS TOTAL,\r\n" +
                        "\t\t\t'RECEITAS' AS TIPO_OPERACAO,\r\n" +
                        "\t\t\tI.CODPROD AS ID, I.CODPROD AS CODNOTA, I.DESCRICAO, CAST(CST.COD_CST_COFINS AS INTEGER) AS CST_INT, '" +
                        this.ToSqlText(this.VarOrigemVdaPdv) +
                        "' AS ORIGEM,\r\n" +
                        "\t\t\tCST.DESCRICAO AS DESC_CST\t\t\t\r\n" +
                        "\t\tFROM\t\t\t\r\n" +
                        "\t\t\tVDAPDV V\r\n" +
                        "\t\t\tINNER JOIN VDAPDVITEM I ON (V.IDVDAPDV = I.IDVDAPDV)\r\n" +
                        "\t\t\tINNER JOIN FIS_CST_COFINS CST ON (I.CSTCOFINS = CST.ID_FIS_CST_COFINS)\r\n" +
                        "\t\tWHERE\r\n" +
                        "\t\t\tV.DTEMISSAO BETWEEN @DTINICIAL AND @DTFINAL AND\r\n" +
                        "\t\t\tV.CODMOVIMENTO = 100 AND V.TIPO = 1 AND\r\n" +
                        "\t\t\tV.CANCELADO = 'N' AND I.CANCELADO = 'N' AND MODELO_DOC = '59'\r\n" +
                        "\t\tGROUP BY \r\n" +
                        "\t\t\tI.CODPROD, I.DESCRICAO, CST.COD_CST_COFINS, I.CODCFOP, I.CSTPIS, I.PERCPIS, I.CSTCOFINS, I.PERCCOFINS, CST.DESCRICAO\r\n" +
                        "\t) TOTAL\t\r\n" +
                        "\tWHERE\r\n" +
                        "\t\tTOTAL.CODPROD > -1\r\n" +
                        "\tGROUP BY\r\n" +
                        "\t\tTOTAL.ORIGEM, TOTAL.TIPO_OPERACAO, TOTAL.CFOP, TOTAL.CST, TOTAL.CST_INT, TOTAL.PERCPIS, TOTAL.PERCCOFINS, TOTAL.CODPROD, TOTAL.DESCRICAO, TOTAL.ID, TOTAL.CODNOTA, TOTAL.FANTASIA, TOTAL.DESC_CST\r\n" +
                        "\tUNION ALL\r\n" +
                        "\tSELECT\r\n" +
                        "\t\tTOTAL.CODPROD, TOTAL.DESCRICAO,\r\n" +
                        "\t\tTOTAL.CST, TOTAL.CFOP,\r\n" +
                        "\t\tTOTAL.PERCPIS, SUM(BASEPIS) AS BASEPIS, SUM(VALORPIS) AS VALORPIS,\t\r\n" +
                        "\t\tTOTAL.PERCCOFINS, SUM(BASECOFINS) AS BASECOFINS,SUM(VALORCOFINS) AS VALORCOFINS, \r\n" +
                        "\t\tSUM(TOTAL) AS TOTAL_ITEM,\t\r\n" +
                        "\t\tTOTAL.TIPO_OPERACAO,\r\n" +
                        "\t\tTOTAL.ID, TOTAL.CODNOTA, TOTAL.FANTASIA, TOTAL.CST_INT, TOTAL.ORIGEM, TOTAL.DESC_CST\r\n" +
                        "\tFROM\r\n" +
                        "\t(\r\n" +
                        "\t\t-- NFFATITEM\r\n" +
                        "\t\t-- CONFORME ESCRITURAÇÃO DOS ITENS NO REGISTRO C170\r\n" +
                        "\t\tSELECT\r\n" +
                        "\t\t\tI.CODPROD, I.DESCRICAO,\r\n" +
                        "\t\t\tCST.COD_CST_COFINS AS CST, I.CODCFOP AS CFOP,\t\t\t\r\n" +
                        "\t\t\tCASE CST.COD_CST_COFINS WHEN '99' THEN (I.PERCPIS) ELSE (CASE WHEN CST.TIPOOPERACAO = 'C' THEN I.PERCPIS ELSE 0 END) END AS PERCPIS,\r\n" +
                        "\t\t\tCASE CST.COD_CST_COFINS WHEN '99' THEN (SUM(CASE WHEN I.PERCPIS > 0 THEN I.BASEPIS ELSE 0 END)) ELSE ((CASE WHEN CST.TIPOOPERACAO = 'C' THEN (CASE WHEN CST.COD_CST_COFINS IN ('49','70','73') THEN (SUM(CASE WHEN I.PERCPIS > 0 THEN I.BASEPIS ELSE 0 END)) ELSE SUM(I.BASEPIS) END) ELSE 0 END)) END AS BASEPIS,\r\n" +
                        "\t\t\t-- VALOR DE PIS = BASE * ALÍQUOTA ARREDONDADO PARA 2 CASAS DECIMAIS\r\n" +
                        "\t\t\tCASE CST.COD_CST_COFINS WHEN '99' THEN (SUM(CASE WHEN I.PERCPIS > 0 THEN ROUND(I.BASEPIS * I.PERCPIS / 100,2)  ELSE 0 END)) ELSE ((CASE WHEN CST.TIPOOPERACAO = 'C' THEN (CASE WHEN CST.COD_CST_COFINS IN ('49','70','73') THEN (SUM(CASE WHEN I.PERCPIS > 0 THEN ROUND(I.BASEPIS * I.PERCPIS / 100,2) ELSE 0 END)) ELSE SUM(ROUND(I.BASEPIS * I.PERCPIS / 100,2)) END) ELSE 0 END)) END AS VALORPIS,\t\t\t\t\t\r\n" +
                        "\t\t\tCASE CST.COD_CST_COFINS WHEN '99' THEN (I.PERCCOFINS) ELSE (CASE WHEN CST.TIPOOPERACAO = 'C' THEN I.PERCCOFINS ELSE 0 END) END AS PERCCOFINS,\r\n" +
                        "\t\t\tCASE CST.COD_CST_COFINS WHEN '99' THEN (SUM(CASE WHEN I.PERCCOFINS > 0 THEN I.BASECOFINS ELSE 0 END)) ELSE ((CASE WHEN CST.TIPOOPERACAO = 'C' THEN (CASE WHEN CST.COD_CST_COFINS IN ('49','70','73') THEN (SUM(CASE WHEN I.PERCCOFINS > 0 THEN I.BASECOFINS ELSE 0 END)) ELSE SUM(I.BASECOFINS) END) ELSE 0 END)) END AS BASECOFINS,\r\n" +
                        "\t\t\t-- VALOR DE COFINS = BASE * ALÍQUOTA ARREDONDADO PARA 2 CASAS DECIMAIS\r\n" +
                        "\t\t\tCASE CST.COD_CST_COFINS WHEN '99' THEN (SUM(CASE WHEN I.PERCCOFINS > 0 THEN ROUND(I.BASECOFINS * I.PERCCOFINS / 100,2) ELSE 0 END)) ELSE ((CASE WHEN CST.TIPOOPERACAO = 'C' THEN (CASE WHEN CST.COD_CST_COFINS IN ('49','70','73') THEN (SUM(CASE WHEN I.PERCCOFINS > 0 THEN ROUND(I.BASECOFINS * I.PERCCOFINS / 100,2) ELSE 0 END)) ELSE SUM(ROUND(I.BASECOFINS * I.PERCCOFINS / 100,2)) END) ELSE 0 END)) END AS VALORCOFINS,\r\n" +
                        "\t\t\tSUM(ISNULL(I.VLRTOTAL,0)) AS TOTAL,\r\n" +
                        "\t\t\tCASE CST.COD_CST_COFINS WHEN '99' THEN 'AQUISIÇÕES / CUSTOS / DESPESAS' ELSE 'CRÉDITOS' END AS TIPO_OPERACAO,\r\n" +
                        "\t\t\tC.IDNFFAT AS ID, C.CODNOTA, CL.FANTASIA, CAST(CST.COD_CST_COFINS AS INTEGER) AS CST_INT, '" +
                        this.ToSqlText(this.VarOrigemNFFat) +
                        "' AS ORIGEM,\r\n" +
                        "\t\t\tCST.DESCRICAO AS DESC_CST\r\n" +
                        "\t\tFROM\r\n" +
                        "\t\t\tNFFATITEM I\r\n" +
                        "\t\t\tINNER JOIN NFFAT C ON (I.IDNFFAT = C.IDNFFAT)\r\n" +
                        "\t\t\tINNER JOIN CDCFOP CF ON (I.CODCFOP = CF.CODCFOP)\r\n" +
                        "\t\t\tINNER JOIN FIS_CST_COFINS CST ON (I.CSTCOFINS = CST.ID_FIS_CST_COFINS)\r\n" +
                        "\t\t\tLEFT JOIN CDCLIENTES CL ON C.CODCLI = CL.CODCLI\r\n" +
                        "\t\tWHERE\r\n" +
                        "\t\t\tC.DTEMISSAO BETWEEN @DTINICIAL AND @DTFINAL AND\r\n" +
                        "\t\t\tC.STATUS != 'CA' AND C.CODSTATUSNFE != 8 AND\r\n" +
                        "\t\t\tCF.TIPOOPERACAO = 'C'\r\n" +
                        "\t\tGROUP BY\r\n" +
                        "\t\t\tI.IDNFFATITEM, I.CODPROD, I.DESCRICAO, CST.COD_CST_COFINS, I.CODCFOP, I.CSTPIS, I.PERCPIS, I.CSTCOFINS, I.PERCCOFINS, C.IDNFFAT, C.CODNOTA, CL.FANTASIA, CF.TIPOOPERACAO, CST.TIPOOPERACAO, CST.DESCRICAO\r\n" +
                        "\t\tUNION ALL\r\n" +
                        "\t\t-- NFENTRADAITEM\r\n" +
                        "\t\t-- CONFORME ESCRITURAÇÃO DOS ITENS NO REGISTRO C170\r\n" +
                        "\t\tSELECT\t\t\r\n" +
                        "\t\t\tI.CODPROD, I.DESCRNF AS DESCRICAO,\r\n" +
                        "\t\t\tCST.COD_CST_COFINS AS CST, I.CFOP_ENTRADA AS CFOP,\r\n" +
                        "\t\t\tCASE CST.COD_CST_COFINS WHEN '99' THEN (I.PERCPISCRED) ELSE (CASE WHEN CST.TIPOOPERACAO = 'C' THEN I.PERCPISCRED ELSE 0 END) END AS PERCPISCRED,\r\n" +
                        "\t\t\tCASE CST.COD_CST_COFINS WHEN '99' THEN (SUM(CASE WHEN I.PERCPISCRED > 0 THEN I.BASEPISCRED ELSE 0 END)) ELSE ((CASE WHEN CST.TIPOOPERACAO = 'C' THEN (CASE WHEN CST.COD_CST_COFINS  IN ('49','70','73') THEN (SUM(CASE WHEN I.PERCPISCRED > 0 THEN I.BASEPISCRED ELSE 0 END)) ELSE SUM(I.BASEPISCRED) END) ELSE 0 END)) END AS BASEPIS,\r\n" +
                        "\t\t\t-- VALOR DE PIS = BASE * ALÍQUOTA ARREDONDADO PARA 2 CASAS DECIMAIS\r\n" +
                        "\t\t\tCASE CST.COD_CST_COFINS WHEN '99' THEN (SUM(CASE WHEN I.PERCPISCRED > 0 THEN ROUND(I.BASEPISCRED * I.PERCPISCRED / 100,2) ELSE 0 END)) ELSE ((CASE WHEN CST.TIPOOPERACAO = 'C' THEN (CASE WHEN CST.COD_CST_COFINS  IN ('49','70','73') THEN (SUM(CASE WHEN I.PERCPISCRED > 0 THEN ROUND(I.BASEPISCRED * I.PERCPISCRED / 100,2) ELSE 0 END)) ELSE SUM(ROUND(I.BASEPISCRED * I.PERCPISCRED / 100,2)) END) ELSE 0 END)) END AS VALORPIS,\t\t\t\t\t\r\n" +
                        "\t\t\tCASE CST.COD_CST_COFINS WHEN '99' THEN (I.PERCCOFINSCRED) ELSE (CASE WHEN CST.TIPOOPERACAO = 'C' THEN I.PERCCOFINSCRED ELSE 0 END) END AS PERCCOFINSCRED,\r\n" +
                        "\t\t\tCASE CST.COD_CST_COFINS WHEN '99' THEN (SUM(CASE WHEN I.PERCCOFINSCRED > 0 THEN I.BASECOFINSCRED ELSE 0 END)) ELSE ((CASE WHEN CST.TIPOOPERACAO = 'C' THEN (CASE WHEN CST.COD_CST_COFINS  IN ('49','70','73') THEN (SUM(CASE WHEN I.PERCCOFINSCRED > 0 THEN I.BASECOFINSCRED ELSE 0 END)) ELSE SUM(I.BASECOFINSCRED) END) ELSE 0 END)) END AS BASECOFINS,\r\n" +
                        "\t\t\t-- VALOR DE COFINS = BASE * ALÍQUOTA ARREDONDADO PARA 2 CASAS DECIMAIS\r\n" +
                        "\t\t\tCASE CST.COD_CST_COFINS WHEN '99' THEN (SUM(CASE WHEN I.PERCCOFINSCRED > 0 THEN ROUND(I.BASECOFINSCRED * I.PERCCOFINSCRED / 100,2) ELSE 0 END)) ELSE ((CASE WHEN CST.TIPOOPERACAO = 'C' THEN (CASE WHEN CST.COD_CST_COFINS  IN ('49','70','73') THEN (SUM(CASE WHEN I.PERCCOFINSCRED > 0 THEN ROUND(I.BASECOFINSCRED * I.PERCCOFINSCRED / 100,2) ELSE 0 END)) ELSE SUM(ROUND(I.BASECOFINSCRED * I.PERCCOFINSCRED / 100,2)) END) ELSE 0 END)) END AS VALORCOFINS,\r\n" +
                        "\t\t\tSUM(I.VLRTOTAL) AS TOTAL,\r\n" +
                        "\t\t\tCASE CST.COD_CST_COFINS WHEN '99' THEN 'AQUISIÇÕES / CUSTOS / DESPESAS' ELSE 'CRÉDITOS' END AS TIPO_OPERACAO,\r\n" +
                        "\t\t\t1 AS IDENF, C.CODNOTA, F.FANTASIA, CAST (CST.COD_CST_COFINS AS INTEGER) AS CST_INT, '" +
                        this.ToSqlText(this.VarOrigemNFEntrada) +
                        "' AS ORIGEM,\r\n" +
                        "\t\t\tCST.DESCRICAO AS DESC_CST\r\n" +
                        "\t\tFROM\r\n" +
                        "\t\t\tNFENTRADAITEM I\r\n" +
                        "\t\t\tINNER JOIN NFENTRADA C ON (I.IDENF = C.IDENF)\r\n" +
                        "\t\t\tINNER JOIN CDCFOP CF ON (I.CFOP_ENTRADA = CF.CODCFOP)\r\n" +
                        "\t\t\tINNER JOIN FIS_CST_COFINS CST ON (I.CSTCOFINS = CST.ID_FIS_CST_COFINS)\r\n" +
                        "\t\t\tLEFT JOIN CDFORNECEDOR F ON (C.CODFORN = F.CODFORN)\r\n" +
                        "\t\tWHERE\r\n" +
                        "\t\t\tC.DTENTRADA BETWEEN @DTINICIAL AND @DTFINAL AND\r\n" +
                        "\t\t\tC.STATUS_NF != 'CA' AND\r\n" +
                        "\t\t\tCF.TIPOOPERACAO = 'C' AND C.bloco_efd_pis_cofins != 'D'\r\n" +
                        "\t\tGROUP BY\r\n" +
                        "\t\t\tI.IDENFITENS, I.CODPROD, I.DESCRNF, CST.COD_CST_COFINS, I.CFOP_ENTRADA, I.CSTPIS, I.PERCPISCRED, I.CSTCOFINS, I.PERCCOFINSCRED, C.IDENF, C.CODNOTA, F.FANTASIA, CST.TIPOOPERACAO, CST.DESCRICAO\r\n" +
                        "\t) TOTAL\t\r\n" +
                        "\tWHERE\r\n" +
                        "\t\tTOTAL.CODPROD > -1\r\n" +
                        "\tGROUP BY\r\n" +
                        "\t\tTOTAL.ORIGEM, TOTAL.TIPO_OPERACAO, TOTAL.CFOP, TOTAL.CST, TOTAL.CST_INT, TOTAL.PERCPIS, TOTAL.PERCCOFINS, TOTAL.CODPROD, TOTAL.DESCRICAO, TOTAL.ID, TOTAL.CODNOTA, TOTAL.FANTASIA, TOTAL.DESC_CST\r\n" +
                        ") T\r\n" +
                        "GROUP BY \r\n" +
                        "\tT.CST, T.TIPO_OPERACAO, T.CST_INT, T.ORIGEM, T.DESC_CST\r\n" +
                        "ORDER BY\r\n" +
                        "\tT.CST_INT";
        }
        
        /// <summary>
        /// Company header data for the report, read through the DBBeldelinConnection connection
        /// with a 30 second timeout.
        /// </summary>
        public class EmpresaDataSource : Stimulsoft.Report.Dictionary.StiSqlSource
        {
            
            /// <summary>
            /// Builds the source from the connection name, the name and alias "Empresa", an empty
            /// command text, two flags and the timeout. This class never assigns a command itself,
            /// and its four properties only read columns from whatever rows the source holds.
            /// </summary>
            public EmpresaDataSource() : 
                    base("DBBeldelinConnection", "Empresa", "Empresa", "", true, false, 30)
            {
            }
            
            /// <summary>
            /// Reads CODLOJA from the current row and converts it to string with
            /// StiReport.ChangeType. The indexer key must match the column name the Empresa query
            /// returns, or the lookup fails at run time.
            /// </summary>
            public virtual string CODLOJA
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["CODLOJA"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// Same conversion as CODLOJA, for the company's FANTASIA column.
            /// </summary>
            public virtual string FANTASIA
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["FANTASIA"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// Same conversion, for RAZAOSOCIAL.
            /// </summary>
            public virtual string RAZAOSOCIAL
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["RAZAOSOCIAL"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// Same conversion, for CNPJ. The value is read as text, so any formatting stored in
            /// the column is kept as is.
            /// </summary>
            public virtual string CNPJ
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["CNPJ"], typeof(string), true)));
                }
            }
        }
        
        public partial class OperaçõesDataSource : Stimulsoft.Report.Dictionary.StiSqlSource
        {
            
            /// <summary>
            /// Same base call as Empresa, but with an empty command text that
            /// GetOperações_SqlCommand replaces. The timeout is 6000 seconds, which is 100 minutes,
            /// against Empresa's 30.
            /// </summary>
            public OperaçõesDataSource() : 
                    base("DBBeldelinConnection", "Operações", "Operações", "", false, false, 6000)
            {
            }
            
            /// <summary>
            /// Converts CODPROD to int through ChangeType. In the inner selects, CODPROD comes from
            /// the item table of each source, and only rows with CODPROD above -1 pass the
            /// middle-level filter.
            /// </summary>
            public virtual int CODPROD
            {
                get
                {
                    return ((int)(StiReport.ChangeType(this["CODPROD"], typeof(int), true)));
                }
            }
            
            /// <summary>
            /// Item description text. Output-invoice and PDV items supply I.DESCRICAO, and
            /// entry-invoice items supply I.DESCRNF under the same name.
            /// </summary>
            public virtual string DESCRICAO
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["DESCRICAO"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// The COFINS CST code as text from FIS_CST_COFINS.COD_CST_COFINS. The query also casts
            /// it to integer as CST_INT, which drives both the ORDER BY and the 4 and 71 zeroing
            /// rule.
            /// </summary>
            public virtual string CST
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["CST"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// Converted to int. It holds I.CODCFOP for output and PDV items and I.CFOP_ENTRADA for
            /// entry items, each of which is also joined to CDCFOP to read TIPOOPERACAO.
            /// </summary>
            public virtual int CFOP
            {
                get
                {
                    return ((int)(StiReport.ChangeType(this["CFOP"], typeof(int), true)));
                }
            }
            
            /// <summary>
            /// PIS rate as decimal. In the credit branch, the inner select forces it to 0 unless
            /// the CST is '99' or its TIPOOPERACAO is 'C'. Rows with a zero rate therefore also
            /// carry a zero base and value.
            /// </summary>
            public virtual decimal PERCPIS
            {
                get
                {
                    return ((decimal)(StiReport.ChangeType(this["PERCPIS"], typeof(decimal), true)));
                }
            }
            
            /// <summary>
            /// PIS base, cast to DECIMAL(15,2) by the outer query after summing. It is always 0 for
            /// CST numbers 4 and 71, even when the items had a base.
            /// </summary>
            public virtual decimal BASEPIS
            {
                get
                {
                    return ((decimal)(StiReport.ChangeType(this["BASEPIS"], typeof(decimal), true)));
                }
            }
            
            /// <summary>
            /// Sum of the per-item rounded PIS values, not the rounded sum of bases, except for PDV
            /// rows. For example, items worth 16.50 and 0.83 give 17.33. The result is cast to
            /// DECIMAL(15,2) and is 0 for CST numbers 4 and 71.
            /// </summary>
            public virtual decimal VALORPIS
            {
                get
                {
                    return ((decimal)(StiReport.ChangeType(this["VALORPIS"], typeof(decimal), true)));
                }
            }
            
            /// <summary>
            /// COFINS rate, under the same zero-forcing rule as PERCPIS. Entry items take it from
            /// I.PERCCOFINSCRED.
            /// </summary>
            public virtual decimal PERCCOFINS
            {
                get
                {
                    return ((decimal)(StiReport.ChangeType(this["PERCCOFINS"], typeof(decimal), true)));
                }
            }
            
            /// <summary>
            /// COFINS base, summed the same way as BASEPIS. Entry items contribute
            /// I.BASECOFINSCRED, and CST numbers 4 and 71 report 0.
            /// </summary>
            public virtual decimal BASECOFINS
            {
                get
                {
                    return ((decimal)(StiReport.ChangeType(this["BASECOFINS"], typeof(decimal), true)));
                }
            }
            
            /// <summary>
            /// COFINS value: base 1000.00 at 7.60 gives ROUND(76.000, 2) = 76.00 per item before
            /// summing. It is cast to DECIMAL(15,2) and zeroed for CST numbers 4 and 71.
            /// </summary>
            public virtual decimal VALORCOFINS
            {
                get
                {
                    return ((decimal)(StiReport.ChangeType(this["VALORCOFINS"], typeof(decimal), true)));
                }
            }
            
            /// <summary>
            /// Sum of item totals, using ISNULL(VLRTOTAL, 0) on output invoices, VLRTOTAL on entry
            /// invoices and TOTALITEMLIQ on PDV items. Unlike the tax columns, it is not zeroed for
            /// CST numbers 4 and 71.
            /// </summary>
            public virtual decimal TOTAL_ITEM
            {
                get
                {
                    return ((decimal)(StiReport.ChangeType(this["TOTAL_ITEM"], typeof(decimal), true)));
                }
            }
            
            /// <summary>
            /// One of three labels set in the inner selects: 'AQUISIÇÕES / CUSTOS / DESPESAS' for
            /// CST '99', 'RECEITAS' for the other sale rows, and 'CRÉDITOS' for the other
            /// credit-branch rows. It is part of the outer grouping, so one CST can appear on two
            /// rows.
            /// </summary>
            public virtual string TIPO_OPERACAO
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["TIPO_OPERACAO"], typeof(string), true)));
                }
            }
            
            /// <summary>
            /// In the inner selects, this position holds C.IDNFFAT for output invoices, I.CODPROD
            /// for PDV items, and the constant 1 for entry invoices. The union takes the first
            /// select's column name, so the entry select's 1 AS IDENF arrives as ID.
            /// </summary>
            public virtual int ID
            {
                get
                {
                    return ((int)(StiReport.ChangeType(this["ID"], typeof(int), true)));
                }
            }
            
            /// <summary>
            /// Holds the invoice number for both kinds of invoice, but the product code for PDV
            /// rows. Values from different sources are therefore not comparable.
            /// </summary>
            public virtual int CODNOTA
            {
                get
                {
                    return ((int)(StiReport.ChangeType(this["CODNOTA"], typeof(int), true)));
                }
            }
            
            /// <summary>
            /// Holds the client's FANTASIA for output invoices and the supplier's FANTASIA for
            /// entry invoices. For PDV rows, this position holds I.DESCRICAO. The LEFT JOINs leave
            /// it null when no client or supplier matches.
            /// </summary>
            public virtual string FANTASIA
            {
                get
                {
                    return ((string)(StiReport.ChangeType(this["FANTASIA"], typeof(string), true)));
                }
            }
        }
        
    }
}


#pragma warning restore 1591
