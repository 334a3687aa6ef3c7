/*
 * Looks up LANC_FIN entries, accounts and cost centers tied to a referencing record through SQL
 * text run by Globals.DBSOLUS.CreateQueryableObject. GetLANC_FINByRef limits entries to documents
 * dated from Globals.DtInicial to Globals.DtFinal. GetIndicadorTipoPagamento reduces those entries
 * to a payment-type code. Failures are caught and turned into an empty result or a default code
 * instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Draberix.Beldelin.Entity.Entities.DBSOLUS.SAF;
using Draberix.Beldelin.Entity.Entities.DBSOLUS;

namespace Draberix.Beldelin.EFD.IcmsIpi.BLL.Rules
{
    public class FinanceiroBO
    {
        /// <summary>
        /// tipo is upper-cased and stripped of single quotes, then matched against IDLANCTELAS; a
        /// null tipo throws inside the try and yields an empty result. The union takes entries
        /// whose IDREF points to a nfentrada row by dtentrada, a nffat row by dtemissao, or a
        /// vdapdv row by dtmovto. Both period bounds are inclusive, and UNION drops rows repeated
        /// across the branches.
        /// </summary>
        public static IQueryable<LANC_FIN> GetLANC_FINByRef(string tipo, int idreferencia)
        {
            try
            {
                tipo = tipo.ToUpper().Replace("'", "");

                IQueryable<LANC_FIN> lf = Globals.DBSOLUS.CreateQueryableObject<LANC_FIN>
               (" select fin.* from lanc_fin fin "+
                " inner join nfentrada nfent on fin.idref = nfent.idenf "+
                " where nfent.dtentrada >= " + Globals.DtInicial.ToDateString().AsQuoted() +
                " and nfent.dtentrada <= " + Globals.DtFinal.ToDateString().AsQuoted() +
                " and fin.IDLANCTELAS = " + tipo.AsQuoted() + 
                " and fin.IDREF = " + idreferencia.ToString() +
                " union "+
                " select fin.* from lanc_fin fin " +
                " inner join nffat nffat on fin.idref = nffat.idnffat " +
                " where nffat.dtemissao >= " + Globals.DtInicial.ToDateString().AsQuoted() +
                " and nffat.dtemissao <= " + Globals.DtFinal.ToDateString().AsQuoted() +
                " and fin.IDLANCTELAS = " + tipo.AsQuoted() +
                " and fin.IDREF = " + idreferencia.ToString() +
                " union " +
                " select fin.* from lanc_fin fin " +
                " inner join vdapdv vda on fin.idref = vda.idvdapdv " +
                " where vda.dtmovto >= " + Globals.DtInicial.ToDateString().AsQuoted() +
                " and vda.dtmovto <= " + Globals.DtFinal.ToDateString().AsQuoted() +
                " and fin.IDLANCTELAS = " + tipo.AsQuoted() +
                " and fin.IDREF = " + idreferencia.ToString());

                return lf;
            }
            catch
            {
                return new List<LANC_FIN>().AsQueryable();
            }
        }

        /// <summary>
        /// Passes the enum member's name; a value with no defined member gives a null name and so
        /// an empty result.
        /// </summary>
        public static IQueryable<LANC_FIN> GetLANC_FINByRef(LancTelas tipo, int idreferencia) { return GetLANC_FINByRef(Enum.GetName(typeof(LancTelas), tipo), idreferencia); }

        public static int GetIndicadorTipoPagamento(LancTelas tipo, int idreferencia) { return GetIndicadorTipoPagamento(Enum.GetName(typeof(LancTelas), tipo), idreferencia); }
        /// <summary>
        /// Returns 1 or 0 from the entries found, and 2 or 9 when none are found or the lookup
        /// fails. With more than one entry it returns 1 if any entry has DTENTRADA different from
        /// DTVENC, else 0. With exactly one entry it returns 0 only when DTENTRADA, DTVENC and
        /// DTPGTO are all equal, else 1. Example: entry and due date equal but paid later gives 1.
        /// </summary>
        public static int GetIndicadorTipoPagamento(string tipo, int idreferencia)
        {
            try
            {
                IQueryable<LANC_FIN> lf = FinanceiroBO.GetLANC_FINByRef(tipo, idreferencia);

                int cont = lf.Count();
                if (cont > 1)
                {
                    if (lf.Exists(fin => fin.DTENTRADA != fin.DTVENC))
                        return 1; //Quando na lista de lançamento houver mais que um vencimento a parcela ficará A Prazo, já que na dtpgt terá uma data de pgto único
                    else
                        return 0;
                }
                else if (cont == 1)
                {
                    LANC_FIN lancfin = lf.FirstOrDefault();

                    if (lancfin.DTENTRADA == lancfin.DTVENC
                        && lancfin.DTVENC == lancfin.DTPGTO)
                        return 0;
                    else
                        return 1;
                }
                else
                {
                    // With no entries the result depends on Globals.DtFinal: 2 when the period
                    // ends after a fixed cutoff, 9 otherwise. The catch below applies the same
                    // rule.
                    if(Globals.DtFinal > new DateTime(2012,7,1))
                        return 2;
                    else
                    return 9;
                }
            }
            catch
            {
                if (Globals.DtFinal > new DateTime(2012, 7, 1))
                    return 2;
                else
                    return 9;
            }
        }


        /// <summary>
        /// Returns the PLANO_CONTAS rows reached through LANC_FIN_RATEIOS for entries matching tipo
        /// and IDREF, one row per matching allocation. An account shared by several allocations
        /// therefore appears more than once. Unlike GetLANC_FINByRef, there is no date filter and
        /// tipo is not upper-cased.
        /// </summary>
        public static IQueryable<PLANO_CONTAS> GetPLANO_CONTASByLANC_FINRef(string tipo, int idreferencia)
        {
            try
            {
                IQueryable<PLANO_CONTAS> planoContas = Globals.DBSOLUS.CreateQueryableObject<PLANO_CONTAS>
               (" select P.* from PLANO_CONTAS P " +
                " inner join LANC_FIN_RATEIOS R " +
                " on P.IDPLANOCONTAS = R.IDPLANOCONTAS " +
                " inner join LANC_FIN L " +
                " ON L.IDLANCFIN = R.IDLANCFIN " +
                " where IDLANCTELAS =  " + tipo.GetValueOrDefault().Replace("'", "").AsQuoted() + " and IDREF = " + idreferencia.ToString());
                return planoContas;
            }
            catch
            {
                return new List<PLANO_CONTAS>().AsQueryable();
            }
        }

        /// <summary>
        /// Uses the same join as the account lookup, but through R.IDCUSTO to CDCENTROCUSTO. It
        /// also strips quotes, applies no date filter and returns an empty result on failure.
        /// </summary>
        public static IQueryable<CDCENTROCUSTO> GetCDCENTROCUSTOByLANC_FINRef(string tipo, int idreferencia)
        {
            try
            {
                IQueryable<CDCENTROCUSTO> listCdCentroCusto = Globals.DBSOLUS.CreateQueryableObject<CDCENTROCUSTO>
               (" select C.* from CDCENTROCUSTO C " +
                " inner join LANC_FIN_RATEIOS R " +
                " on C.IDCENTROCUSTO = R.IDCUSTO " +
                " inner join LANC_FIN L " +
                " ON L.IDLANCFIN = R.IDLANCFIN " +
                " where IDLANCTELAS = " + tipo.GetValueOrDefault().Replace("'", "").AsQuoted() + " and IDREF = " + idreferencia.ToString());
                return listCdCentroCusto;
            }
            catch
            {
                return new List<CDCENTROCUSTO>().AsQueryable();
            }
        }

    }
}
