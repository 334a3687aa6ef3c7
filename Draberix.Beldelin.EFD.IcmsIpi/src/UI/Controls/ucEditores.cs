using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;

namespace Draberix.Beldelin.EFD.IcmsIpi.UI.Controls
{
    /// <summary>
    /// A grid of the period's rows in which one column is edited; "Gravar" writes the rows changed.
    /// </summary>
    public partial class ucEditorPeriodo : UserControl
    {
        private DataTable tabela;

        public ucEditorPeriodo()
        {
            InitializeComponent();
            DateTime hoje = DateTime.Today;
            dtpInicial.Value = new DateTime(hoje.Year, hoje.Month, 1);
            dtpFinal.Value = dtpInicial.Value.AddMonths(1).AddDays(-1);
        }

        /// <summary>
        /// The column the user edits; the others are read only.
        /// </summary>
        protected virtual string Coluna => "";

        /// <summary>
        /// The rows of the period, the end day included.
        /// </summary>
        protected virtual DataTable Consultar(DateTime inicio, DateTime fimExclusivo)
        {
            return new DataTable();
        }

        protected virtual void Gravar(DataRow linha)
        {
        }

        /// <summary>
        /// Shows the edited column as a list of the values of the first column of the options,
        /// described by the second.
        /// </summary>
        protected void Lista(DataTable opcoes)
        {
            int indice = grdRegistros.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == Coluna).Index;
            grdRegistros.Columns.RemoveAt(indice);
            grdRegistros.Columns.Insert(indice, new DataGridViewComboBoxColumn
            {
                Name = Coluna, HeaderText = Coluna, DataPropertyName = Coluna, DataSource = opcoes,
                ValueMember = opcoes.Columns[0].ColumnName, DisplayMember = opcoes.Columns[1].ColumnName
            });
        }

        protected static DataTable Consulta(string sql, params object[] valores)
        {
            using (DbCommand cmd = Comando(sql, valores))
            using (DbDataReader r = cmd.ExecuteReader())
            {
                var dt = new DataTable();
                dt.Load(r);
                foreach (DataColumn c in dt.Columns)
                    c.ColumnName = c.ColumnName.ToUpperInvariant();
                return dt;
            }
        }

        protected static void Executa(string sql, params object[] valores)
        {
            using (DbCommand cmd = Comando(sql, valores))
                cmd.ExecuteNonQuery();
        }

        private static DbCommand Comando(string sql, object[] valores)
        {
            DbCommand cmd = Globals.db.Connection.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < valores.Length; i++)
            {
                DbParameter p = cmd.CreateParameter();
                p.ParameterName = "p" + i;
                p.Value = valores[i] ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            try
            {
                tabela = Consultar(dtpInicial.Value.Date, dtpFinal.Value.Date.AddDays(1));
                foreach (DataColumn c in tabela.Columns)
                    c.ReadOnly = !c.ColumnName.Equals(Coluna, StringComparison.OrdinalIgnoreCase);
                grdRegistros.DataSource = tabela;
                OnPesquisado(tabela);
            }
            catch (Exception ex)
            {
                Globals.log.Save(ex);
                Draberix.Dialog.Msg.Error(ex.Message);
            }
        }

        /// <summary>
        /// Runs after the grid is filled, for the columns a list shows.
        /// </summary>
        protected virtual void OnPesquisado(DataTable tabela)
        {
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            if (tabela == null) return;
            try
            {
                grdRegistros.EndEdit();
                grdRegistros.BindingContext[tabela].EndCurrentEdit();
                foreach (DataRow linha in tabela.Rows.Cast<DataRow>().Where(r => r.RowState == DataRowState.Modified))
                    Gravar(linha);
                Draberix.Dialog.Msg.Information("Alterações gravadas.");
                btnPesquisar_Click(sender, e);
            }
            catch (Exception ex)
            {
                Globals.log.Save(ex);
                Draberix.Dialog.Msg.Error(ex.Message);
            }
        }

