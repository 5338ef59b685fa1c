/*
 * Stand-in for System.Data.SQLite (SQLiteCommand, SQLiteParameter and their collection): a
 * command keeps its text and parameters and runs them through Mono.Data.Sqlite on the connection's
 * inner Mono connection. Only the members the program calls are here.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SQLite
{
    public class SQLiteCommand : DbCommand
    {
        private readonly SQLiteParameterCollection parameters = new SQLiteParameterCollection();
        private SQLiteConnection connection;

        public SQLiteCommand(SQLiteConnection connection)
        {
            this.connection = connection;
        }

        public SQLiteCommand(string commandText, SQLiteConnection connection)
        {
            CommandText = commandText;
            this.connection = connection;
        }

        public override string CommandText { get; set; }

        public override int CommandTimeout { get; set; } = 30;

        public override CommandType CommandType { get; set; } = CommandType.Text;

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        public new SQLiteConnection Connection
        {
            get { return connection; }
            set { connection = value; }
        }

        public new SQLiteParameterCollection Parameters
        {
            get { return parameters; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (SQLiteConnection)value; }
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
            return new SQLiteParameter();
        }

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = ToMonoCommand())
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public override object ExecuteScalar()
        {
            using (SqliteCommand cmd = ToMonoCommand())
            {
                return cmd.ExecuteScalar();
            }
        }

        public new SQLiteDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public new SQLiteDataReader ExecuteReader(CommandBehavior behavior)
        {
            return new SQLiteDataReader(ToMonoCommand().ExecuteReader(behavior));
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ExecuteReader(behavior);
        }

        private SqliteCommand ToMonoCommand()
        {
            if (connection == null)
            {
                throw new InvalidOperationException("No connection associated with this command.");
            }
            SqliteCommand cmd = new SqliteCommand(CommandText, connection.Inner);
            cmd.CommandTimeout = CommandTimeout;
            cmd.CommandType = CommandType;
            if (DbTransaction is SqliteTransaction trans)
            {
                cmd.Transaction = trans;
            }
            foreach (SQLiteParameter p in parameters)
            {
                SqliteParameter mp = new SqliteParameter(p.ParameterName, p.Value);
                if (p.DbTypeSet)
                {
                    mp.DbType = p.DbType;
                }
                mp.Direction = p.Direction;
                cmd.Parameters.Add(mp);
            }
            return cmd;
        }
    }

    public class SQLiteParameter : DbParameter
    {
        private DbType dbType = DbType.String;

        public SQLiteParameter()
        {
        }

        public SQLiteParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        internal bool DbTypeSet { get; private set; }

        public override DbType DbType
        {
            get { return dbType; }
            set { dbType = value; DbTypeSet = true; }
        }

        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;

        public override bool IsNullable { get; set; }

        public override string ParameterName { get; set; }

        public override int Size { get; set; }

        public override string SourceColumn { get; set; }

        public override bool SourceColumnNullMapping { get; set; }

        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;

        public override object Value { get; set; }

        public override void ResetDbType()
        {
            dbType = DbType.String;
            DbTypeSet = false;
        }
    }

    public class SQLiteParameterCollection : DbParameterCollection
    {
        private readonly List<SQLiteParameter> items = new List<SQLiteParameter>();

        public override int Count
        {
            get { return items.Count; }
        }

        public override object SyncRoot
        {
            get { return ((ICollection)items).SyncRoot; }
        }

        public override int Add(object value)
        {
            items.Add((SQLiteParameter)value);
            return items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object v in values)
            {
                Add(v);
            }
        }

        public override void Clear()
        {
            items.Clear();
        }

        public override bool Contains(object value)
        {
            return items.Contains(value as SQLiteParameter);
        }

        public override bool Contains(string value)
        {
            return IndexOf(value) >= 0;
        }

        public override void CopyTo(Array array, int index)
        {
            ((ICollection)items).CopyTo(array, index);
        }

        public override IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        public override int IndexOf(object value)
        {
            return items.IndexOf(value as SQLiteParameter);
        }

        public override int IndexOf(string parameterName)
        {
            return items.FindIndex(p => p.ParameterName == parameterName);
        }

        public override void Insert(int index, object value)
        {
            items.Insert(index, (SQLiteParameter)value);
        }

        public override void Remove(object value)
        {
            items.Remove(value as SQLiteParameter);
        }

        public override void RemoveAt(int index)
        {
            items.RemoveAt(index);
        }

        public override void RemoveAt(string parameterName)
        {
            RemoveAt(IndexOf(parameterName));
        }

        protected override DbParameter GetParameter(int index)
        {
            return items[index];
        }

        protected override DbParameter GetParameter(string parameterName)
        {
            return items[IndexOf(parameterName)];
        }

        protected override void SetParameter(int index, DbParameter value)
        {
            items[index] = (SQLiteParameter)value;
        }

        protected override void SetParameter(string parameterName, DbParameter value)
        {
            items[IndexOf(parameterName)] = (SQLiteParameter)value;
        }
    }
}
