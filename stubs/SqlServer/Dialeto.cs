// Stand-in for Microsoft SQL Server: writes one parsed T-SQL statement or expression in
// PostgreSQL's dialect. The statement's own tokens are copied, except where a fragment needs
// another form: TOP n becomes LIMIT n, DATEPART(part, x) EXTRACT(part FROM x), CONVERT a CAST,
// SQL Server types PostgreSQL types, 'alias' "alias", #temp and [bracketed] names plain ones,
// UPDATE ... FROM t alias JOIN ... PostgreSQL's UPDATE t alias ... FROM ... WHERE, and each
// @variable a parameter.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using Npgsql;

namespace SqlServer
{
    internal class Dialeto : TSqlFragmentVisitor
    {
        private class Troca
        {
            public int Ate;
            public Func<string> Texto;
            public bool Ativa;
        }

        private static readonly Dictionary<string, string> partes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "year", "YEAR" }, { "yy", "YEAR" }, { "yyyy", "YEAR" },
            { "month", "MONTH" }, { "mm", "MONTH" }, { "m", "MONTH" },
            { "day", "DAY" }, { "dd", "DAY" }, { "d", "DAY" }
        };

        private readonly IList<TSqlParserToken> tokens;
        private readonly Lote lote;
        private readonly Dictionary<int, List<Troca>> trocas = new Dictionary<int, List<Troca>>();
        private readonly Dictionary<string, ScalarExpression> substituicoes = new Dictionary<string, ScalarExpression>(StringComparer.OrdinalIgnoreCase);
        public readonly List<NpgsqlParameter> Parametros = new List<NpgsqlParameter>();

        private Dialeto(TSqlFragment fragmento, Lote lote)
        {
            tokens = fragmento.ScriptTokenStream;
            this.lote = lote;
            fragmento.Accept(this);
        }

        /// <summary>
        /// The statement (without OPTION hints) or expression as PostgreSQL reads it.
        /// </summary>
        public static Dialeto De(TSqlFragment fragmento, Lote lote, out string sql)
        {
            var d = new Dialeto(fragmento, lote);
            int ate = fragmento.LastTokenIndex;
            if (fragmento is SelectStatement sel) ate = sel.QueryExpression.LastTokenIndex;
            sql = fragmento is UpdateStatement upd ? d.Update(upd.UpdateSpecification) : d.Texto(fragmento.FirstTokenIndex, ate);
            return d;
        }

        private void Trocar(TSqlFragment f, Func<string> texto)
        {
            Trocar(f.FirstTokenIndex, f.LastTokenIndex, texto);
        }

        private void Trocar(int de, int ate, Func<string> texto)
        {
            if (!trocas.TryGetValue(de, out var lista)) trocas[de] = lista = new List<Troca>();
            lista.Add(new Troca { Ate = ate, Texto = texto });
        }

        private string Texto(TSqlFragment f)
        {
            return Texto(f.FirstTokenIndex, f.LastTokenIndex);
        }

        private string Texto(int de, int ate)
        {
            var sb = new StringBuilder();
            for (int i = de; i <= ate; i++)
            {
                Troca t = null;
                if (trocas.TryGetValue(i, out var lista))
                    t = lista.Where(x => !x.Ativa && x.Ate <= ate).OrderByDescending(x => x.Ate).FirstOrDefault();
                if (t != null)
                {
                    t.Ativa = true;
                    sb.Append(' ').Append(t.Texto()).Append(' ');
                    t.Ativa = false;
                    i = t.Ate;
                    continue;
                }
                var tk = tokens[i];
                switch (tk.TokenType)
                {
                    case TSqlTokenType.SingleLineComment:
                    case TSqlTokenType.MultilineComment:
                        sb.Append(' ');
                        break;
                    case TSqlTokenType.QuotedIdentifier:
                        string nome = tk.Text.Substring(1, tk.Text.Length - 2);
                        sb.Append(tk.Text[0] == '[' ? Nome(nome) : tk.Text);
                        break;
                    case TSqlTokenType.Identifier:
                        sb.Append(tk.Text.StartsWith("#") ? Nome(tk.Text) : tk.Text);
                        break;
                    default:
                        sb.Append(tk.Text);
                        break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// A bracketed or #temp name as PostgreSQL takes it; temp names keep their # quoted.
        /// </summary>
        private static string Nome(string nome)
        {
            if (Regex.IsMatch(nome, "^[A-Za-z_][A-Za-z0-9_]*$")) return nome;
            return "\"" + nome.ToLowerInvariant().Replace("\"", "\"\"") + "\"";
        }

        public override void ExplicitVisit(VariableReference node)
        {
            Trocar(node, () =>
            {
                if (substituicoes.TryGetValue(node.Name, out var expr))
                {
                    substituicoes.Remove(node.Name);
                    string tipo = lote.TipoPg(node.Name);
                    string texto = tipo == null ? "(" + Texto(expr) + ")" : "CAST((" + Texto(expr) + ") AS " + tipo + ")";
                    substituicoes[node.Name] = expr;
                    return texto;
                }
                var p = lote.Parametro(node.Name);
                p.ParameterName = "p" + Parametros.Count;
                Parametros.Add(p);
                return "@" + p.ParameterName;
            });
        }

        public override void ExplicitVisit(GlobalVariableExpression node)
        {
            if (string.Equals(node.Name, "@@FETCH_STATUS", StringComparison.OrdinalIgnoreCase))
                Trocar(node, () => lote.FetchStatus.ToString());
        }

        public override void ExplicitVisit(QuerySpecification node)
        {
            var top = node.TopRowFilter;
            if (top != null)
            {
                Trocar(top, () => "");
                Trocar(node, () => Texto(node) + " LIMIT " + Texto(top.Expression));
            }
            base.ExplicitVisit(node);
        }

        public override void ExplicitVisit(SelectScalarExpression node)
        {
            if (node.ColumnName?.ValueExpression is StringLiteral alias)
                Trocar(node.ColumnName, () => "\"" + alias.Value.Replace("\"", "\"\"") + "\"");
            base.ExplicitVisit(node);
        }

        public override void ExplicitVisit(SelectSetVariable node)
        {
            // SELECT @v = expr: the query gives expr; the batch assigns it.
            Trocar(node, () => Texto(node.Expression));
            base.ExplicitVisit(node);
        }

        public override void ExplicitVisit(FunctionCall node)
        {
            if (string.Equals(node.FunctionName.Value, "DATEPART", StringComparison.OrdinalIgnoreCase) && node.Parameters.Count == 2
                && partes.TryGetValue(Texto(node.Parameters[0]).Trim(), out string parte))
                Trocar(node, () => "CAST(EXTRACT(" + parte + " FROM " + Texto(node.Parameters[1]) + ") AS integer)");
            base.ExplicitVisit(node);
        }

        public override void ExplicitVisit(ConvertCall node)
        {
            Trocar(node, () => "CAST(" + Texto(node.Parameter) + " AS " + Texto(node.DataType) + ")");
            base.ExplicitVisit(node);
        }

        public override void ExplicitVisit(SqlDataTypeReference node)
        {
            string tipo = Tipo(node);
            if (tipo != null) Trocar(node, () => tipo);
        }

        public override void ExplicitVisit(CreateTableStatement node)
        {
            if (node.SchemaObjectName.BaseIdentifier.Value.StartsWith("#"))
                Trocar(node.FirstTokenIndex, node.FirstTokenIndex, () => "CREATE TEMP");
            base.ExplicitVisit(node);
        }

        /// <summary>
        /// The PostgreSQL name of a SQL Server type that PostgreSQL does not know; null for the rest.
        /// </summary>
        internal static string Tipo(SqlDataTypeReference t)
        {
            bool max = t.Parameters.Count == 1 && t.Parameters[0] is MaxLiteral;
            string tamanho = t.Parameters.Count == 1 && !max ? "(" + t.Parameters[0].Value + ")" : "";
            switch (t.SqlDataTypeOption)
            {
                case SqlDataTypeOption.VarChar:
                case SqlDataTypeOption.NVarChar:
                    return max ? "text" : "varchar" + tamanho;
                case SqlDataTypeOption.NChar:
                    return "char" + tamanho;
                case SqlDataTypeOption.NText:
                case SqlDataTypeOption.Sql_Variant:
                    return "text";
                case SqlDataTypeOption.DateTime:
                case SqlDataTypeOption.DateTime2:
                case SqlDataTypeOption.SmallDateTime:
                    return "timestamp";
                default:
                    return null;
            }
        }

        /// <summary>
        /// UPDATE t SET ... FROM t alias JOIN u ON c (or FROM t alias, u) names t twice for
        /// PostgreSQL: the target takes the alias, the join condition moves to WHERE. A SET
        /// @v = expr gives expr to the clauses after it.
        /// </summary>
        private string Update(UpdateSpecification u)
        {
            string alvo = Texto(u.Target);
            var sets = new List<string>();
            foreach (var c in u.SetClauses)
            {
                if (!(c is AssignmentSetClause a))
                {
                    sets.Add(Texto(c));
                    continue;
                }
                if (a.Column != null)
                    sets.Add(a.Column.MultiPartIdentifier.Identifiers.Last().Value + " = " + Texto(a.NewValue));
                // SET @v = expr and SET @v = col = expr: the clauses after it read expr for @v.
                if (a.Variable != null)
                    substituicoes[a.Variable.Name] = a.NewValue;
            }
            substituicoes.Clear();

            var de = u.FromClause?.TableReferences.ToList() ?? new List<TableReference>();
            string condicao = null;
            string nomeAlvo = (u.Target as NamedTableReference)?.SchemaObject.BaseIdentifier.Value;
            for (int i = 0; i < de.Count && nomeAlvo != null; i++)
            {
                TableReference r = de[i];
                QualifiedJoin juncao = null;
                while (r is QualifiedJoin j)
                {
                    juncao = j;
                    r = j.FirstTableReference;
                }
                if (!(r is NamedTableReference n) || !(Igual(n.Alias?.Value, nomeAlvo) || n.Alias != null && Igual(n.SchemaObject.BaseIdentifier.Value, nomeAlvo)))
                    continue;
                alvo = Texto(n);
                if (juncao == null)
                    de.RemoveAt(i);
                else
                {
                    var j = juncao;
                    condicao = Texto(j.SearchCondition);
                    Trocar(j, () => Texto(j.SecondTableReference));
                }
                break;
            }

            var sb = new StringBuilder("UPDATE " + alvo + " SET " + string.Join(", ", sets));
            if (de.Count > 0) sb.Append(" FROM " + string.Join(", ", de.Select(Texto)));
            string onde = u.WhereClause?.SearchCondition != null ? Texto(u.WhereClause.SearchCondition) : null;
            if (condicao != null) onde = onde == null ? condicao : "(" + condicao + ") AND (" + onde + ")";
            if (onde != null) sb.Append(" WHERE " + onde);
            return sb.ToString();
        }

        private static bool Igual(string a, string b)
        {
            return a != null && string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}
