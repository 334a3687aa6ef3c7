/*
 * Builds the totalizer lines (_RC420) for each period record in _RC405 from its summary map row in
 * MAPARESUMOQuery. Retrieve looks up the map once per record and, when its gross total is
 * positive, offers all 26 totalizers in a fixed order. retornaValorMapa turns each one into a
 * value (null as 0), adicionaRegistroTributadoICMS adds a rate code for the sixteen rate
 * totalizers TA..TP, and adicionaRegistro writes a line only for positive values. PKs come from
 * one counter for the whole run, and each line's FK is the PK of its _RC405 record, which RC425DAO
 * later matches on.
 */
using System;
using System.Linq;
using System.Globalization;

namespace Draberix.Beldelin.EFD.IcmsIpi {
    public sealed partial class BLOCO_C {

        #region DAO
        public class RC420DAO : IRegistroDAO {
            public void Retrieve()
            {
                try
                {
                    // Cleared first so a repeated run rebuilds the list instead of appending to
                    // it.
                    _RC420.Clear();
                    var pkPK420 = 1;

                    foreach (var recordPAIPeriodoECF in _RC405)
                    {
                        var mapa = Globals.DBSOLUSQueries.MAPARESUMOQuery.FirstOrDefault(m => m.ID == recordPAIPeriodoECF.ID_MAPA);

                        // The first map whose ID equals the record's ID_MAPA is used; a missing
                        // map or a gross total of zero or less yields no lines for that record.
                        if (mapa != null && mapa.TOTBRUTO > 0) {
                            // The counter is advanced for every totalizer offered, even ones
                            // dropped later for a zero value, so PKs can have gaps: if TA is zero
                            // and TB positive, PK 1 goes unused and the TB line gets PK 2. It also
                            // keeps counting across _RC405 records.
                            adicionaRegistroTributadoICMS(pkPK420++, recordPAIPeriodoECF.PK, enumTotECF.TA, retornaValorMapa(enumTotECF.TA, mapa));
                            adicionaRegistroTributadoICMS(pkPK420++, recordPAIPeriodoECF.PK, enumTotECF.TB, retornaValorMapa(enumTotECF.TB, mapa));
                            adicionaRegistroTributadoICMS(pkPK420++, recordPAIPeriodoECF.PK, enumTotECF.TC, retornaValorMapa(enumTotECF.TC, mapa));
                            adicionaRegistroTributadoICMS(pkPK420++, recordPAIPeriodoECF.PK, enumTotECF.TD, retornaValorMapa(enumTotECF.TD, mapa));
                            adicionaRegistroTributadoICMS(pkPK420++, recordPAIPeriodoECF.PK, enumTotECF.TE, retornaValorMapa(enumTotECF.TE, mapa));
                            adicionaRegistroTributadoICMS(pkPK420++, recordPAIPeriodoECF.PK, enumTotECF.TF, retornaValorMapa(enumTotECF.TF, mapa));
                            adicionaRegistroTributadoICMS(pkPK420++, recordPAIPeriodoECF.PK, enumTotECF.TG, retornaValorMapa(enumTotECF.TG, mapa));
                            adicionaRegistroTributadoICMS(pkPK420++, recordPAIPeriodoECF.PK, enumTotECF.TH, retornaValorMapa(enumTotECF.TH, mapa));
                            adicionaRegistroTributadoICMS(pkPK420++, recordPAIPeriodoECF.PK, enumTotECF.TI, retornaValorMapa(enumTotECF.TI, mapa));
                            adicionaRegistroTributadoICMS(pkPK420++, recordPAIPeriodoECF.PK, enumTotECF.TJ, retornaValorMapa(enumTotECF.TJ, mapa));
                            adicionaRegistroTributadoICMS(pkPK420++, recordPAIPeriodoECF.PK, enumTotECF.TK, retornaValorMapa(enumTotECF.TK, mapa));
                            adicionaRegistroTributadoICMS(pkPK420++, recordPAIPeriodoECF.PK, enumTotECF.TL, retornaValorMapa(enumTotECF.TL, mapa));
                            adicionaRegistroTributadoICMS(pkPK420++, recordPAIPeriodoECF.PK, enumTotECF.TM, retornaValorMapa(enumTotECF.TM, mapa));
                            adicionaRegistroTributadoICMS(pkPK420++, recordPAIPeriodoECF.PK, enumTotECF.TN, retornaValorMapa(enumTotECF.TN, mapa));
                            adicionaRegistroTributadoICMS(pkPK420++, recordPAIPeriodoECF.PK, enumTotECF.TO, retornaValorMapa(enumTotECF.TO, mapa));
                            adicionaRegistroTributadoICMS(pkPK420++, recordPAIPeriodoECF.PK, enumTotECF.TP, retornaValorMapa(enumTotECF.TP, mapa));
                            // The non-rate totalizers skip the rate lookup and go straight to
                            // adicionaRegistro without a percentual.
                            adicionaRegistro(pkPK420++, recordPAIPeriodoECF.PK, enumTotECF.F1, retornaValorMapa(enumTotECF.F1, mapa));
                            adicionaRegistro(pkPK420++, recordPAIPeriodoECF.PK, enumTotECF.I1, retornaValorMapa(enumTotECF.I1, mapa));
                            adicionaRegistro(pkPK420++, recordPAIPeriodoECF.PK, enumTotECF.N1, retornaValorMapa(enumTotECF.N1, mapa));
                            adicionaRegistro(pkPK420++, recordPAIPeriodoECF.PK, enumTotECF.OPNF, retornaValorMapa(enumTotECF.OPNF, mapa));
                            adicionaRegistro(pkPK420++, recordPAIPeriodoECF.PK, enumTotECF.DT, retornaValorMapa(enumTotECF.DT, mapa));
                            adicionaRegistro(pkPK420++, recordPAIPeriodoECF.PK, enumTotECF.DO, retornaValorMapa(enumTotECF.DO, mapa));
                            adicionaRegistro(pkPK420++, recordPAIPeriodoECF.PK, enumTotECF.AT, retornaValorMapa(enumTotECF.AT, mapa));
                            adicionaRegistro(pkPK420++, recordPAIPeriodoECF.PK, enumTotECF.AO, retornaValorMapa(enumTotECF.AO, mapa));
                            adicionaRegistro(pkPK420++, recordPAIPeriodoECF.PK, enumTotECF.CAN_T, retornaValorMapa(enumTotECF.CAN_T, mapa));
                            adicionaRegistro(pkPK420++, recordPAIPeriodoECF.PK, enumTotECF.CAN_O, retornaValorMapa(enumTotECF.CAN_O, mapa));
                        }
                    }
                }
                catch (Exception ex) {
                    // Logs under the register name and hands the exception on to the caller.
                    Globals.log.Save("Exceção Registro C420", ex);
                    throw ex;
                }
            }

