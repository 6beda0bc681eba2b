// Stand-in for the Jet/ACE OLE DB provider (System.Data.OleDb), which does not exist on Mono/Linux.
// OleDbCommand over Mono.Data.Sqlite: the Access SQL is translated by JetSql, and the parameters are
// positional as in Jet (bound in the order they were added, whatever their names).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : DbCommand
    {
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand()
        {
        }

        public OleDbCommand(string cmdText)
        {
            CommandText = cmdText;
        }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new OleDbConnection Connection { get; set; }

        public new OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set { Connection = (OleDbConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return parameters; }
        }

        protected override DbTransaction DbTransaction { get; set; }

        public override void Cancel()
        {
        }

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new OleDbParameter();
        }

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = Build())
            {
                try
                {
                    return cmd.ExecuteNonQuery();
                }
                catch (SqliteException e)
                {
                    throw new OleDbException(e.Message, e);
                }
            }
        }

        // As Jet: the first column of the first row, null when there is no row.
        public override object ExecuteScalar()
        {
            using (OleDbDataReader reader = ExecuteReader())
            {
                return reader.Read() ? reader.GetValue(0) : null;
            }
        }

        public new OleDbDataReader ExecuteReader()
        {
            SqliteCommand cmd = Build();
            try
            {
                return new OleDbDataReader(cmd.ExecuteReader(), cmd);
            }
            catch (SqliteException e)
            {
                cmd.Dispose();
                throw new OleDbException(e.Message, e);
            }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ExecuteReader();
        }

        // The SQLite command: translated text, one "?" per placeholder, bound from the added parameters by position.
        private SqliteCommand Build()
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
            {
                throw new InvalidOperationException("The command requires an open and available Connection. The connection's current state is closed.");
            }
            List<int> order = new List<int>();
            string sql;
            try
            {
                sql = JetSql.Translate(CommandText, order);
            }
            catch (Exception e)
            {
                throw new OleDbException("Syntax error in query expression '" + CommandText + "'.", e);
            }
            SqliteCommand cmd = new SqliteCommand(sql, Connection.Inner);
            foreach (int index in order)
            {
                if (index >= parameters.Count)
                {
                    cmd.Dispose();
                    throw new OleDbException("No value given for one or more required parameters.", null);
                }
                object value = parameters[index].Value;
                if (value is DateTime)
                {
                    value = ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                }
                cmd.Parameters.Add(new SqliteParameter { Value = value ?? DBNull.Value });
            }
            return cmd;
        }
    }
}
