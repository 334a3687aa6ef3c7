/*
 * Gives one queryable per store-database table, each made by handing the context the row type and
 * the table's name as text. The object keeps only the context it was built with and asks it again
 * on every property read, so nothing is cached here. Type and table name are paired by hand on
 * each line, and the string, not the property or type name, picks the table.
 */
using System.Linq;
using Draberix.Beldelin.Entity.Entities.DBSOLUS;
using Draberix.Beldelin.Entity.Entities.DBSOLUS.SAF;

namespace Draberix.Beldelin.Entity.Contexts
{
    /// <summary>
    /// The rows of each table the parts read through DBSOLUSContext.Tables.
    /// </summary>
    public class DBSOLUSTables
    {
        /// <summary>
        /// The only state: every property below goes through this context, so each query runs
        /// against the connection and settings it holds.
        /// </summary>
        private readonly DBSOLUSContext ctx;

        /// <summary>
        /// Internal, so only code in the same assembly can build one; elsewhere the instance has to
        /// come from the context.
        /// </summary>
        internal DBSOLUSTables(DBSOLUSContext contexto)
        {
            ctx = contexto;
        }

        /// <summary>
        /// Each read calls Tabela anew. Renaming the property leaves the table unchanged, because
        /// only the string argument names it.
        /// </summary>
        public IQueryable<EMPRESA> EMPRESA => ctx.Tabela<EMPRESA>("EMPRESA");
        public IQueryable<CDPRODUTOS> CDPRODUTOS => ctx.Tabela<CDPRODUTOS>("CDPRODUTOS");
        public IQueryable<CDTIPOPRODUTO> CDTIPOPRODUTO => ctx.Tabela<CDTIPOPRODUTO>("CDTIPOPRODUTO");
        public IQueryable<CDCFOP> CDCFOP => ctx.Tabela<CDCFOP>("CDCFOP");
        public IQueryable<CDTRANSPORTADORA> CDTRANSPORTADORA => ctx.Tabela<CDTRANSPORTADORA>("CDTRANSPORTADORA");
        public IQueryable<CDMUNICIPIOS> CDMUNICIPIOS => ctx.Tabela<CDMUNICIPIOS>("CDMUNICIPIOS");
        public IQueryable<CDMAPARESUMO> CDMAPARESUMO => ctx.Tabela<CDMAPARESUMO>("CDMAPARESUMO");
        public IQueryable<CDFORNECEDOR> CDFORNECEDOR => ctx.Tabela<CDFORNECEDOR>("CDFORNECEDOR");
        public IQueryable<CDFORMULARIOS> CDFORMULARIOS => ctx.Tabela<CDFORMULARIOS>("CDFORMULARIOS");
        public IQueryable<CDCLIENTES> CDCLIENTES => ctx.Tabela<CDCLIENTES>("CDCLIENTES");
        public IQueryable<CDADMINISTRADORAS> CDADMINISTRADORAS => ctx.Tabela<CDADMINISTRADORAS>("CDADMINISTRADORAS");
        public IQueryable<PARAM_PDV> PARAM_PDV => ctx.Tabela<PARAM_PDV>("PARAM_PDV");
        public IQueryable<NFFAT> NFFAT => ctx.Tabela<NFFAT>("NFFAT");
        public IQueryable<NFENTRADA> NFENTRADA => ctx.Tabela<NFENTRADA>("NFENTRADA");
        public IQueryable<CDUNIDADES> CDUNIDADES => ctx.Tabela<CDUNIDADES>("CDUNIDADES");
        public IQueryable<CDNCM> CDNCM => ctx.Tabela<CDNCM>("CDNCM");
        public IQueryable<CDINFOCOMPLEMENTAR> CDINFOCOMPLEMENTAR => ctx.Tabela<CDINFOCOMPLEMENTAR>("CDINFOCOMPLEMENTAR");
        public IQueryable<CDFORMAPGTO> CDFORMAPGTO => ctx.Tabela<CDFORMAPGTO>("CDFORMAPGTO");
        public IQueryable<CDECFS> CDECFS => ctx.Tabela<CDECFS>("CDECFS");
        public IQueryable<PLANO_CTA_CONTABIL> PLANO_CTA_CONTABIL => ctx.Tabela<PLANO_CTA_CONTABIL>("PLANO_CTA_CONTABIL");
        public IQueryable<NFFATITEMIMPORTACAO> NFFATITEMIMPORTACAO => ctx.Tabela<NFFATITEMIMPORTACAO>("NFFATITEMIMPORTACAO");
        public IQueryable<DOCREFERENCIADO> DOCREFERENCIADO => ctx.Tabela<DOCREFERENCIADO>("DOCREFERENCIADO");
        public IQueryable<CDTRIBUTACAO> CDTRIBUTACAO => ctx.Tabela<CDTRIBUTACAO>("CDTRIBUTACAO");
        public IQueryable<CDTIPONF> CDTIPONF => ctx.Tabela<CDTIPONF>("CDTIPONF");
        public IQueryable<CDDOCFISCALTRANSPORTE> CDDOCFISCALTRANSPORTE => ctx.Tabela<CDDOCFISCALTRANSPORTE>("CDDOCFISCALTRANSPORTE");
        public IQueryable<CDCONTABILISTAS> CDCONTABILISTAS => ctx.Tabela<CDCONTABILISTAS>("CDCONTABILISTAS");
        public IQueryable<CDALTERPRODUTOS> CDALTERPRODUTOS => ctx.Tabela<CDALTERPRODUTOS>("CDALTERPRODUTOS");
        public IQueryable<CDALIQUOTA> CDALIQUOTA => ctx.Tabela<CDALIQUOTA>("CDALIQUOTA");
        /// <summary>
        /// Property, type and table name are all lower case here; the string is passed exactly as
        /// written.
        /// </summary>
        public IQueryable<fis_doc_icms> fis_doc_icms => ctx.Tabela<fis_doc_icms>("fis_doc_icms");
        /// <summary>
        /// Here the property and table name are upper case but the type is cad_sat, so a rename of
        /// the type leaves the table string untouched.
        /// </summary>
        public IQueryable<cad_sat> CAD_SAT => ctx.Tabela<cad_sat>("CAD_SAT");
    }
}
