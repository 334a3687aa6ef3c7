// Stand-in for the Stimulsoft report engine (StiReport), which cannot be had here. Render runs the
// report's own code: it shows the report's dialogs, fills the data sources, then walks every page
// and band in order, and every row of a data band, raising the report's events and keeping the
// text each band prints as one line. ExportDocument writes those lines as a plain text PDF; Show
// lists them in a plain form.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Dialogs;
using Stimulsoft.Report.Dictionary;

namespace Stimulsoft.Report
{
    public enum StiReportUnitType { Centimeters }

    public enum StiReportLanguageType { CSharp }

    public enum StiExportFormat { Pdf }

    public class StiStates
    {
        private readonly Dictionary<string, object> valores = new Dictionary<string, object>();

        public void Push(string stateName, StiReport report, string name, object value)
        {
            valores[stateName + "." + name] = value;
        }

        public object Pop(string stateName, StiReport report, string name)
        {
            valores.TryGetValue(stateName + "." + name, out object v);
            return v;
        }
    }

    public class StiReport
    {
        /// <summary>
        /// A text printed with a placeholder, to be filled in by SetText.
        /// </summary>
        private class Pendente
        {
            public StiSimpleText Texto;
            public int Linha, Inicio, Tamanho, Pagina;
        }

        private DataSet registrado;
        private readonly List<Pendente> pendentes = new List<Pendente>();
        private int paginaAtual, totalPaginas;

        public StiReport()
        {
            Dictionary = new StiDictionary(this);
        }

        public StiDictionary Dictionary { get; }
        public StiDataSourcesCollection DataSources => Dictionary.DataSources;
        public List<StiPage> Pages { get; } = new List<StiPage>();
        public StiStates States { get; } = new StiStates();
        public object[] AggregateFunctions { get; set; }
        public Engine.StiEngineVersion EngineVersion { get; set; }
        public bool NeedsCompiling { get; set; }
        public Print.StiPrinterSettings PrinterSettings { get; set; }
        public string[] ReferencedAssemblies { get; set; }
        public string ReportAlias { get; set; }
        public string ReportAuthor { get; set; }
        public string ReportGuid { get; set; }
        public string ReportName { get; set; }
        public DateTime ReportChanged { get; set; }
        public DateTime ReportCreated { get; set; }
        public StiReportUnitType ReportUnit { get; set; }
        public StiReportLanguageType ScriptLanguage { get; set; }
        public DateTime Time { get; private set; } = DateTime.Now;
        public string PageNofM => "Página " + paginaAtual + " de " + totalPaginas;

        /// <summary>
        /// The lines of the last rendering, one per printed band.
        /// </summary>
        public List<string> RenderedLines { get; } = new List<string>();

        public event EventHandler EndRender;

