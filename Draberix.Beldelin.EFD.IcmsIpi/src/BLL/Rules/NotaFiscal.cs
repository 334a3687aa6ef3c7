/*
 * Turns a note's stored status into the numeric COD_SIT of Funcoes.StatusDossieDocumentoFiscal by
 * finding the note by id in the loaded entry or issued note tables. The checks run in order, so a
 * cancellation outranks any SEFAZ code, and a SEFAZ code outranks the note's purpose.
 */
using System.Linq;

namespace Draberix.Beldelin.EFD.IcmsIpi.BLL.Rules
{
    public static class NotaFiscal
    {
        /// <summary>
        /// COD_SIT of a note: 02 cancelled (status CA), 04 denied and 05 unused number (SEFAZ
        /// 110/301/302 and 102), 06 complementary (NF-e purpose 2), otherwise 00.
        /// </summary>
        public static int getStatusNotaFiscal(TipoNota tipo, int id)
        {
            // Entry notes are only told apart as cancelled or regular; a missing entry note counts
            // as regular.
            if (tipo == TipoNota.NFENTRADA)
            {
                var e = Globals.DBSOLUS.Tables.NFENTRADA.FirstOrDefault(n => n.IDENF == id);
                return e != null && e.STATUS_NF == "CA" ? (int)Funcoes.StatusDossieDocumentoFiscal.Cancelado : (int)Funcoes.StatusDossieDocumentoFiscal.Regular;
            }
            var f = Globals.DBSOLUS.Tables.NFFAT.FirstOrDefault(n => n.IDNFFAT == id);
            // An id not found among the issued notes is returned as regular rather than failing.
            if (f == null) return (int)Funcoes.StatusDossieDocumentoFiscal.Regular;
            if (f.STATUS == "CA") return (int)Funcoes.StatusDossieDocumentoFiscal.Cancelado;
            switch (f.CODSTATUSNFE)
            {
                case 110:
                case 301:
                case 302:
                    return (int)Funcoes.StatusDossieDocumentoFiscal.Denegado;
                case 102:
                    return (int)Funcoes.StatusDossieDocumentoFiscal.Inutilizado;
            }
            return f.CODFINALIDADENFE == 2 ? (int)Funcoes.StatusDossieDocumentoFiscal.Complementar : (int)Funcoes.StatusDossieDocumentoFiscal.Regular;
        }
    }
}
