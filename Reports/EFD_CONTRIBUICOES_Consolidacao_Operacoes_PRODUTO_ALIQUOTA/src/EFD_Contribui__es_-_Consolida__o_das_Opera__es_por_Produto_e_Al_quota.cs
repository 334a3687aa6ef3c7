/*
 * Sets the SQL text of the report's Empresa data source to a fixed query that reads four columns
 * from the EMPRESA table.
 */
namespace Reports
{
    using System;
    using System.Drawing.Printing;
    using Stimulsoft.Controls;
    using Stimulsoft.Base.Drawing;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Dialogs;
    using Stimulsoft.Report.Chart;
    using Stimulsoft.Report.Export;
    using Stimulsoft.Report.Components;

    public partial class EFD_Contribuições___Consolidação_das_Operações_por_Produto_e_Alíquota : Stimulsoft.Report.StiReport
    {
        /// <summary>
        /// Ignores sender and e, so every call assigns the same text.
        /// </summary>
        public void GetEmpresa_SqlCommand(object sender, System.EventArgs e)
        {
            // With no WHERE clause, this returns every EMPRESA row.
            this.Empresa.SqlCommand = "SELECT CODLOJA, RAZAOSOCIAL, CNPJ, FANTASIA FROM EMPRESA";
        }
    }
}
