/*
 * Fills a read-only grid with one row per code table. The rows cover the names in
 * Services.PisCofins.TabelasCodigos plus any other names found in VERSAO_TABELAS, each with its
 * stored version and date, or empty cells when there is none.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Draberix.Database;

namespace Draberix.Beldelin.EFD.PisCofins.UI.Forms
{
    /// <summary>
    /// Lists the code tables the EFD files read and the version each carries (VERSAO_TABELAS);
    /// a table with no version stands with empty fields.
    /// </summary>
    public partial class VersoesTabelas : Form
    {
        public VersoesTabelas()
        {
            InitializeComponent();
        }

        private void VersoesTabelas_Load(object sender, EventArgs e)
        {
            var grade = new DataTable();
            grade.Columns.Add("Tabela");
            grade.Columns.Add("Versão");
            grade.Columns.Add("Data", typeof(DateTime));
            DataTable versoes = new DatabaseConnection().AsDataset("SELECT TABELA, VERSAO, DTVERSAO FROM VERSAO_TABELAS ORDER BY TABELA").Tables[0];
            // Names from the database are trimmed and upper-cased before Distinct drops repeated
            // names.
            var tabelas = Services.PisCofins.TabelasCodigos.Concat(versoes.Rows.Cast<DataRow>().Select(r => r["TABELA"].ToString().Trim().ToUpper())).Distinct();
            foreach (string t in tabelas)
            {
                // The match ignores case and surrounding spaces. When several rows share a name,
                // the first in TABELA order is shown.
                DataRow v = versoes.Rows.Cast<DataRow>().FirstOrDefault(r => string.Equals(r["TABELA"].ToString().Trim(), t, StringComparison.OrdinalIgnoreCase));
                // A table with no stored version gets nulls, which the grid shows as empty cells.
                grade.Rows.Add(t, v?["VERSAO"], v == null ? DBNull.Value : v["DTVERSAO"]);
            }
            dgvTabelas.DataSource = grade;
        }
    }
}
