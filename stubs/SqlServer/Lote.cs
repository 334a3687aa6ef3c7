// Stand-in for Microsoft SQL Server: runs one T-SQL batch as SQL Server would. Variables,
// IF/WHILE/BEGIN...END, cursors and @@FETCH_STATUS run here; each query and DML statement goes to
// PostgreSQL in its dialect (Dialeto), the variables it reads passed as parameters. Server
// tuning (sp_configure, RECONFIGURE) changes nothing. A batch that does not parse as T-SQL goes
// to PostgreSQL unchanged.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using Npgsql;
using NpgsqlTypes;

namespace SqlServer
{
    /// <summary>
    /// Interprets a parsed T-SQL script one statement at a time. Variables and cursors live in
    /// dictionaries that the whole script shares, and each query goes through Dialeto to
    /// PostgreSQL. Unlike SQL Server, which rejects GO inside a command, the parser splits the text
    /// at GO, and the batches then share their variables.
    /// </summary>
    internal class Lote
    {
        private class Variavel
        {
            public string TipoPg;
            public NpgsqlDbType? Tipo;
            public int Escala;
            public object Valor;
        }

        private class Cursor
        {
            public string Sql;
            public List<NpgsqlParameter> Parametros;
            public DataTable Linhas;
            public int Posicao;
        }

        private readonly SqlServerCommand comando;
        private readonly Dictionary<string, Variavel> variaveis = new Dictionary<string, Variavel>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Cursor> cursores = new Dictionary<string, Cursor>(StringComparer.OrdinalIgnoreCase);
        public readonly DataSet Resultados = new DataSet();
        public int Linhas = -1;
        public int FetchStatus = -1;

        /// <summary>
        /// The command's own parameters are variables of the batch.
        /// </summary>
        public Lote(SqlServerCommand comando, bool comParametros)
        {
            this.comando = comando;
            if (comParametros)
                foreach (NpgsqlParameter p in comando.Parameters)
                    variaveis["@" + p.ParameterName.TrimStart('@', ':')] = new Variavel { Valor = p.Value is DBNull ? null : p.Value };
        }

        public void Rodar(string sql)
        {
            var script = (TSqlScript)new TSql160Parser(true).Parse(new StringReader(sql), out IList<ParseError> erros);
            if (erros.Count > 0)
            {
                Consultar(sql, comando.Parameters.Cast<NpgsqlParameter>().Select(p => p.Clone()), true);
                return;
            }
            foreach (var bloco in script.Batches)
                foreach (var s in bloco.Statements)
                    Executar(s);
        }

