/*
 * Reads program settings from the PARAMETROS table in three groups that share one connection.
 * Building Parametros reads nothing: each group keeps its defaults until its Open runs. Open loads
 * every NOME/VALOR row of its group and passes the subclass's Carregar a lookup that gives "" for
 * a missing name. Carregar then converts each value with ConvertValue.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Draberix.Class;
using Draberix.Database;

namespace Draberix.Beldelin.Param
{
    /// <summary>
    /// The program's parameters, kept in the table PARAMETROS by group (Geral, Compras, Vendas)
    /// and name. Each group is read by its Open.
    /// </summary>
    public class Parametros
    {
        /// <summary>
        /// Reads of these groups before Open see only the initial values: "", 0 or false.
        /// </summary>
        public ParamGeral Geral { get; }
        public ParamCompras Compras { get; }
        public ParamVendas Vendas { get; }

        /// <summary>
        /// All three groups get the same connection; none of them is opened here.
        /// </summary>
        public Parametros(DatabaseConnection db)
        {
            Geral = new ParamGeral(db);
            Compras = new ParamCompras(db);
            Vendas = new ParamVendas(db);
        }
    }

    public abstract class GrupoParametros
    {
        private readonly DatabaseConnection db;
        private readonly string grupo;

        protected GrupoParametros(DatabaseConnection db, string grupo)
        {
            this.db = db;
            this.grupo = grupo;
        }

        /// <summary>
        /// Reads the group's values; with no connection the defaults stay.
        /// </summary>
        public void Open()
        {
            // With no connection, or one not Connected, Open returns before Carregar runs, so
            // earlier values, defaults or a previous load, stay as they were.
            if (db == null || db.Status != enmDatabaseStatus.Connected) return;
            // Names match in any case, and a later row with the same name (case ignored)
            // overwrites an earlier one.
            var valores = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // grupo is passed as the value of @p0. Only the first table of the result is read.
            foreach (DataRow r in db.AsDataset("SELECT NOME, VALOR FROM PARAMETROS WHERE GRUPO = @p0", grupo).Tables[0].Rows)
                valores[ConvertValue.ToString(r["NOME"])] = ConvertValue.ToString(r["VALOR"]);
            // A name with no row gives "", which ConvertValue turns into 0 for ToInt and false for
            // ToBool, and leaves as "" for strings.
            Carregar(nome => valores.TryGetValue(nome, out string v) ? v : "");
        }

        /// <summary>
        /// Called only from Open, after the rows are loaded; each override assigns all of its own
        /// properties.
        /// </summary>
        protected abstract void Carregar(Func<string, string> valor);
    }

    public class ParamGeral : GrupoParametros
    {
        /// <summary>
        /// Carregar assigns this on every Open, so a missing row resets it to "".
        /// </summary>
        public string PathSintegra { get; set; } = "";

        public ParamGeral(DatabaseConnection db) : base(db, "Geral") { }

        protected override void Carregar(Func<string, string> valor)
        {
            PathSintegra = valor("PathSintegra");
        }
    }

    public class ParamCompras : GrupoParametros
    {
        public int IdCdTipoEstoque { get; set; }

        public ParamCompras(DatabaseConnection db) : base(db, "Compras") { }

        protected override void Carregar(Func<string, string> valor)
        {
            // Text that is not a number gives 0, and decimal text is cut toward zero: "7.9" gives
            // 7.
            IdCdTipoEstoque = ConvertValue.ToInt(valor("IdCdTipoEstoque"));
        }
    }

    public class ParamVendas : GrupoParametros
    {
        public int CodFormNfe { get; set; }
        public bool GeraNFE { get; set; }
        public bool Truncar_Vlr_Prod { get; set; }
        public string UrlNFEWebService { get; set; } = "";

        public ParamVendas(DatabaseConnection db) : base(db, "Vendas") { }

        protected override void Carregar(Func<string, string> valor)
        {
            CodFormNfe = ConvertValue.ToInt(valor("CodFormNfe"));
            // True only for S, 1, TRUE, T or Y in any case; a missing row gives false.
            GeraNFE = ConvertValue.ToBool(valor("GeraNFE"));
            Truncar_Vlr_Prod = ConvertValue.ToBool(valor("Truncar_Vlr_Prod"));
            UrlNFEWebService = valor("UrlNFEWebService");
        }
    }
}
