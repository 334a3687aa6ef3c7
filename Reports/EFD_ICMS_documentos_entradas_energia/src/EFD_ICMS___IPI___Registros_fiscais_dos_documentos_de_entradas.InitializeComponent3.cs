/*
 * Finishes building a Stimulsoft report over entry documents: it links the remaining components to
 * their pages and parents, attaches render event handlers, fills each band and page with its
 * components in layout order, and defines the DBBeldelin data source and its SQL database. The
 * report has two pages: Totais, with nested group bands over DBBeldelin, and Documentos, with a
 * per-document data band. When DBBeldelin connects, GetDBBeldelin_SqlCommand sets its query. The
 * nested DBBeldelinDataSource class then serves each column of the current row as a string
 * property. Every component field used here must already be assigned before InitializeComponent3
 * runs, since each line dereferences them.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Dialogs;
using Stimulsoft.Report.Components;

namespace Reports
{
    /// <summary>
    /// Класс, описывающий отчет EFD_ICMS./ IPI - Registros fiscais dos documentos de entradas в новом потомке Stimulsoft.Report.StiReport
    /// </summary>
    public partial class EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_entradas : Stimulsoft.Report.StiReport
    {
        public void InitializeComponent3()
        {
        // Each component gets two links: Page names the page it is drawn on and Parent names its
        // direct container, so Text56 and Text59 hang under GroupHeaderBand1 while still belonging
        // to Documentos. These links should agree with the Components lists filled further down.
        this.Text56.Parent = this.GroupHeaderBand1;
        this.Text59.Page = this.Documentos;
        this.Text59.Parent = this.GroupHeaderBand1;
        // Bands sit directly on the page, so for DataBand1 both Page and Parent are Documentos,
        // unlike the text boxes placed inside it.
        this.DataBand1.Page = this.Documentos;
        this.DataBand1.Parent = this.Documentos;
        // These seven text boxes, Text10 through Text35, are the same ones added to
        // DataBand1.Components below, in the same order.
        this.Text10.Page = this.Documentos;
        this.Text10.Parent = this.DataBand1;
        this.Text11.Page = this.Documentos;
        this.Text11.Parent = this.DataBand1;
        this.Text32.Page = this.Documentos;
        this.Text32.Parent = this.DataBand1;
        this.Text50.Page = this.Documentos;
        this.Text50.Parent = this.DataBand1;
        this.Text52.Page = this.Documentos;
        this.Text52.Parent = this.DataBand1;
        this.Text58.Page = this.Documentos;
        this.Text58.Parent = this.DataBand1;
        this.Text35.Page = this.Documentos;
        this.Text35.Parent = this.DataBand1;
        // GroupFooterBand1 is a page-level band like DataBand1, so Documentos is both its Page and
        // its Parent; it is listed right after DataBand1 in Documentos.Components.
        this.GroupFooterBand1.Page = this.Documentos;
        this.GroupFooterBand1.Parent = this.Documentos;
        // Begin, Rendering and End handlers are attached to GroupHeaderAliquota and
        // DataBandDBBeldelin, the innermost group header and the data band on Totais, so the
        // engine calls them as those bands are rendered.
        this.GroupHeaderAliquota.BeginRender += new System.EventHandler(this.GroupHeaderAliquota__BeginRender);
        this.GroupHeaderAliquota.EndRender += new System.EventHandler(this.GroupHeaderAliquota__EndRender);
        this.DataBandDBBeldelin.BeginRender += new System.EventHandler(this.DataBandDBBeldelin__BeginRender);
        this.DataBandDBBeldelin.EndRender += new System.EventHandler(this.DataBandDBBeldelin__EndRender);
        this.GroupHeaderAliquota.Rendering += new System.EventHandler(this.GroupHeaderAliquota__Rendering);
        this.DataBandDBBeldelin.Rendering += new System.EventHandler(this.DataBandDBBeldelin__Rendering);
        // The report-level EndRender handler runs once the whole report has been rendered, after
        // both pages.
        this.EndRender += new System.EventHandler(this.EFD_ICMS___IPI___Registros_fiscais_dos_documentos_de_entradasWordsToEnd__EndRender);
        // AggregateFunctions lists the totals objects the engine evaluates. By name, the first
        // four pair with the sum boxes in GroupFooterAliquota (txtBaseIcms, txtVlrIcms, txtBaseSt,
        // txtVlrSt) and the last four with the grand-total boxes in FooterTotal.
        this.AggregateFunctions = new object[] {
			this.txtBaseIcms_Sum,
			this.txtVlrIcms_Sum,
			this.txtBaseSt_Sum,
			this.txtVlrSt_Sum,
			this.txtTotBaseIcms_Sum,
			this.txtTotVlrIcms_Sum,
			this.txtTotBaseSt_Sum,
			this.txtTotVlrSt_Sum};
        // Clear comes before each AddRange so that the list holds exactly these components even if
        // it was filled before; because AddRange appends, a repeated call without Clear would add
        // duplicates.
        this.PageHeaderBand2.Components.Clear();
        this.PageHeaderBand2.Components.AddRange(new StiComponent[] {
			this.Text34,
			this.Text36,
			this.Text37,
			this.Text39,
			this.Text42,
			this.Text43,
			this.Text44,
			this.Text46,
			this.Text48,
			this.lblResumo,
			this.lblSituacao,
			this.lblCst,
			this.lblCfop,
			this.lblVlrSt,
			this.lblBaseSt,
			this.lblVlrIcms,
			this.lblBaseIcms,
			this.lblAliquota});
        this.PageFooterBand2.Components.Clear();
        this.PageFooterBand2.Components.AddRange(new StiComponent[] {
			this.Text57,
			this.Text60});
        // GroupFooterAliquota carries the key columns (CST, CFOP, aliquota, situation) next to the
        // four amount boxes, so each footer shows one group's keys beside its amounts.
        this.GroupFooterAliquota.Components.Clear();
        this.GroupFooterAliquota.Components.AddRange(new StiComponent[] {
			this.txtCst,
			this.txtCfop,
			this.txtAliquota,
			this.txtBaseIcms,
			this.txtVlrIcms,
			this.txtBaseSt,
			this.txtVlrSt,
			this.txtSituacao});
        this.FooterTotal.Components.Clear();
        this.FooterTotal.Components.AddRange(new StiComponent[] {
			this.txtTotal,
			this.txtTotBaseIcms,
			this.txtTotVlrIcms,
			this.txtTotBaseSt,
			this.txtTotVlrSt});
        // Band order on Totais is structural. Group headers run from the outermost, Situacao,
        // through Cst and Cfop to Aliquota, then comes the data band, then the footers in reverse
        // nesting order, so each footer closes the group opened by its matching header. Reordering
        // this list changes how the groups nest.
        this.Totais.Components.Clear();
        this.Totais.Components.AddRange(new StiComponent[] {
			this.PageHeaderBand2,
			this.PageFooterBand2,
			this.HeaderTotal,
			this.GroupHeaderSituacao,
			this.GroupHeaderCst,
			this.GroupHeaderCfop,
			this.GroupHeaderAliquota,
			this.DataBandDBBeldelin,
			this.GroupFooterAliquota,
			this.GroupFooterCfop,
			this.GroupFooterCst,
			this.GroupFooterSituacao,
			this.FooterTotal});
        // PageHeaderBand1 takes 28 text boxes, and as a page header band it repeats at the top of
        // each Documentos page.
        this.PageHeaderBand1.Components.Clear();
        this.PageHeaderBand1.Components.AddRange(new StiComponent[] {
			this.Text13,
			this.Text5,
			this.Text20,
			this.Text18,
			this.Text19,
			this.Text21,
			this.Text22,
			this.Text24,
			this.Text25,
			this.Text2,
			this.Text3,
			this.Text9,
			this.Text16,
			this.Text17,
			this.Text23,
			this.Text26,
			this.Text30,
			this.Text38,
			this.Text40,
			this.Text41,
			this.Text45,
			this.Text1,
			this.Text12,
			this.Text14,
			this.Text15,
			this.Text27,
			this.Text31,
			this.Text33});
        this.PageFooterBand1.Components.Clear();
        this.PageFooterBand1.Components.AddRange(new StiComponent[] {
			this.Text6,
			this.Text7});
        // GroupHeaderBand1 takes twelve boxes, ending with Text56 and Text59, whose Page and
        // Parent were set at the top of this method.
        this.GroupHeaderBand1.Components.Clear();
        this.GroupHeaderBand1.Components.AddRange(new StiComponent[] {
			this.Text4,
			this.Text8,
			this.Text28,
			this.Text29,
			this.Text47,
			this.Text49,
			this.Text51,
			this.Text53,
			this.Text54,
			this.Text55,
			this.Text56,
			this.Text59});
        this.DataBand1.Components.Clear();
        // These text boxes are repeated for each DBBeldelin row, which gives the per-document detail
        // lines.
        this.DataBand1.Components.AddRange(new StiComponent[] {
			this.Text10,
			this.Text11,
			this.Text32,
			this.Text50,
			this.Text52,
			this.Text58,
			this.Text35});
        // Documentos follows the same structural order as Totais: page header and page footer,
        // HeaderBand1, then a single group level around DataBand1.
        this.Documentos.Components.Clear();
        this.Documentos.Components.AddRange(new StiComponent[] {
			this.PageHeaderBand1,
			this.PageFooterBand1,
			this.HeaderBand1,
			this.GroupHeaderBand1,
			this.DataBand1,
			this.GroupFooterBand1});
        // Pages render in list order, so Totais with its grouped sums comes before the Documentos
        // detail listing.
        this.Pages.Clear();
        this.Pages.AddRange(new StiPage[] {
			this.Totais,
			this.Documentos});
        // Every column is declared as string, including the dates and amounts, so any arithmetic
        // or date comparison has to convert the text first. These names must match the SQL aliases
        // and the names passed to this[...] in DBBeldelinDataSource.
        this.DBBeldelin.Columns.AddRange(new Stimulsoft.Report.Dictionary.StiDataColumn[] {
			new Stimulsoft.Report.Dictionary.StiDataColumn("ID", "ID", "ID", typeof(string)),
			new Stimulsoft.Report.Dictionary.StiDataColumn("DTENTRADA", "DTENTRADA", "DTENTRADA", typeof(string)),
			new Stimulsoft.Report.Dictionary.StiDataColumn("DTEMISSAO", "DTEMISSAO", "DTEMISSAO", typeof(string)),
			new Stimulsoft.Report.Dictionary.StiDataColumn("NRDOC", "NRDOC", "NRDOC", typeof(string)),
			new Stimulsoft.Report.Dictionary.StiDataColumn("MODELO", "MODELO", "MODELO", typeof(string)),
			new Stimulsoft.Report.Dictionary.StiDataColumn("SERIE", "SERIE", "SERIE", typeof(string)),
			new Stimulsoft.Report.Dictionary.StiDataColumn("SUBSERIE", "SUBSERIE", "SUBSERIE", typeof(string)),
			new Stimulsoft.Report.Dictionary.StiDataColumn("SITUACAO", "SITUACAO", "SITUACAO", typeof(string)),
			new Stimulsoft.Report.Dictionary.StiDataColumn("CNPJ_CPF", "CNPJ_CPF", "CNPJ_CPF", typeof(string)),
			new Stimulsoft.Report.Dictionary.StiDataColumn("IE", "IE", "IE", typeof(string)),
			new Stimulsoft.Report.Dictionary.StiDataColumn("UF", "UF", "UF", typeof(string)),
			new Stimulsoft.Report.Dictionary.StiDataColumn("MUNICIPIO", "MUNICIPIO", "MUNICIPIO", typeof(string)),
			new Stimulsoft.Report.Dictionary.StiDataColumn("RAZAO", "RAZAO", "RAZAO", typeof(string)),
			new Stimulsoft.Report.Dictionary.StiDataColumn("CST", "CST", "CST", typeof(string)),
			new Stimulsoft.Report.Dictionary.StiDataColumn("CFOP", "CFOP", "CFOP", typeof(string)),
			new Stimulsoft.Report.Dictionary.StiDataColumn("ALIQUOTA", "ALIQUOTA", "ALIQUOTA", typeof(string)),
			new Stimulsoft.Report.Dictionary.StiDataColumn("BASEICMS", "BASEICMS", "BASEICMS", typeof(string)),
			new Stimulsoft.Report.Dictionary.StiDataColumn("VLRICMS", "VLRICMS", "VLRICMS", typeof(string)),
			new Stimulsoft.Report.Dictionary.StiDataColumn("BASEST", "BASEST", "BASEST", typeof(string)),
			new Stimulsoft.Report.Dictionary.StiDataColumn("VLRST", "VLRST", "VLRST", typeof(string)),
			new Stimulsoft.Report.Dictionary.StiDataColumn("RAZAO_EMPRESA", "RAZAO_EMPRESA", "RAZAO_EMPRESA", typeof(string)),
			new Stimulsoft.Report.Dictionary.StiDataColumn("FANTASIA_EMPRESA", "FANTASIA_EMPRESA", "FANTASIA_EMPRESA", typeof(string)),
			new Stimulsoft.Report.Dictionary.StiDataColumn("CNPJ_EMPRESA", "CNPJ_EMPRESA", "CNPJ_EMPRESA", typeof(string)),
			new Stimulsoft.Report.Dictionary.StiDataColumn("DTINICIAL", "DTINICIAL", "DTINICIAL", typeof(string)),
			new Stimulsoft.Report.Dictionary.StiDataColumn("DTFINAL", "DTFINAL", "DTFINAL", typeof(string))});
        // DBBeldelin has to be in DataSources for the bands and aggregates to find it by the name
        // given in its constructor.
        this.DataSources.Add(this.DBBeldelin);
        // The name "DBBeldelinConnection" has to match the first argument passed to the
        // DBBeldelinDataSource base constructor, because the data source finds its database by that
        // name.
        this.Dictionary.Databases.Add(new Stimulsoft.Report.Dictionary.StiSqlDatabase("DBBeldelinConnection", "DBBeldelinConnection", @"Data Source=(local)\sqlexpress;Initial Catalog=DbBeldelin", false));
        // Connecting fires as the source opens its connection, so the query text is assigned just
        // before each connection; without this handler, DBBeldelin would run only whatever
        // SqlCommand it already held.
        this.DBBeldelin.Connecting += new System.EventHandler(this.GetDBBeldelin_SqlCommand);
        }

        /// <summary>
        /// Runs as the Connecting handler and leaves sender and e unused. The two SELECTs return
        /// two rows that match in every column except CST ('14' versus '196') and ALIQUOTA ('16'
        /// versus '156'), so any grouping on those columns puts the rows in separate groups, while
        /// grouping on any other column keeps them together.
        /// </summary>
        public void GetDBBeldelin_SqlCommand(object sender, System.EventArgs e)
        {
            {
                // Both SELECT branches return every column as a string literal, which matches the
                // typeof(string) declarations above, and UNION ALL keeps both rows even if they
                // are identical. The aliases must be spelled exactly as the declared column names,
                // because the report binds by name. Only aliases that also appear in the column
                // declarations are exposed through DBBeldelinDataSource.
                DBBeldelin.SqlCommand = ToString(@"SELECT
	'1' AS 'ID',
	'2' AS 'DTENTRADA',
	'3' AS 'DTEMISSAO',
	'4' AS 'NRDOC',	
	'5' AS 'MODELO',	
	'6' AS 'SERIE',
	'7' AS 'SUBSERIE',
	'8' AS 'SITUACAO',
	'9' AS 'CNPJ_CPF',
	'10' AS 'IE',
	'11' AS 'UF',
	'12' AS 'MUNICIPIO',
	'13' AS 'RAZAO',
	'14' AS 'CST',
	'15' AS 'CFOP',
	'16' AS 'ALIQUOTA',	
	'18' AS 'BASEICMS',
	'19' AS 'VLRICMS',
	'20' AS 'BASEST',
	'21' AS 'VLRST',
	'22' AS 'VLRIPI',
	'23' AS 'VLRREDBASEICMS',
	'' AS RAZAO_EMPRESA,
	'' AS FANTASIA_EMPRESA,
	'' AS CNPJ_EMPRESA,
	'' AS DTINICIAL,
	'' AS DTFINAL

UNION ALL

SELECT
	'1' AS 'ID',
	'2' AS 'DTENTRADA',
	'3' AS 'DTEMISSAO',
	'4' AS 'NRDOC',	
	'5' AS 'MODELO',	
	'6' AS 'SERIE',
	'7' AS 'SUBSERIE',
	'8' AS 'SITUACAO',
	'9' AS 'CNPJ_CPF',
	'10' AS 'IE',
	'11' AS 'UF',
	'12' AS 'MUNICIPIO',
	'13' AS 'RAZAO',
	'196' AS 'CST',
	'15' AS 'CFOP',
	'156' AS 'ALIQUOTA',	
	'18' AS 'BASEICMS',
	'19' AS 'VLRICMS',
	'20' AS 'BASEST',
	'21' AS 'VLRST',
	'22' AS 'VLRIPI',
	'23' AS 'VLRREDBASEICMS',
	'' AS RAZAO_EMPRESA,
	'' AS FANTASIA_EMPRESA,
	'' AS CNPJ_EMPRESA,
	'' AS DTINICIAL,
	'' AS DTFINAL");
            }
        }
        /// <summary>
        /// Источник данных DBBeldelin
        /// </summary>
        public class DBBeldelinDataSource : Stimulsoft.Report.Dictionary.StiSqlSource
        {
            /// <summary>
            /// The base call ties this source to the "DBBeldelinConnection" database and gives it the
            /// name "DBBeldelin", which is what the report expressions and the DBBeldelin field refer to.
            /// </summary>
            public DBBeldelinDataSource() : 
                    base("DBBeldelinConnection", "DBBeldelin", "DBBeldelin", "", false, false, 30)
            {
            }
            
            /// <summary>
            /// Колонка данных DBBeldelin.ID
            /// </summary>
            public virtual string ID
            {
                // this["ID"] reads the ID column from the source's current row, ChangeType
                // converts that value to string, and the cast gives report expressions a typed
                // result. Every property below follows this same pattern with its own column name.
                get
                {
                    return ((string)(ChangeType(this["ID"], typeof(string), true)));
                }
            }

            /// <summary>
            /// Колонка данных DBBeldelin.DTENTRADA
            /// </summary>
            public virtual string DTENTRADA
            {
                get
                {
                    return ((string)(ChangeType(this["DTENTRADA"], typeof(string), true)));
                }
            }

            /// <summary>
            /// Колонка данных DBBeldelin.DTEMISSAO
            /// </summary>
            public virtual string DTEMISSAO
            {
                get
                {
                    return ((string)(ChangeType(this["DTEMISSAO"], typeof(string), true)));
                }
            }

            /// <summary>
            /// Колонка данных DBBeldelin.NRDOC
            /// </summary>
            public virtual string NRDOC
            {
                // NRDOC comes from the current row only, so reading it outside row iteration gives
                // whichever row the source is positioned on.
                get
                {
                    return ((string)(ChangeType(this["NRDOC"], typeof(string), true)));
                }
            }

            /// <summary>
            /// Колонка данных DBBeldelin.MODELO
            /// </summary>
            public virtual string MODELO
            {
                get
                {
                    return ((string)(ChangeType(this["MODELO"], typeof(string), true)));
                }
            }

            /// <summary>
            /// Колонка данных DBBeldelin.SERIE
            /// </summary>
            public virtual string SERIE
            {
                get
                {
                    return ((string)(ChangeType(this["SERIE"], typeof(string), true)));
                }
            }

            /// <summary>
            /// Колонка данных DBBeldelin.SUBSERIE
            /// </summary>
            public virtual string SUBSERIE
            {
                get
                {
                    return ((string)(ChangeType(this["SUBSERIE"], typeof(string), true)));
                }
            }

            /// <summary>
            /// Колонка данных DBBeldelin.SITUACAO
            /// </summary>
            public virtual string SITUACAO
            {
                // SITUACAO feeds the outermost group level on Totais, since GroupHeaderSituacao is
                // listed first among the group headers.
                get
                {
                    return ((string)(ChangeType(this["SITUACAO"], typeof(string), true)));
                }
            }

            /// <summary>
            /// Колонка данных DBBeldelin.CNPJ_CPF
            /// </summary>
            public virtual string CNPJ_CPF
            {
                get
                {
                    return ((string)(ChangeType(this["CNPJ_CPF"], typeof(string), true)));
                }
            }

            /// <summary>
            /// Колонка данных DBBeldelin.IE
            /// </summary>
            public virtual string IE
            {
                get
                {
                    return ((string)(ChangeType(this["IE"], typeof(string), true)));
                }
            }

            /// <summary>
            /// Колонка данных DBBeldelin.UF
            /// </summary>
            public virtual string UF
            {
                get
                {
                    return ((string)(ChangeType(this["UF"], typeof(string), true)));
                }
            }

            /// <summary>
            /// Колонка данных DBBeldelin.MUNICIPIO
            /// </summary>
            public virtual string MUNICIPIO
            {
                get
                {
                    return ((string)(ChangeType(this["MUNICIPIO"], typeof(string), true)));
                }
            }

            /// <summary>
            /// Колонка данных DBBeldelin.RAZAO
            /// </summary>
            public virtual string RAZAO
            {
                get
                {
                    return ((string)(ChangeType(this["RAZAO"], typeof(string), true)));
                }
            }

            /// <summary>
            /// Колонка данных DBBeldelin.CST
            /// </summary>
            public virtual string CST
            {
                get
                {
                    return ((string)(ChangeType(this["CST"], typeof(string), true)));
                }
            }

            /// <summary>
            /// Колонка данных DBBeldelin.CFOP
            /// </summary>
            public virtual string CFOP
            {
                get
                {
                    return ((string)(ChangeType(this["CFOP"], typeof(string), true)));
                }
            }

            /// <summary>
            /// Колонка данных DBBeldelin.ALIQUOTA
            /// </summary>
            public virtual string ALIQUOTA
            {
                get
                {
                    return ((string)(ChangeType(this["ALIQUOTA"], typeof(string), true)));
                }
            }

            /// <summary>
            /// Колонка данных DBBeldelin.BASEICMS
            /// </summary>
            public virtual string BASEICMS
            {
                get
                {
                    return ((string)(ChangeType(this["BASEICMS"], typeof(string), true)));
                }
            }

            /// <summary>
            /// Колонка данных DBBeldelin.VLRICMS
            /// </summary>
            public virtual string VLRICMS
            {
                get
                {
                    return ((string)(ChangeType(this["VLRICMS"], typeof(string), true)));
                }
            }

            /// <summary>
            /// Колонка данных DBBeldelin.BASEST
            /// </summary>
            public virtual string BASEST
            {
                get
                {
                    return ((string)(ChangeType(this["BASEST"], typeof(string), true)));
                }
            }

            /// <summary>
            /// Колонка данных DBBeldelin.VLRST
            /// </summary>
            public virtual string VLRST
            {
                get
                {
                    return ((string)(ChangeType(this["VLRST"], typeof(string), true)));
                }
            }

            /// <summary>
            /// Колонка данных DBBeldelin.RAZAO_EMPRESA
            /// </summary>
            public virtual string RAZAO_EMPRESA
            {
                get
                {
                    return ((string)(ChangeType(this["RAZAO_EMPRESA"], typeof(string), true)));
                }
            }

            /// <summary>
            /// Колонка данных DBBeldelin.FANTASIA_EMPRESA
            /// </summary>
            public virtual string FANTASIA_EMPRESA
            {
                get
                {
                    return ((string)(ChangeType(this["FANTASIA_EMPRESA"], typeof(string), true)));
                }
            }

            /// <summary>
            /// Колонка данных DBBeldelin.CNPJ_EMPRESA
            /// </summary>
            public virtual string CNPJ_EMPRESA
            {
                get
                {
                    return ((string)(ChangeType(this["CNPJ_EMPRESA"], typeof(string), true)));
                }
            }

            /// <summary>
            /// Колонка данных DBBeldelin.DTINICIAL
            /// </summary>
            public virtual string DTINICIAL
            {
                get
                {
                    return ((string)(ChangeType(this["DTINICIAL"], typeof(string), true)));
                }
            }

            /// <summary>
            /// Колонка данных DBBeldelin.DTFINAL
            /// </summary>
            public virtual string DTFINAL
            {
                get
                {
                    return ((string)(ChangeType(this["DTFINAL"], typeof(string), true)));
                }
            }
        }
    }
}