        private void Executar(TSqlStatement s)
        {
            switch (s)
            {
                case BeginEndBlockStatement b:
                    foreach (var x in b.StatementList.Statements) Executar(x);
                    break;
                case IfStatement i:
                    if (Condicao(i.Predicate)) Executar(i.ThenStatement);
                    else if (i.ElseStatement != null) Executar(i.ElseStatement);
                    break;
                case WhileStatement w:
                    while (Condicao(w.Predicate)) Executar(w.Statement);
                    break;
                case DeclareVariableStatement d:
                    // A DECLARE met again inside a loop keeps the value, as in SQL Server.
                    foreach (var e in d.Declarations)
                    {
                        // A second DECLARE of the same name anywhere in the script is accepted and
                        // keeps the old value, where SQL Server refuses the batch.
                        if (!variaveis.TryGetValue(e.VariableName.Value, out var v))
                            variaveis[e.VariableName.Value] = v = Nova(e.DataType);
                        if (e.Value != null) Atribuir(v, Avaliar(e.Value));
                    }
                    break;
                case SetVariableStatement sv:
                    Atribuir(VariavelDe(sv.Variable.Name), Avaliar(sv.Expression));
                    break;
                case DeclareCursorStatement dc:
                    // The cursor's query reads the variables as they are when it is declared.
                    var dia = Dialeto.De(dc.CursorDefinition.Select, this, out string sql);
                    cursores[dc.Name.Value] = new Cursor { Sql = sql, Parametros = dia.Parametros };
                    break;
                case OpenCursorStatement o:
                    var c = CursorDe(o.Cursor);
                    c.Linhas = Consultar(c.Sql, c.Parametros, false);
                    c.Posicao = 0;
                    break;
                case FetchCursorStatement f:
                    c = CursorDe(f.Cursor);
                    FetchStatus = -1;
                    // Each FETCH moves one row forward whatever its orientation. A FETCH on a
                    // closed cursor only sets the status to -1, where SQL Server raises an error.
                    if (c.Linhas != null && c.Posicao < c.Linhas.Rows.Count)
                    {
                        var linha = c.Linhas.Rows[c.Posicao++];
                        for (int i = 0; i < f.IntoVariables.Count; i++)
                            Atribuir(VariavelDe(f.IntoVariables[i].Name), linha[i]);
                        FetchStatus = 0;
                    }
                    break;
                case CloseCursorStatement cc:
                    CursorDe(cc.Cursor).Linhas = null;
                    break;
                case DeallocateCursorStatement dd:
                    cursores.Remove(dd.Cursor.Name.Value);
                    break;
                case ReconfigureStatement _:
                    break;
                case ExecuteStatement ex when ex.ExecuteSpecification.ExecutableEntity is ExecutableProcedureReference pr:
                    Executar(pr);
                    break;
                case SelectStatement sel when sel.QueryExpression is QuerySpecification q && q.SelectElements.OfType<SelectSetVariable>().Any():
                    // SELECT @v = ... FROM: each row assigns in turn, so the last row's values stay.
                    var t = Consultar(sel, false);
                    if (t.Rows.Count > 0)
                    {
                        var ultima = t.Rows[t.Rows.Count - 1];
                        int n = 0;
                        foreach (SelectSetVariable e in q.SelectElements) Atribuir(VariavelDe(e.Variable.Name), ultima[n++]);
                    }
                    break;
                default:
                    // Only INSERT, UPDATE and DELETE count rows, as SQL Server's row count does.
                    int antes = Linhas;
                    Consultar(s, true);
                    if (!(s is InsertStatement || s is UpdateStatement || s is DeleteStatement)) Linhas = antes;
                    break;
            }
        }