        /// <summary>
        /// A value that is not among a list's options is shown empty instead of failing.
        /// </summary>
        private void grdRegistros_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }
    }

    /// <summary>
    /// Editor of the document type (fis_doc_icms) of the period's entry notes ("Nota de Entrada" tab).
    /// </summary>
    public class ucTipoDocumento : ucEditorPeriodo
    {
        protected override string Coluna => "ID_FIS_DOC_ICMS";

        protected override DataTable Consultar(DateTime inicio, DateTime fimExclusivo)
        {
            return Consulta("SELECT E.IDENF, E.CODNOTA, E.SERIE, E.DTENTRADA, F.RAZAOSOCIAL AS FORNECEDOR, E.ID_FIS_DOC_ICMS " +
                "FROM NFENTRADA E LEFT JOIN CDFORNECEDOR F ON F.CODFORN = E.CODFORN " +
                "WHERE E.DTENTRADA >= @p0 AND E.DTENTRADA < @p1 AND E.CODLOJA = @p2 ORDER BY E.DTENTRADA, E.CODNOTA",
                inicio, fimExclusivo, Globals.CodLoJa);
        }

        protected override void OnPesquisado(DataTable tabela)
        {
            Lista(Consulta("SELECT ID_FIS_DOC_ICMS, COD_DOC_ICMS FROM FIS_DOC_ICMS ORDER BY COD_DOC_ICMS"));
        }

        protected override void Gravar(DataRow linha)
        {
            Executa("UPDATE NFENTRADA SET ID_FIS_DOC_ICMS = @p0 WHERE IDENF = @p1", linha[Coluna], linha["IDENF"]);
        }
    }

    /// <summary>
    /// Editor of the NF-e access keys of the period's model 55 entry notes ("Nota de Entrada" tab).
    /// </summary>
    public class ucChaveAcesso : ucEditorPeriodo
    {
        protected override string Coluna => "CHAVEACESSO";

        protected override DataTable Consultar(DateTime inicio, DateTime fimExclusivo)
        {
            return Consulta("SELECT E.IDENF, E.CODNOTA, E.SERIE, E.DTENTRADA, F.RAZAOSOCIAL AS FORNECEDOR, E.CHAVEACESSO " +
                "FROM NFENTRADA E INNER JOIN FIS_DOC_ICMS D ON D.ID_FIS_DOC_ICMS = E.ID_FIS_DOC_ICMS LEFT JOIN CDFORNECEDOR F ON F.CODFORN = E.CODFORN " +
                "WHERE D.COD_DOC_ICMS = '55' AND E.DTENTRADA >= @p0 AND E.DTENTRADA < @p1 AND E.CODLOJA = @p2 ORDER BY E.DTENTRADA, E.CODNOTA",
                inicio, fimExclusivo, Globals.CodLoJa);
        }

        protected override void Gravar(DataRow linha)
        {
            Executa("UPDATE NFENTRADA SET CHAVEACESSO = @p0 WHERE IDENF = @p1", linha[Coluna], linha["IDENF"]);
        }
    }

    /// <summary>
    /// Editor of the ECF that issued each of the period's coupons ("Identifica ECF" tab): a coupon
    /// without one is given the ECF its PDV uses (PARAM_PDV); the model is written with the serial.
    /// </summary>
    public class ucDeterminaEcf : ucEditorPeriodo
    {
        private DataTable ecfs;

        protected override string Coluna => "NUMSERIEECF";

        protected override DataTable Consultar(DateTime inicio, DateTime fimExclusivo)
        {
            return Consulta("SELECT V.IDVDAPDV, V.CODPDV, V.COO, V.DTMOVTO, V.MODELOECF, V.NUMSERIEECF, E.NUMSERIE AS ECF_PDV " +
                "FROM VDAPDV V LEFT JOIN PARAM_PDV P ON P.PDV = V.CODPDV LEFT JOIN CDECFS E ON E.IDECF = P.IDECF " +
                "WHERE V.CODMOVIMENTO = 100 AND V.TIPO = 1 AND (V.CHAVE_ACESSO IS NULL OR V.CHAVE_ACESSO = '') " +
                "AND V.DTMOVTO >= @p0 AND V.DTMOVTO < @p1 AND V.CODLOJA = @p2 ORDER BY V.CODPDV, V.COO",
                inicio, fimExclusivo, Globals.CodLoJa);
        }

        protected override void OnPesquisado(DataTable tabela)
        {
            ecfs = Consulta("SELECT NUMSERIE, MODELO FROM CDECFS ORDER BY NUMSERIE");
            Lista(ecfs);
            foreach (DataRow linha in tabela.Rows)
                if (string.IsNullOrEmpty(linha[Coluna] as string) && !(linha["ECF_PDV"] is DBNull))
                    linha[Coluna] = linha["ECF_PDV"];
        }

        protected override void Gravar(DataRow linha)
        {
            DataRow ecf = ecfs.Rows.Cast<DataRow>().FirstOrDefault(e => Equals(e["NUMSERIE"], linha[Coluna]));
            Executa("UPDATE VDAPDV SET NUMSERIEECF = @p0, MODELOECF = @p1 WHERE IDVDAPDV = @p2",
                linha[Coluna], ecf?["MODELO"], linha["IDVDAPDV"]);
        }
    }
}
