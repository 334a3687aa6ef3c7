using System;
using System.Collections.Generic;
using System.Linq;
using Draberix.Database;

namespace Draberix.Sql_Assistant
{
    /// <summary>
    /// Builds an INSERT or UPDATE of one table from the fields added, each sent as a parameter.
    /// </summary>
    public class SqlAssistant
    {
        private readonly DatabaseConnection db;
        private readonly List<KeyValuePair<string, object>> campos = new List<KeyValuePair<string, object>>();

        public string Table { get; set; }

        public SqlAssistant(DatabaseConnection db)
        {
            this.db = db;
        }

        public void Clear()
        {
            campos.Clear();
        }

        public void AddField(string campo, object valor)
        {
            campos.Add(new KeyValuePair<string, object>(campo, valor ?? DBNull.Value));
        }

        public void AddField(string campo, enmTypeDateField tipo, DateTime valor)
        {
            if (tipo == enmTypeDateField.TypeDate)
                AddField(campo, valor.Date);
            else if (tipo == enmTypeDateField.TypeTime)
                AddField(campo, valor.TimeOfDay);
            else
                AddField(campo, valor);
        }

        /// <summary>
        /// Updates the rows the condition (written with its "where") selects.
        /// </summary>
        public bool Update(string condicao)
        {
            string sets = string.Join(", ", campos.Select((c, i) => c.Key + " = @p" + i));
            return Executar("UPDATE " + Table + " SET " + sets + " " + condicao);
        }

        /// <summary>
        /// Inserts the row; id is the highest value of the identity column afterwards.
        /// </summary>
        public bool Insert(out int id, string campoId)
        {
            id = 0;
            string sql = "INSERT INTO " + Table + " (" + string.Join(", ", campos.Select(c => c.Key)) + ") VALUES (" +
                string.Join(", ", campos.Select((c, i) => "@p" + i)) + ")";
            if (!Executar(sql)) return false;
            id = db.SQL("SELECT MAX(" + campoId + ") FROM " + Table).ToInt();
            return true;
        }

        private bool Executar(string sql)
        {
            return db.ToModify(sql, campos.Select(c => c.Value).ToArray());
        }
    }
}
