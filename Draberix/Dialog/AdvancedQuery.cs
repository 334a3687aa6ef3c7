/*
 * Builds a modal search form in code. The constructor lays out a read-only grid that selects one
 * whole row, plus OK and Cancel buttons. Callers add columns with AddColumn, then Confirmed runs
 * the query, binds its first table and shows the dialog. A double-click, OK or Enter all go
 * through Confirmar, which stores the chosen row's key in ID and closes with OK; Cancel or Escape
 * leaves ID unchanged.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Draberix.Database;

namespace Draberix.Dialog
{
    /// <summary>
    /// A search dialog over a table: lists the rows of Sql (or of the whole table) that pass the
    /// additional filter, in the columns added; ID is the first column of the row chosen.
    /// </summary>
    public class AdvancedQuery : Form
    {
        private readonly DatabaseConnection db;
        private readonly string tabela;
        private readonly DataGridView grdPesquisa = new DataGridView();
        private readonly Button btnOk = new Button();
        private readonly Button btnCancelar = new Button();

        public string AditionalFilter { get; set; } = "";
        public string Sql { get; set; } = "";
        public DbValue ID { get; private set; } = new DbValue(null);

        public AdvancedQuery(DatabaseConnection db, string tabela, string nome)
        {
            this.db = db;
            this.tabela = tabela;
            Name = nome;
            Text = "Pesquisa";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 320);
            grdPesquisa.SetBounds(8, 8, 404, 272);
            // Only columns added by AddColumn show, so the query's other fields stay hidden.
            grdPesquisa.AutoGenerateColumns = false;
            grdPesquisa.ReadOnly = true;
            grdPesquisa.AllowUserToAddRows = false;
            grdPesquisa.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdPesquisa.MultiSelect = false;
            grdPesquisa.CellDoubleClick += (s, e) => Confirmar();
            btnOk.SetBounds(244, 288, 80, 24);
            btnOk.Text = "OK";
            btnOk.Click += (s, e) => Confirmar();
            btnCancelar.SetBounds(332, 288, 80, 24);
            btnCancelar.Text = "Cancelar";
            btnCancelar.DialogResult = DialogResult.Cancel;
            AcceptButton = btnOk;
            CancelButton = btnCancelar;
            Controls.AddRange(new Control[] { grdPesquisa, btnOk, btnCancelar });
        }

        public void AddColumn(string titulo, string campo, int largura)
        {
            grdPesquisa.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = titulo, DataPropertyName = campo, Name = campo, Width = largura });
        }

        /// <summary>
        /// Shows the rows; true when the user chose one.
        /// </summary>
        public bool Confirmed()
        {
            string sql = Sql == "" ? "SELECT * FROM " + tabela : Sql;
            // The filter follows a plain WHERE, e.g. table CLIENTES and filter ATIVO = 1 give
            // SELECT * FROM CLIENTES WHERE ATIVO = 1, so a Sql used with a filter should not carry
            // its own WHERE.
            if (AditionalFilter != "")
                sql += " WHERE " + AditionalFilter;
            // A failed query yields one empty table, so the grid shows no rows.
            DataSet ds = db.AsDataset(sql);
            grdPesquisa.DataSource = ds.Tables[0];
            return ShowDialog() == DialogResult.OK;
        }

        private void Confirmar()
        {
            // With no current row or no columns, nothing is chosen and the dialog stays open.
            if (grdPesquisa.CurrentRow == null || grdPesquisa.Columns.Count == 0)
                return;
            // The key comes from the bound row's field of the first added column, so the first
            // AddColumn call decides what ID holds.
            ID = new DbValue(((DataRowView)grdPesquisa.CurrentRow.DataBoundItem)[grdPesquisa.Columns[0].DataPropertyName]);
            DialogResult = DialogResult.OK;
        }
    }
}
