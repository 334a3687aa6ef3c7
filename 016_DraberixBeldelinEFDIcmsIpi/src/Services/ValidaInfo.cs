using System;
using System.Data;

namespace Draberix.Beldelin.EFD.IcmsIpi.Services
{
    /// <summary>
    /// Checks the period's rows before the file is written; each check gives the invalid rows
    /// as TIPO, ID, NOME, CAMPOSINVALIDO, NOMECOLUNAS.
    /// </summary>
    public class ValidaInfo
    {
        public enum enmInfo
        {
            EmissaoDeNota,
            Vendas,
            EntradaDeNota,
            Cadastros,
            Totalizadores
        }

        private readonly DateTime dtInicial, dtFinal;
        private readonly Action<int, object> progresso;

        public ValidaInfo()
        {
        }

        public ValidaInfo(DateTime dtInicial, DateTime dtFinal, Action<int, object> progresso)
        {
            this.dtInicial = dtInicial;
            this.dtFinal = dtFinal;
            this.progresso = progresso;
        }

        public DataSet CriaDataSet()
        {
            var ds = new DataSet("DBBeldelin");
            DataTable dt = ds.Tables.Add("DBBeldelin");
            dt.Columns.Add("TIPO", typeof(string));
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("NOME", typeof(string));
            dt.Columns.Add("CAMPOSINVALIDO", typeof(string));
            dt.Columns.Add("NOMECOLUNAS", typeof(string));
            return ds;
        }

        public DataSet Validar(enmInfo info)
        {
            throw new NotImplementedException("Validação " + info + " ainda não disponível.");
        }

        public DataSet ValidarInventario()
        {
            throw new NotImplementedException("Validação do inventário ainda não disponível.");
        }
    }
}