        private void Executar(ExecutableProcedureReference pr)
        {
            string nome = pr.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value;
            // Only the statement text of sp_executesql is used, so its parameter list and values
            // never reach the inner batch as they would in SQL Server. Any other procedure throws
            // here, where SQL Server would run it.
            if (string.Equals(nome, "sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                var interno = new Lote(comando, false);
                interno.Rodar(Convert.ToString(Avaliar(pr.Parameters[0].ParameterValue)));
                foreach (DataTable t in interno.Resultados.Tables) Resultados.Tables.Add(t.Copy());
                if (interno.Linhas >= 0) Linhas = Math.Max(Linhas, 0) + interno.Linhas;
            }
            else if (!string.Equals(nome, "sp_configure", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("Could not find stored procedure '" + nome + "'.");
        }

        private Variavel VariavelDe(string nome)
        {
            if (!variaveis.TryGetValue(nome, out var v))
                throw new InvalidOperationException("Must declare the scalar variable \"" + nome + "\".");
            return v;
        }

        private Cursor CursorDe(CursorId id)
        {
            if (!cursores.TryGetValue(id.Name.Value, out var c))
                throw new InvalidOperationException("A cursor with the name '" + id.Name.Value + "' does not exist.");
            return c;
        }

        /// <summary>
        /// The variable's value as a parameter; text goes untyped, so PostgreSQL reads it as the
        /// column or value it meets, as SQL Server converts varchar.
        /// </summary>
        internal NpgsqlParameter Parametro(string nome)
        {
            var v = VariavelDe(nome);
            var p = new NpgsqlParameter { Value = v.Valor ?? DBNull.Value };
            if (v.Tipo != null) p.NpgsqlDbType = v.Tipo.Value;
            else if (v.Valor == null || v.Valor is string) p.NpgsqlDbType = NpgsqlDbType.Unknown;
            return p;
        }

        /// <summary>
        /// The variable's PostgreSQL type; null for sql_variant.
        /// </summary>
        internal string TipoPg(string nome)
        {
            return VariavelDe(nome).TipoPg;
        }

        /// <summary>
        /// bit, tinyint and smallint become plain integers, so a bit set to 5 keeps 5 and a tinyint
        /// set to 300 keeps 300. SQL Server gives 1 and raises an overflow.
        /// </summary>
        private static readonly Dictionary<SqlDataTypeOption, (string, NpgsqlDbType)> tipos = new Dictionary<SqlDataTypeOption, (string, NpgsqlDbType)>
        {
            { SqlDataTypeOption.Int, ("integer", NpgsqlDbType.Integer) },
            { SqlDataTypeOption.SmallInt, ("integer", NpgsqlDbType.Integer) },
            { SqlDataTypeOption.TinyInt, ("integer", NpgsqlDbType.Integer) },
            { SqlDataTypeOption.Bit, ("integer", NpgsqlDbType.Integer) },
            { SqlDataTypeOption.BigInt, ("bigint", NpgsqlDbType.Bigint) },
            { SqlDataTypeOption.Float, ("double precision", NpgsqlDbType.Double) },
            { SqlDataTypeOption.Real, ("double precision", NpgsqlDbType.Double) },
            { SqlDataTypeOption.Date, ("date", NpgsqlDbType.Date) },
            { SqlDataTypeOption.DateTime, ("timestamp", NpgsqlDbType.Timestamp) },
            { SqlDataTypeOption.DateTime2, ("timestamp", NpgsqlDbType.Timestamp) },
            { SqlDataTypeOption.SmallDateTime, ("timestamp", NpgsqlDbType.Timestamp) },
            { SqlDataTypeOption.Char, ("text", NpgsqlDbType.Unknown) },
            { SqlDataTypeOption.VarChar, ("text", NpgsqlDbType.Unknown) },
            { SqlDataTypeOption.NChar, ("text", NpgsqlDbType.Unknown) },
            { SqlDataTypeOption.NVarChar, ("text", NpgsqlDbType.Unknown) },
            { SqlDataTypeOption.Text, ("text", NpgsqlDbType.Unknown) },
            { SqlDataTypeOption.NText, ("text", NpgsqlDbType.Unknown) }
        };

        private static Variavel Nova(DataTypeReference tipo)
        {
            var t = tipo as SqlDataTypeReference;
            if (t == null) return new Variavel();
            if (t.SqlDataTypeOption == SqlDataTypeOption.Decimal || t.SqlDataTypeOption == SqlDataTypeOption.Numeric
                || t.SqlDataTypeOption == SqlDataTypeOption.Money)
            {
                bool money = t.SqlDataTypeOption == SqlDataTypeOption.Money;
                // Precision goes only into TipoPg. Atribuir rounds a number to the scale but never
                // checks precision, so 12345.67 fits decimal(5,2) here, where SQL Server raises an
                // overflow.
                string precisao = money ? "19" : t.Parameters.Count > 0 ? t.Parameters[0].Value : "18";
                int escala = money ? 4 : t.Parameters.Count > 1 ? int.Parse(t.Parameters[1].Value) : 0;
                return new Variavel { TipoPg = "numeric(" + precisao + "," + escala + ")", Tipo = NpgsqlDbType.Numeric, Escala = escala };
            }
            // sql_variant keeps the value's own type.
            if (!tipos.TryGetValue(t.SqlDataTypeOption, out var pg)) return new Variavel();
            return new Variavel { TipoPg = pg.Item1, Tipo = pg.Item2 };
        }

        /// <summary>
        /// Stores a value converted to the variable's type: text to a date or number as the
        /// server reads it, numbers rounded to the declared scale, dates without their time.
        /// </summary>
        private void Atribuir(Variavel v, object valor)
        {
            if (valor is DBNull) valor = null;
            if (valor != null && v.TipoPg != null)
            {
                if (valor is string s && v.Tipo != NpgsqlDbType.Unknown)
                    valor = Escalar("SELECT CAST(@p0 AS " + v.TipoPg + ")",
                        new List<NpgsqlParameter> { new NpgsqlParameter("p0", NpgsqlDbType.Unknown) { Value = s } });
                switch (v.Tipo)
                {
                    case NpgsqlDbType.Unknown:
                        // Text keeps its full length, so a varchar(3) set to 'abcd' keeps 'abcd'
                        // and char(n) is not padded. SQL Server truncates to 'abc' and pads char.
                        valor = Convert.ToString(valor, CultureInfo.InvariantCulture);
                        break;
                    case NpgsqlDbType.Integer:
                        valor = Convert.ToInt32(Math.Truncate(Convert.ToDecimal(valor)));
                        break;
                    case NpgsqlDbType.Bigint:
                        valor = Convert.ToInt64(Math.Truncate(Convert.ToDecimal(valor)));
                        break;
                    case NpgsqlDbType.Numeric:
                        valor = Math.Round(Convert.ToDecimal(valor), v.Escala, MidpointRounding.AwayFromZero);
                        break;
                    case NpgsqlDbType.Double:
                        valor = Convert.ToDouble(valor);
                        break;
                    case NpgsqlDbType.Date:
                        valor = Convert.ToDateTime(valor).Date;
                        break;
                    case NpgsqlDbType.Timestamp:
                        valor = Convert.ToDateTime(valor);
                        break;
                }
            }
            v.Valor = valor;
        }

        private object Avaliar(ScalarExpression e)
        {
            switch (e)
            {
                case NullLiteral _:
                    return null;
                case IntegerLiteral i:
                    return int.TryParse(i.Value, out int n) ? (object)n : decimal.Parse(i.Value, CultureInfo.InvariantCulture);
                case NumericLiteral d:
                    return decimal.Parse(d.Value, CultureInfo.InvariantCulture);
                case StringLiteral s:
                    return s.Value;
                case VariableReference r:
                    return VariavelDe(r.Name).Valor;
                default:
                    var dia = Dialeto.De(e, this, out string sql);
                    return Escalar("SELECT " + sql, dia.Parametros);
            }
        }

        private bool Condicao(BooleanExpression b)
        {
            var dia = Dialeto.De(b, this, out string sql);
            return Escalar("SELECT (" + sql + ")", dia.Parametros) is bool r && r;
        }

        private object Escalar(string sql, List<NpgsqlParameter> parametros)
        {
            var t = Consultar(sql, parametros, false);
            return t.Rows.Count == 0 || t.Rows[0][0] is DBNull ? null : t.Rows[0][0];
        }

        private DataTable Consultar(TSqlStatement s, bool resultado)
        {
            var dia = Dialeto.De(s, this, out string sql);
            return Consultar(sql, dia.Parametros, resultado);
        }

        /// <summary>
        /// Runs SQL on PostgreSQL; with resultado its result sets and row counts are the batch's.
        /// Gives the first result set.
        /// </summary>
        private DataTable Consultar(string sql, IEnumerable<NpgsqlParameter> parametros, bool resultado)
        {
            DataTable primeira = null;
            using (var cmd = new NpgsqlCommand(sql, comando.Conexao.Pg) { CommandTimeout = comando.CommandTimeout })
            {
                foreach (var p in parametros) cmd.Parameters.Add(p);
                // A failing statement throws Npgsql's PostgresException, not a SqlException.
                using (var reader = cmd.ExecuteReader())
                {
                    do
                    {
                        if (reader.FieldCount == 0) continue;
                        var table = new DataTable();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            string name = reader.GetName(i);
                            while (table.Columns.Contains(name)) name += "1";
                            table.Columns.Add(name, reader.GetFieldType(i));
                        }
                        var values = new object[reader.FieldCount];
                        while (reader.Read())
                        {
                            reader.GetValues(values);
                            table.Rows.Add(values);
                        }
                        if (primeira == null) primeira = table;
                        if (resultado) Resultados.Tables.Add(table);
                    } while (reader.NextResult());
                    if (resultado && reader.RecordsAffected >= 0) Linhas = Math.Max(Linhas, 0) + reader.RecordsAffected;
                }
            }
            return primeira ?? new DataTable();
        }
    }
}
