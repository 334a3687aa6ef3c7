// Placeholder for the report wrapper until the report-engine work lands: only the members the
// EFD ICMS/IPI part calls, so that it compiles. Each throws.
using System;
using System.Data;
using Draberix.Database;

namespace Draberix.Report
{
    public static class Reports
    {
        public static void Conectar(DatabaseConnection db)
        {
            throw new NotImplementedException();
        }

        public static void Exibir(string relatorio, DataSet ds)
        {
            throw new NotImplementedException();
        }

        public static void StimulExportDocument(string relatorio, string arquivo, DataSet ds)
        {
            throw new NotImplementedException();
        }

        public static void StimulExportDocument(string relatorio, string arquivo, string[] parametros, object[] valores)
        {
            throw new NotImplementedException();
        }
    }
}
