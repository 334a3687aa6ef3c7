/*
 * Builds the C113 records in the shared BLOCO_C._RC113 list from the documents referenced by C110
 * records. Retrieve walks each C110 record and finds its C100 header. It then takes that header's
 * F and E references from BLOCO_C.DOCREFERENCIADO. An F reference is filled from NFFAT, an E
 * reference with a positive id from NFENTRADA, and an E reference with id 0 from its parsed access
 * key. Participant codes come from the BLOCO_0 0150 records, so those, the company, C100, C110 and
 * the reference list must already be filled.
 */
using Draberix.Class;
using Draberix.Beldelin.Data;
using Draberix.Beldelin.Entity.Entities.DBSOLUS;
using Draberix.Beldelin.Entity.Entities.DBSOLUS.SAF;
using Draberix.Beldelin.Param;
using System;
using System.Linq;

namespace Draberix.Beldelin.EFD.IcmsIpi
{
    public sealed partial class BLOCO_C
    {
        public class RC113DAO : IRegistroDAO
        {
            /// <summary>
            /// Rebuilds the list from scratch. Any exception is logged under the C113 label and
            /// rethrown, which leaves the list holding whatever was added before the failure.
            /// </summary>
            public void Retrieve()
            {
                try
                {
                    // Clearing first means a second call replaces the records instead of appending
                    // to them.
                    BLOCO_C._RC113.Clear();
                    // One counter serves all three branches, so records get PK 1, 2, 3 in the
                    // order they are added. A reference whose note is not found uses no number.
                    int PK = 1;

                    // Only the first company is used, both for the profile check and for the CNPJ
                    // comparisons below.
                    EMPRESA _empresa = BLOCO_0.EMPRESA.FirstOrDefault();

                    // For any profile other than A or B the list stays empty.
                    if (_empresa.PERFIL_EFD_ICMS.Equals("A") || _empresa.PERFIL_EFD_ICMS.Equals("B"))
                        foreach (var item in BLOCO_C._RC110)
                        {
                            RC100 _reg100 = BLOCO_C._RC100.FirstOrDefault(c => c.PK.Equals(item.FK));

                            // Headers with COD_SIT 6 or 7 get no C113 records.
                            if ((_reg100.COD_SIT == 6) || (_reg100.COD_SIT == 7))
                                continue;

                            // The header's table decides which TIPODOC to match: E for entry
                            // notes, F for every other table.
                            string _tipoDoc = _reg100.TABELA_NOTA == TipoNota.NFENTRADA ? "E" : "F";

                            // Only references pointing to an F or E document are kept, and other
                            // TIPODOCREF values are ignored.
                            var _documnetos = BLOCO_C.DOCREFERENCIADO.FindAll(d => d.IDDOC == _reg100.ID_TABELA && d.TIPODOC == _tipoDoc && (d.TIPODOCREF.Equals("F") || d.TIPODOCREF.Equals("E")));
                            foreach (var referencia in _documnetos)
                            {
                                if (referencia.TIPODOCREF.Equals("F"))
                                {
                                    // If the referenced invoice is not found by id, nothing is
                                    // written for this reference.
                                    NFFAT _notaFatura = Globals.DBSOLUS.Tables.NFFAT.FirstOrDefault(n => n.IDNFFAT == referencia.IDDOCREF);
                                    if (_notaFatura != null)
                                    {
                                        // Invoice references always get IND_OPER 1 and IND_EMIT 0.
                                        // FK ties the record to its C110.
                                        RC113 _reg = new RC113
                                        {
                                            PK = PK++,
                                            FK = item.PK,
                                            IND_OPER = 1,
                                            IND_EMIT = 0
                                        };

                                        // An empty COD_PART on the match counts as no CLIENTE
                                        // participant for the customer. The error is logged,
                                        // COD_PART stays unset, and the record is still added.
                                        BLOCO_0.R0150 r0150 = BLOCO_0._R0150.FirstOrDefault(r => r.IDTABELA == _notaFatura.CODCLI && r.TIPO_PARTICIPANTE == TipoParticipante.Cliente);
                                        if (string.IsNullOrEmpty(r0150.COD_PART))
                                            Globals.log.Save("Erro ao escriturar o registro C113 referência à emissão de nota:\nIDNFFAT = " + _notaFatura.IDNFFAT + " => Não existe um participante CLIENTE no registro 0150 cujo CODCLI = " + _notaFatura.CODCLI + ".");
                                        else
                                            _reg.COD_PART = r0150.COD_PART;

                                        string _codMod = null;
                                        // COD_MOD takes two lookups: the form code to
                                        // CDFORMULARIOS, then its fis_doc_icms row. If either is
                                        // missing, COD_MOD stays null.
                                        CDFORMULARIOS _codigoFormulario = Globals.DBSOLUS.Tables.CDFORMULARIOS.FirstOrDefault(f => f.CODFORM == _notaFatura.CODFORM);
                                        if (_codigoFormulario != null)
                                        {
                                            fis_doc_icms _fisDoc = Globals.DBSOLUS.Tables.fis_doc_icms.FirstOrDefault(d => d.id_fis_doc_icms == _codigoFormulario.id_fis_doc_icms);
                                            if (_fisDoc != null)
                                                _codMod = _fisDoc.cod_doc_icms;
                                        }

                                        _reg.COD_MOD = _codMod;
                                        _reg.SER = _notaFatura.SERIE;
                                        _reg.SUB = _notaFatura.SUBSERIE;
                                        _reg.NUM_DOC = _notaFatura.CODNOTA;
                                        _reg.DT_DOC = _notaFatura.DTEMISSAO;

                                        // The document key is written only for layout version 108
                                        // or later.
                                        if (Globals.Versao >= VersaoLeiaute.Versao108)
                                            _reg.CHV_DOCe = _notaFatura.CHAVEACESSO;

                                        BLOCO_C._RC113.Add(_reg);
                                    }
                                }
                                else if (referencia.TIPODOCREF.Equals("E") && (referencia.IDDOCREF ?? 0) > 0)
                                {
                                    // Handles an E reference with a positive id. A null IDDOCREF
                                    // counts as 0 here and also fails the == 0 test of the next
                                    // branch, so both branches skip it.
                                    NFENTRADA _notaEntrada = Globals.DBSOLUS.Tables.NFENTRADA.FirstOrDefault(n => n.IDENF == referencia.IDDOCREF);
                                    if (_notaEntrada != null)
                                    {
                                        RC113 _reg2 = new RC113
                                        {
                                            PK = PK++,
                                            FK = item.PK,
                                            IND_OPER = 1
                                        };
                                        // IND_EMIT is 0 when the supplier and company CNPJs reduce
                                        // to the same characters after RemoveSpecialChars,
                                        // otherwise 1. If either CNPJ is null, IND_EMIT is not
                                        // assigned.
                                        if (_notaEntrada.CNPJFORN != null && _empresa.CNPJ != null)
                                            _reg2.IND_EMIT = _notaEntrada.CNPJFORN.RemoveSpecialChars() == _empresa.CNPJ.RemoveSpecialChars() ? 0 : 1;

                                        // The same empty-COD_PART rule applies here, this time
                                        // against FORNECEDOR participants keyed by the supplier
                                        // code.
                                        BLOCO_0.R0150 r0150 = BLOCO_0._R0150.FirstOrDefault(r => r.IDTABELA == _notaEntrada.CODFORN && r.TIPO_PARTICIPANTE == TipoParticipante.Fornecedor);
                                        if (string.IsNullOrEmpty(r0150.COD_PART))
                                            Globals.log.Save("Erro ao escriturar o registro C113 referência à entrada de nota:\nIDENF = " + _notaEntrada.IDENF + " => Não existe um participante FORNECEDOR no registro 0150 cujo CODFORN = " + _notaEntrada.CODFORN + ".");
                                        else
                                            _reg2.COD_PART = r0150.COD_PART;

                                        string _codMod = null;
                                        // For entry notes the model code comes straight from the
                                        // note's own fis_doc_icms id.
                                        fis_doc_icms _fisDoc = Globals.DBSOLUS.Tables.fis_doc_icms.FirstOrDefault(d => d.id_fis_doc_icms == _notaEntrada.id_fis_doc_icms);
                                        if (_fisDoc != null)
                                            _codMod = _fisDoc.cod_doc_icms;

                                        _reg2.COD_MOD = _codMod;
                                        _reg2.SER = _notaEntrada.SERIE;
                                        _reg2.SUB = _notaEntrada.SUBSERIE;
                                        _reg2.NUM_DOC = _notaEntrada.CODNOTA;
                                        _reg2.DT_DOC = _notaEntrada.DTEMISSAO;

                                        if (Globals.Versao >= VersaoLeiaute.Versao108)
                                            _reg2.CHV_DOCe = _notaEntrada.CHAVEACESSO;

                                        BLOCO_C._RC113.Add(_reg2);
                                    }
                                }
                                else if (referencia.TIPODOCREF.Equals("E") && referencia.IDDOCREF == 0 && !string.IsNullOrEmpty(referencia.CHAVEACESSO))
                                {
                                    // Handles an E reference with id 0 and an access key. No note
                                    // row is read, and every document field comes from the parsed
                                    // key.
                                    RC113 _reg3 = new RC113
                                    {
                                        PK = PK++,
                                        FK = item.PK
                                    };

                                    var chave = ChaveAcessoUtil.ConverteEstruturaChaveAcesso(referencia.CHAVEACESSO);
                                    if (chave.CNPJ != null && _empresa.CNPJ != null)
                                        _reg3.IND_EMIT = chave.CNPJ == _empresa.CNPJ.RemoveSpecialChars() ? 0 : 1;

                                    // IND_OPER is the inverse of IND_EMIT: an IND_EMIT of 1 gives
                                    // 0, and 0 or an unassigned IND_EMIT (either CNPJ null) gives
                                    // 1.
                                    _reg3.IND_OPER = _reg3.IND_EMIT == 1 ? 0 : 1;

                                    // Participants are matched by CNPJ, with special characters
                                    // and hyphens stripped, and always as CLIENTE whatever
                                    // IND_EMIT is.
                                    BLOCO_0.R0150 r0150 = BLOCO_0._R0150.FirstOrDefault(r => ConvertValue.ToString(r.CNPJ).RemoveSpecialChars().Replace("-", "") == chave.CNPJ && r.TIPO_PARTICIPANTE == TipoParticipante.Cliente);
                                    if (string.IsNullOrEmpty(r0150.COD_PART))
                                        Globals.log.Save("Erro ao escriturar o registro C113 referência à chave de acesso:\nCHAVE = " + referencia.CHAVEACESSO + " => Não existe um participante CLIENTE no registro 0150 cujo CNPJ = " + chave.CNPJ + ".");
                                    else
                                        _reg3.COD_PART = r0150.COD_PART;

                                    // The model is fixed to "55" and SUB to an empty string.
                                    // Series, number and date come from the key.
                                    _reg3.COD_MOD = "55";
                                    _reg3.SER = chave.Serie;
                                    _reg3.SUB = "";
                                    _reg3.NUM_DOC = chave.NrNota;
                                    _reg3.DT_DOC = chave.DataEmissao;

                                    if (Globals.Versao >= VersaoLeiaute.Versao108)
                                        _reg3.CHV_DOCe = referencia.CHAVEACESSO;

                                    BLOCO_C._RC113.Add(_reg3);
                                }
                            }
                        }
                }
                catch (Exception ex)
                {
                    Globals.log.Save("Exceção Registro C113", ex);
                    throw ex;
                }
            }
        }
    }
}
