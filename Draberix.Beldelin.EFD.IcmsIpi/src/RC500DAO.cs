/*
 * Retrieve rebuilds the C500 list from the energy, water and gas entry notes in
 * NFENTRADA_ENERGIA_AGUA_GAS_RC500, adding one register per note with PKs counted from 1 and FK
 * fixed at 1. Each note's supplier is looked up in the block 0 participant list (R0150), and
 * company data from BLOCO_0.EMPRESA supplies the consumption class, connection type and voltage
 * group. Both block 0 lists are read here, so they must already be filled before this runs.
 */
using System;
using System.Linq;

using Draberix.Beldelin.Entity.Entities.DBSOLUS;
using Draberix.Beldelin.Entity.Entities.DBSOLUS.SAF;

namespace Draberix.Beldelin.EFD.IcmsIpi
{
    public partial class BLOCO_C
    {
        public partial class RC500DAO : IRegistroDAO
        {
            public void Retrieve()
            {
                try
                {
                    // Clearing first makes a second call rebuild the list instead of appending
                    // duplicates, and pk restarts at 1 on each call.
                    _RC500.Clear();
                    int pk = 1;

                    foreach (NFENTRADA Nota in NFENTRADA_ENERGIA_AGUA_GAS_RC500)
                    {
                        // The first company entry is read again for every note, so every register
                        // takes the same company values.
                        EMPRESA empresa = BLOCO_0.EMPRESA.FirstOrDefault();

                        RC500 reg = new RC500();
                        reg.PK = pk++;
                        reg.FK = 1;
                        reg.ID_TABELA = Nota.IDENF;
                        reg.IND_OPER = 0;
                        reg.IND_EMIT = 1;

                        BLOCO_0.R0150 participante = BLOCO_0._R0150.FirstOrDefault(r => r.IDTABELA == Nota.CODFORN && r.TIPO_PARTICIPANTE == TipoParticipante.Fornecedor);

                        // When no FORNECEDOR participant in 0150 matches the note's CODFORN, the
                        // error is logged and COD_PART stays unset, but the register is still
                        // added to the list.
                        if (string.IsNullOrEmpty(participante.COD_PART))
                        {
                            Globals.log.Save("Erro ao escriturar o registro C500 referente as notas de entrada:\nIDENF = " + Nota.IDENF.ToString() +
                                " => Não existe um participante FORNECEDOR no registro 0150 cujo CODFORN = " + Nota.CODFORN.ToString() + ".");
                        }
                        else
                        {
                            reg.COD_PART = participante.COD_PART;
                        }

                        reg.COD_MOD = Nota.COD_DOC_ICMS;
                        reg.COD_SIT = BLL.Rules.NotaFiscal.getStatusNotaFiscal(TipoNota.NFENTRADA, Nota.IDENF).ToString();
                        reg.SER = Nota.SERIE;
                        reg.SUB = Nota.SUBSERIE;

                        // Model "29" takes the water consumption class from the note, while any
                        // other model takes the company's energy/gas class.
                        if (Nota.COD_DOC_ICMS == "29")
                            reg.COD_CONS = Nota.CODCLASSE_CONSUMO_AGUA.ToString();
                        else
                            reg.COD_CONS = empresa.CODCLASSE_ENERGIA_GAS.ToString();

                        reg.NUM_DOC = Nota.CODNOTA.ToString();
                        reg.DT_DOC = Convert.ToDateTime(Nota.DTEMISSAO);
                        reg.DT_E_S = Convert.ToDateTime(Nota.DTENTRADA);
                        reg.VL_DOC = Convert.ToDecimal(Nota.TOTNOTA);
                        reg.VL_DESC = Convert.ToDecimal(Nota.VLRDESC);
                        // VL_FORN is filled from TOTNOTA, the same source as VL_DOC.
                        reg.VL_FORN = Convert.ToDecimal(Nota.TOTNOTA);
                        // The four ICMS amounts are always written as zero, whatever the note
                        // holds.
                        reg.VL_BC_ICMS = 0m;
                        reg.VL_ICMS = 0m;
                        reg.VL_BC_ICMS_ST = 0m;
                        reg.VL_ICMS_ST = 0m;
                        // A complementary-information code is set only when IDINFOCOMPLEMENTAR is
                        // positive; zero or a negative value leaves it null.
                        reg.COD_INF = Nota.IDINFOCOMPLEMENTAR > 0 ? Nota.IDINFOCOMPLEMENTAR.ToString() : null;
                        reg.TP_LIGACAO = empresa.CODTIPO_LIG_ENERGIA.ToString();

                        // The voltage group is padded to two digits, so 4 becomes "04"; without a
                        // company value the field is left unset.
                        if (empresa.CODGRUPO_TENSAO_ENERGIA.HasValue)
                            reg.COD_GRUPO_TENSAO = empresa.CODGRUPO_TENSAO_ENERGIA.Value.ToString("00");

                        reg.CHV_DOCe = null;
                        reg.FIN_DOCe = null;
                        reg.CHV_DOCe_REF = null;
                        reg.IND_DEST = null;
                        reg.COD_MUN_DEST = null;
                        reg.COD_CTA = null;

                        _RC500.Add(reg);
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged and then thrown again, so callers still see the
                    // failure.
                    Globals.log.Save("Exceção Registro C500", ex);
                    throw ex;
                }
            }
        }
    }
}
