using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Draberix.Database;
using Stimulsoft.Report;
using Stimulsoft.Report.Dictionary;

namespace Draberix.Report
{
    /// <summary>
    /// Loads the program's reports (one DLL each, in Reports\BASETYPE\ beside the program), points
    /// their database at the program's connection, and shows or exports them.
    /// </summary>
    public static class Reports
    {
        private static DatabaseConnection db;

        public static void Conectar(DatabaseConnection conexao)
        {
            db = conexao;
        }

        private static string Pasta => Path.Combine(Application.StartupPath, "Reports", (db?.BaseType ?? "sqlserver").ToUpper());

        private static StiReport Carregar(string dll)
        {
            Assembly asm = Assembly.LoadFrom(Path.Combine(Pasta, dll));
            Type tipo = asm.GetTypes().First(t => t.IsSubclassOf(typeof(StiReport)) && !t.IsAbstract);
            var report = (StiReport)Activator.CreateInstance(tipo);
            foreach (StiSqlDatabase banco in report.Dictionary.Databases)
                banco.Connection = db?.Connection;
            return report;
        }

        /// <summary>
        /// Adds one item per report found; a click runs the report (its dialog, then the preview).
        /// </summary>
        public static void MontarMenu(ref ToolStripMenuItem menu)
        {
            if (!Directory.Exists(Pasta)) return;
            foreach (string arquivo in Directory.GetFiles(Pasta, "*.dll").OrderBy(a => a))
            {
                string dll = Path.GetFileName(arquivo);
                var item = new ToolStripMenuItem(Path.GetFileNameWithoutExtension(arquivo).Replace('_', ' '));
                item.Click += (s, e) =>
                {
                    var report = Carregar(dll);
                    if (report.Render(true)) report.Show();
                };
                menu.DropDownItems.Add(item);
            }
        }

        public static void Exibir(string dll, DataSet ds)
        {
            var report = Carregar(dll);
            report.RegData(ds);
            if (report.Render(true)) report.Show();
        }

        public static void StimulExportDocument(string dll, string pdf, DataSet ds)
        {
            var report = Carregar(dll);
            report.RegData(ds);
            report.Render(false);
            report.ExportDocument(StiExportFormat.Pdf, pdf);
        }

        public static void StimulExportDocument(string dll, string pdf, string[] names, object[] values)
        {
            var report = Carregar(dll);
            for (int i = 0; i < names.Length; i++)
                report[names[i]] = values[i];
            report.Render(false);
            report.ExportDocument(StiExportFormat.Pdf, pdf);
        }
    }
}