        /// <summary>
        /// Sets a report variable (the field or property of that name) and its dictionary entry.
        /// </summary>
        public object this[string nome]
        {
            get
            {
                var f = GetType().GetField(nome, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (f != null) return f.GetValue(this);
                return Dictionary.Variables.FirstOrDefault(v => v.Name == nome)?.Value;
            }
            set
            {
                var f = GetType().GetField(nome, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (f != null) f.SetValue(this, ChangeType(value, f.FieldType, true));
                var variavel = Dictionary.Variables.FirstOrDefault(v => v.Name == nome);
                if (variavel != null) variavel.Value = Convert.ToString(value);
            }
        }

        public static object ChangeType(object value, Type conversionType, bool convertNulls)
        {
            if (value == null || value is DBNull)
            {
                if (conversionType == typeof(string)) return convertNulls ? "" : null;
                return conversionType.IsValueType ? Activator.CreateInstance(conversionType) : null;
            }
            if (conversionType.IsInstanceOfType(value)) return value;
            try
            {
                return Convert.ChangeType(value, conversionType, CultureInfo.CurrentCulture);
            }
            catch (Exception)
            {
                return conversionType.IsValueType ? Activator.CreateInstance(conversionType) : null;
            }
        }

        public string ToString(object sender, object value, bool allowExcelCheck)
        {
            return ToString(value);
        }

        public string ToString(object sender, object value)
        {
            return ToString(value);
        }

        public string ToString(object value)
        {
            return Convert.ToString(value, CultureInfo.CurrentCulture) ?? "";
        }

        public object CheckExcelValue(object sender, object value)
        {
            return value;
        }

        public string Format(string format, object value)
        {
            return string.Format(CultureInfo.CurrentCulture, format, value);
        }

        public virtual void SaveState(string stateName) { }

        public virtual void RestoreState(string stateName) { }

        /// <summary>
        /// The DataSet whose tables fill the data sources of the same name (a source named as the
        /// DataSet takes its first table) instead of their SQL.
        /// </summary>
        public void RegData(DataSet dataSet)
        {
            registrado = dataSet;
        }

        internal DataTable TabelaRegistrada(string nome)
        {
            if (registrado == null) return null;
            if (registrado.Tables.Contains(nome)) return registrado.Tables[nome];
            if (string.Equals(registrado.DataSetName, nome, StringComparison.OrdinalIgnoreCase) && registrado.Tables.Count > 0) return registrado.Tables[0];
            return null;
        }

        /// <summary>
        /// Renders the report; with showDialogs its forms are shown first. False when a form was
        /// closed without OK.
        /// </summary>
        public bool Render(bool showDialogs = true)
        {
            RenderedLines.Clear();
            pendentes.Clear();
            Time = DateTime.Now;
            if (showDialogs)
                foreach (var form in Pages.OfType<StiForm>().Where(f => f.Enabled))
                    if (!form.Mostrar()) return false;
            Dictionary.Connect();
            foreach (var page in Pages) Ligar(page);
            paginaAtual = 0;
            foreach (var page in Pages.Where(p => !(p is StiForm)))
            {
                page.OnBeforePrint();
                if (!page.Enabled) continue;
                paginaAtual++;
                totalPaginas = paginaAtual;
                RenderizarPagina(page);
            }
            EndRender?.Invoke(this, EventArgs.Empty);
            return true;
        }

        private void Ligar(StiComponent c)
        {
            c.Report = this;
            if (c is StiContainer container) foreach (var filho in container.Components) Ligar(filho);
        }

        private void RenderizarPagina(StiPage page)
        {
            var bandas = page.Components.Where(c => !(c is StiPageFooterBand)).ToList();
            foreach (var b in page.Components.OfType<StiPageHeaderBand>()) Imprimir(b);
            int i = 0;
            while (i < bandas.Count)
            {
                var c = bandas[i];
                if (c is StiPageHeaderBand) { i++; continue; }
                if (!(c is StiHeaderBand || c is StiGroupHeaderBand || c is StiDataBand))
                {
                    Imprimir(c);
                    i++;
                    continue;
                }
                // A section: headers and group headers, the data band, then its group footers and footers.
                var antes = new List<StiComponent>();
                while (i < bandas.Count && !(bandas[i] is StiDataBand)) antes.Add(bandas[i++]);
                if (i >= bandas.Count) { antes.ForEach(Imprimir); break; }
                var dados = (StiDataBand)bandas[i++];
                var depois = new List<StiComponent>();
                while (i < bandas.Count && (bandas[i] is StiGroupFooterBand || bandas[i] is StiFooterBand)) depois.Add(bandas[i++]);
                RenderizarDados(antes, dados, depois);
            }
            foreach (var b in page.Components.OfType<StiPageFooterBand>()) Imprimir(b);
        }

        private void RenderizarDados(List<StiComponent> antes, StiDataBand dados, List<StiComponent> depois)
        {
            var grupos = antes.OfType<StiGroupHeaderBand>().ToList();
            var rodapes = depois.OfType<StiGroupFooterBand>().ToList();
            // Group footers close the group headers from the innermost out.
            var rodapeDe = new Dictionary<StiGroupHeaderBand, StiGroupFooterBand>();
            for (int k = 0; k < rodapes.Count && k < grupos.Count; k++) rodapeDe[grupos[grupos.Count - 1 - k]] = rodapes[k];
            grupos = grupos.Where(g => g.Enabled).ToList();
            if (!dados.Enabled) return;

            var fonte = DataSources[dados.DataSourceName ?? ""];
            var todas = fonte == null ? new List<DataRow>() : fonte.Linhas.ToList();
            var linhas = todas;
            if (fonte != null)
            {
                linhas = linhas.Where((r, k) => { fonte.Posicao = k; return dados.Filtra(); }).ToList();
                fonte.Linhas = linhas;
                linhas = Ordenar(fonte, linhas, grupos, dados.Sort);
                fonte.Linhas = linhas;
            }
            dados.OnBeginRender();
            if (linhas.Count > 0)
            {
                antes.OfType<StiHeaderBand>().ToList().ForEach(Imprimir);
                var atuais = new object[grupos.Count];
                for (int k = 0; k < linhas.Count; k++)
                {
                    fonte.Posicao = k;
                    int mudou = grupos.Count;
                    for (int g = 0; g < grupos.Count; g++)
                    {
                        object v = grupos[g].Valor();
                        if (k == 0 || !Equals(v, atuais[g])) { mudou = g; break; }
                    }
                    if (k > 0 && mudou < grupos.Count)
                    {
                        fonte.Posicao = k - 1;
                        Fechar(grupos, rodapeDe, mudou);
                        fonte.Posicao = k;
                    }
                    for (int g = mudou; g < grupos.Count; g++)
                    {
                        atuais[g] = grupos[g].Valor();
                        grupos[g].OnBeginRender();
                        Imprimir(grupos[g]);
                    }
                    foreach (var g in grupos) g.OnRendering();
                    dados.OnRendering();
                    Imprimir(dados);
                }
                fonte.Posicao = linhas.Count - 1;
                Fechar(grupos, rodapeDe, 0);
                depois.OfType<StiFooterBand>().ToList().ForEach(Imprimir);
            }
            dados.OnEndRender();
            if (fonte != null) fonte.Linhas = todas;
        }

        private void Fechar(List<StiGroupHeaderBand> grupos, Dictionary<StiGroupHeaderBand, StiGroupFooterBand> rodapeDe, int ate)
        {
            for (int g = grupos.Count - 1; g >= ate; g--)
            {
                if (rodapeDe.TryGetValue(grupos[g], out var rodape)) Imprimir(rodape);
                grupos[g].OnEndRender();
            }
        }

        /// <summary>
        /// Rows in group order (outer group first), then in the band's Sort ("ASC"/"DESC", column, …).
        /// </summary>
        private static List<DataRow> Ordenar(StiDataSource fonte, List<DataRow> linhas, List<StiGroupHeaderBand> grupos, string[] sort)
        {
            var chaves = new List<Func<int, object>>();
            var desc = new List<bool>();
            foreach (var g in grupos)
            {
                var cache = linhas.Select((r, k) => { fonte.Posicao = k; return g.Valor(); }).ToList();
                chaves.Add(k => cache[k]);
                desc.Add(g.SortDirection == StiGroupSortDirection.Descending);
            }
            for (int s = 0; sort != null && s + 1 < sort.Length; s += 2)
            {
                string coluna = sort[s + 1];
                chaves.Add(k => linhas[k].Table.Columns.Contains(coluna) ? linhas[k][coluna] : null);
                desc.Add(sort[s] == "DESC");
            }
            var indices = Enumerable.Range(0, linhas.Count).ToList();
            indices.Sort((a, b) =>
            {
                for (int c = 0; c < chaves.Count; c++)
                {
                    int r = Comparar(chaves[c](a), chaves[c](b));
                    if (r != 0) return desc[c] ? -r : r;
                }
                return a.CompareTo(b);
            });
            return indices.Select(k => linhas[k]).ToList();
        }

        private static int Comparar(object a, object b)
        {
            if (a is DBNull) a = null;
            if (b is DBNull) b = null;
            if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
            if (a.GetType() == b.GetType() && a is IComparable c) return c.CompareTo(b);
            return string.CompareOrdinal(a.ToString(), b.ToString());
        }

        /// <summary>
        /// Prints a band (or a container on the page) as one line of its texts.
        /// </summary>
        private void Imprimir(StiComponent banda)
        {
            banda.OnBeforePrint();
            if (!banda.Enabled) return;
            var linha = new StringBuilder();
            var novos = new List<Pendente>();
            Textos(banda as StiContainer, linha, novos);
            string texto = linha.ToString();
            if (texto.Trim().Length > 0)
            {
                foreach (var p in novos) p.Linha = RenderedLines.Count;
                pendentes.AddRange(novos);
                RenderedLines.Add(texto);
            }
            banda.OnAfterPrint();
        }

        private void Textos(StiContainer container, StringBuilder linha, List<Pendente> novos)
        {
            if (container == null) return;
            // In reading order where the layout places every text, else in the listed order.
            var filhos = container.Components.ToList();
            if (filhos.All(c => c.ClientRectangle.Width > 0))
                filhos = filhos.OrderBy(c => Math.Round(c.ClientRectangle.Top, 1)).ThenBy(c => c.ClientRectangle.Left).ToList();
            foreach (var c in filhos)
            {
                c.OnBeforePrint();
                if (!c.Enabled) continue;
                if (c is StiSimpleText t)
                {
                    string v = t.Valor(out bool guardar).Replace("\r\n", " ").Replace('\n', ' ').Trim();
                    if (v.Length == 0) continue;
                    if (linha.Length > 0) linha.Append(" | ");
                    if (guardar) novos.Add(new Pendente { Texto = t, Inicio = linha.Length, Tamanho = v.Length, Pagina = paginaAtual });
                    linha.Append(v);
                }
                else Textos(c as StiContainer, linha, novos);
                c.OnAfterPrint();
            }
        }

        /// <summary>
        /// Replaces the placeholders the text printed so far with what the delegate gives now.
        /// </summary>
        internal void Preencher(StiSimpleText texto, StiGetValue getValue)
        {
            var meus = pendentes.Where(p => p.Texto == texto).OrderByDescending(p => p.Linha).ThenByDescending(p => p.Inicio).ToList();
            int pagina = paginaAtual;
            foreach (var p in meus)
            {
                paginaAtual = p.Pagina;
                string v = getValue(texto) ?? "";
                string l = RenderedLines[p.Linha];
                RenderedLines[p.Linha] = l.Substring(0, p.Inicio) + v + l.Substring(p.Inicio + p.Tamanho);
                foreach (var outro in pendentes.Where(o => o.Linha == p.Linha && o.Inicio > p.Inicio)) outro.Inicio += v.Length - p.Tamanho;
                pendentes.Remove(p);
            }
            paginaAtual = pagina;
        }

        /// <summary>
        /// Writes the rendered lines as a PDF of plain Helvetica text.
        /// </summary>
        public void ExportDocument(StiExportFormat format, string fileName)
        {
            const int porPagina = 64;
            var latin = Encoding.GetEncoding("iso-8859-1");
            var paginas = new List<List<string>>();
            for (int i = 0; i < Math.Max(1, RenderedLines.Count); i += porPagina)
                paginas.Add(RenderedLines.Skip(i).Take(porPagina).ToList());
            var objetos = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", paginas.Select((p, k) => (4 + 2 * k) + " 0 R")) + "] /Count " + paginas.Count + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"
            };
            foreach (var p in paginas)
            {
                var s = new StringBuilder("BT /F1 8 Tf 10 TL 30 810 Td\n");
                foreach (string l in p)
                    s.Append('(').Append(l.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
                s.Append("ET");
                objetos.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (objetos.Count + 2) + " 0 R >>");
                objetos.Add("<< /Length " + latin.GetByteCount(s.ToString()) + " >>\nstream\n" + s + "\nendstream");
            }
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
            using (var f = new FileStream(fileName, FileMode.Create))
            {
                var offsets = new List<long>();
                Action<string> w = t => { var b = latin.GetBytes(t); f.Write(b, 0, b.Length); };
                w("%PDF-1.4\n");
                for (int i = 0; i < objetos.Count; i++)
                {
                    offsets.Add(f.Position);
                    w((i + 1) + " 0 obj\n" + objetos[i] + "\nendobj\n");
                }
                long xref = f.Position;
                w("xref\n0 " + (objetos.Count + 1) + "\n0000000000 65535 f \n");
                foreach (long o in offsets) w(o.ToString("D10") + " 00000 n \n");
                w("trailer\n<< /Size " + (objetos.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            }
        }

        /// <summary>
        /// Lists the rendered lines in a plain window, until it is closed.
        /// </summary>
        public void Show()
        {
            using (var form = new Form { Text = ReportAlias ?? ReportName ?? GetType().Name, Width = 900, Height = 600 })
            {
                var lista = new ListBox { Dock = DockStyle.Fill, Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9f) };
                lista.Items.AddRange(RenderedLines.Cast<object>().ToArray());
                form.Controls.Add(lista);
                form.ShowDialog();
            }
        }
    }
}
