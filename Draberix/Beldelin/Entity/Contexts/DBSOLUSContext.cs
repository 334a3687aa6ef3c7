/*
 * Reads the store database into lists of typed objects and runs statements against it.
 * CreateQueryableObject runs a query and copies each column into the same-named writable public
 * property of T, converting the value. Tabela reads a whole table once per entity type and keeps
 * the list in tabelas, which ExecuteNonQuery and Refresh empty. One lock serialises every use of
 * the connection and that cache.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Draberix.Beldelin.Entity.Entities.DBSOLUS;
using Draberix.Beldelin.Entity.Entities.DBSOLUS.SAF;
using Draberix.Class;
using Draberix.Database;

namespace Draberix.Beldelin.Entity.Contexts
{
    /// <summary>
    /// The store database as entity sets: Tables gives each table's rows, read once and kept until
    /// Refresh or ExecuteNonQuery; CreateQueryableObject reads any query, matching its columns to
    /// the properties of T by name, whatever the case. A failing statement throws.
    /// </summary>
    public class DBSOLUSContext
    {
        private readonly DatabaseConnection db;
        private readonly object trava = new object();
        /// <summary>
        /// Keyed by entity type, not table name, so one type read from two tables shares one entry.
        /// </summary>
        private readonly Dictionary<Type, object> tabelas = new Dictionary<Type, object>();
        private static readonly Dictionary<Type, Dictionary<string, PropertyInfo>> propriedades =
            new Dictionary<Type, Dictionary<string, PropertyInfo>>();

        public DBSOLUSTables Tables { get; }

        public DBSOLUSContext(string baseType, string server, string database, string user, string password)
        {
            db = new DatabaseConnection(baseType, database, server, user, password);
            Tables = new DBSOLUSTables(this);
        }

        public IQueryable<T> CreateQueryableObject<T>(string sql) where T : new()
        {
            // All rows are read into a list inside the lock, so the returned queryable holds no
            // open reader and filtering on it runs in memory.
            var lista = new List<T>();
            lock (trava)
            {
                using (DbCommand cmd = db.Comando(sql))
                using (DbDataReader r = cmd.ExecuteReader())
                {
                    var campos = Propriedades(typeof(T));
                    var colunas = new PropertyInfo[r.FieldCount];
                    for (int i = 0; i < r.FieldCount; i++)
                        campos.TryGetValue(r.GetName(i), out colunas[i]);
                    while (r.Read())
                    {
                        // Boxed as object so SetValue writes into this same instance even when T
                        // is a struct.
                        object item = new T();
                        for (int i = 0; i < colunas.Length; i++)
                            if (colunas[i] != null)
                                colunas[i].SetValue(item, Converter(r.GetValue(i), colunas[i].PropertyType));
                        lista.Add((T)item);
                    }
                }
            }
            return lista.AsQueryable();
        }

        public int ExecuteNonQuery(string sql)
        {
            lock (trava)
            {
                // Cleared before the statement runs, so any statement, even a failing one, makes
                // the next Tabela call read again.
                tabelas.Clear();
                using (DbCommand cmd = db.Comando(sql))
                    return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Forgets the rows read through Tables, so that the next read sees the database again.
        /// </summary>
        public void Refresh()
        {
            lock (trava)
                tabelas.Clear();
        }

        internal IQueryable<T> Tabela<T>(string nome) where T : new()
        {
            lock (trava)
            {
                // The first call per type runs SELECT * FROM nome; later calls return that same
                // list even when given a different nome.
                if (!tabelas.TryGetValue(typeof(T), out object q))
                    tabelas[typeof(T)] = q = CreateQueryableObject<T>("SELECT * FROM " + nome);
                return (IQueryable<T>)q;
            }
        }

        private static Dictionary<string, PropertyInfo> Propriedades(Type tipo)
        {
            lock (propriedades)
            {
                if (!propriedades.TryGetValue(tipo, out var campos))
                {
                    campos = new Dictionary<string, PropertyInfo>(StringComparer.OrdinalIgnoreCase);
                    foreach (PropertyInfo p in tipo.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                        if (p.CanWrite && !campos.ContainsKey(p.Name))
                            campos[p.Name] = p;
                    propriedades[tipo] = campos;
                }
                return campos;
            }
        }

        /// <summary>
        /// The column's value as the property's type; an empty value gives null, or the type's
        /// default when the property cannot hold null.
        /// </summary>
        private static object Converter(object valor, Type tipo)
        {
            Type baseTipo = Nullable.GetUnderlyingType(tipo) ?? tipo;
            // A blank string is empty except for a string property, which keeps it: "  " gives 0
            // for an int but stays "  " for a string.
            bool vazio = valor == null || valor is DBNull || (valor is string s && s.Trim().Length == 0 && baseTipo != typeof(string));
            if (vazio)
                return tipo.IsValueType && Nullable.GetUnderlyingType(tipo) == null ? Activator.CreateInstance(tipo) : null;
            if (baseTipo.IsInstanceOfType(valor))
                return valor;
            if (baseTipo == typeof(string))
                return Convert.ToString(valor, CultureInfo.InvariantCulture);
            if (baseTipo == typeof(bool))
                return ConvertValue.ToBool(valor);
            if (baseTipo.IsEnum)
                return System.Enum.ToObject(baseTipo, ConvertValue.ToInt(valor));
            // Trimmed here so " 12 " converts to 12; string, bool and enum targets returned above
            // without this trim.
            if (valor is string texto)
                valor = texto.Trim();
            if (baseTipo == typeof(DateTime))
                return ConvertValue.ToDateTime(valor);
            // Invariant culture makes "1.5" parse as 1.5 for decimal whatever the machine's
            // culture; text that cannot convert throws.
            return Convert.ChangeType(valor, baseTipo, CultureInfo.InvariantCulture);
        }
    }
}