            /// <summary>
            /// Called only for TA..TP from Retrieve; it turns the rate of the matching CDALIQUOTA
            /// row into digit text and hands it to adicionaRegistro, which builds the code "T" plus
            /// that text.
            /// </summary>
            private void adicionaRegistroTributadoICMS(int pk, int fk, enumTotECF totalizador, decimal vlrTotalizador)
            {
                try
                {
                    if (vlrTotalizador > 0)
                    {
                        // DESCRECF is upper-cased before comparing, so a row described "ta" still
                        // matches TA; the first matching row wins.
                        var cdaliquota = Globals.DBSOLUS.Tables.CDALIQUOTA.FirstOrDefault(a => a.DESCRECF.ToUpper().Equals(totalizador.ToString()));
                        // With no matching row the rate is 0, which formats as "00.00" and becomes
                        // "0000", giving the code "T0000"; a rate of 100 or more gives five
                        // digits, e.g. 117.5 becomes "11750".
                        var percentual = cdaliquota == null ? 0 : cdaliquota.PERCENTUAL;
                        // Example: 17 formats as "17.00" in the invariant culture, and removing the
                        // period gives "1700" whatever the current culture is.
                        var str_percentual = percentual.ToString("00.00", CultureInfo.InvariantCulture).Replace(".", "");

                        if (!String.IsNullOrEmpty(str_percentual))
                            adicionaRegistro(pk, fk, totalizador, vlrTotalizador, str_percentual);
                    }
                }
                catch (Exception ex) {
                    // Logged here and then again by Retrieve's handler, since the exception is
                    // thrown on.
                    Globals.log.Save("Exceção Registro C420 - adicionaRegistroTributadoICMS", ex);
                    throw ex;
                }
            }
            /// <summary>
            /// Writes one _RC420 line when the value is positive; zero or negative values add
            /// nothing, although the caller has already used up the PK. percentual is read only for
            /// the rate totalizers.
            /// </summary>
            private void adicionaRegistro(int pk, int fk, enumTotECF totalizador, decimal vlrTotalizador, String percentual = null)
            {
                try
                {
                    if (vlrTotalizador > 0)
                    {
                        // Underscores become hyphens, so CAN_T gives "CAN-T" and CAN_O gives
                        // "CAN-O"; the other non-rate names are kept as they are, e.g. "F1" or
                        // "OPNF".
                        String codTotalizador = totalizador.ToString().Replace("_", "-");

                        // NR_TOT stays null for the non-rate totalizers; only rate totalizers
                        // receive a sequence number.
                        int? seq = null;

                        switch (totalizador)
                        {
                            case enumTotECF.AO:
                            case enumTotECF.AT:
                            case enumTotECF.CAN_O:
                            case enumTotECF.CAN_T:
                            case enumTotECF.DO:
                            case enumTotECF.DT:
                            case enumTotECF.F1:
                            case enumTotECF.I1:
                            case enumTotECF.N1:
                            case enumTotECF.OPNF:
                                break;
                            // Rate totalizers are coded by rate, not by name: TA at 17% becomes
                            // "T1700".
                            default:
                                codTotalizador = "T" + percentual;
                                // Counts lines already added for the same RC405 record with the
                                // same code, so totalizers sharing a rate are numbered in call
                                // order: if TA and TB are both 17%, TA gets NR_TOT 1 and TB gets
                                // 2. Because Retrieve cleared _RC420, numbering starts fresh each
                                // run.
                                int qtd = _RC420.Count(r => r.FK == fk && r.COD_TOT_PAR == codTotalizador);
                                seq = qtd + 1;
                                break;
                        }

                        // TOTALIZADOR keeps the enum value, which RC425DAO uses to pick lines by
                        // totalizer rather than by code.
                        RC420 registro = new RC420()
                        {
                            PK = pk,
                            FK = fk,
                            TOTALIZADOR = totalizador,
                            COD_TOT_PAR = codTotalizador,
                            VLR_ACUM_TOT = vlrTotalizador,
                            NR_TOT = seq
                        };

                        _RC420.Add(registro);
                    }
                }
                catch (Exception ex) {
                    // This method is reached both directly from Retrieve and through
                    // adicionaRegistroTributadoICMS, so a failure here can be logged up to three
                    // times on its way up.
                    Globals.log.Save("Exceção Registro C420 - adicionaRegistro", ex);
                    throw ex;
                }
            }

            /// <summary>
            /// Maps each totalizer to its map column, reading a null column as 0; any other enum
            /// member also gives 0, which adicionaRegistro then drops.
            /// </summary>
            private decimal retornaValorMapa(enumTotECF totICMS, Entity.Entities.DBSOLUS.CDMAPARESUMO mapa) {
                try {
                    switch (totICMS) {
                        case enumTotECF.TA:
                            return mapa.TOTTA.HasValue ? mapa.TOTTA.Value : 0;
                        case enumTotECF.TB:
                            return mapa.TOTTB.HasValue ? mapa.TOTTB.Value : 0;
                        case enumTotECF.TC:
                            return mapa.TOTTC.HasValue ? mapa.TOTTC.Value : 0;
                        case enumTotECF.TD:
                            return mapa.TOTTD.HasValue ? mapa.TOTTD.Value : 0;
                        case enumTotECF.TE:
                            return mapa.TOTTE.HasValue ? mapa.TOTTE.Value : 0;
                        case enumTotECF.TF:
                            return mapa.TOTTF.HasValue ? mapa.TOTTF.Value : 0;
                        case enumTotECF.TG:
                            return mapa.TOTTG.HasValue ? mapa.TOTTG.Value : 0;
                        case enumTotECF.TH:
                            return mapa.TOTTH.HasValue ? mapa.TOTTH.Value : 0;
                        case enumTotECF.TI:
                            return mapa.TOTTI.HasValue ? mapa.TOTTI.Value : 0;
                        case enumTotECF.TJ:
                            return mapa.TOTTJ.HasValue ? mapa.TOTTJ.Value : 0;
                        case enumTotECF.TK:
                            return mapa.TOTTK.HasValue ? mapa.TOTTK.Value : 0;
                        case enumTotECF.TL:
                            return mapa.TOTTL.HasValue ? mapa.TOTTL.Value : 0;
                        case enumTotECF.TM:
                            return mapa.TOTTM.HasValue ? mapa.TOTTM.Value : 0;
                        case enumTotECF.TN:
                            return mapa.TOTTN.HasValue ? mapa.TOTTN.Value : 0;
                        case enumTotECF.TO:
                            return mapa.TOTTO.HasValue ? mapa.TOTTO.Value : 0;
                        case enumTotECF.TP:
                            return mapa.TOTTP.HasValue ? mapa.TOTTP.Value : 0;
                        case enumTotECF.F1:
                            return mapa.TOTSUBSTRIB.HasValue ? (decimal)mapa.TOTSUBSTRIB.Value : 0;
                        case enumTotECF.I1:
                            return mapa.TOTISENTO.HasValue ? (decimal)mapa.TOTISENTO.Value : 0;
                        case enumTotECF.N1:
                            return mapa.TOTNTRIB.HasValue ? (decimal)mapa.TOTNTRIB.Value : 0;
                        case enumTotECF.OPNF:
                            return mapa.TOTNFISCAL.HasValue ? (decimal)mapa.TOTNFISCAL.Value : 0;
                        case enumTotECF.DT:
                            return mapa.TOTDESC.HasValue ? (decimal)mapa.TOTDESC.Value : 0;
                        case enumTotECF.DO:
                            return mapa.TOTDESCNFISCAL.HasValue ? (decimal)mapa.TOTDESCNFISCAL.Value : 0;
                        case enumTotECF.AT:
                            return mapa.TOTACRES.HasValue ? (decimal)mapa.TOTACRES.Value : 0;
                        case enumTotECF.AO:
                            return mapa.TOTACRESNFISCAL.HasValue ? (decimal)mapa.TOTACRESNFISCAL.Value : 0;
                        case enumTotECF.CAN_T:
                            return mapa.TOTCANCEL.HasValue ? (decimal)mapa.TOTCANCEL.Value : 0;
                        case enumTotECF.CAN_O:
                            return mapa.TOTCANCNFISCAL.HasValue ? (decimal)mapa.TOTCANCNFISCAL.Value : 0;
                        default:
                            return 0;
                    }
                }
                catch (Exception ex) {
                    // A failure here is logged again by Retrieve before it reaches Retrieve's
                    // caller.
                    Globals.log.Save("Exceção Registro C420 - retornaValorMapa", ex);
                    throw ex;
                }
            }
        }
        #endregion
    }
}
