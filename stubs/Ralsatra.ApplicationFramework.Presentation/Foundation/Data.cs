// Stand-in for the framework's persistence: units of work and transactions over one SQLite
// database file. A unit of work or transaction started while another is open on the same thread
// joins it; only the outermost one opens, commits or closes.
using System;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace Ralsatra.ApplicationFramework.Foundation.Data
{
    public interface IUnitOfWorkFactory
    {
        /// <summary>
        /// Opens a unit of work, or joins the one open on this thread.
        /// </summary>
        IUnitOfWork Create();
    }

    public interface IUnitOfWork : IDisposable
    {
        /// <summary>
        /// Starts a transaction, or joins the one open in this unit of work.
        /// </summary>
        IGenericTransaction StartTransaction();

        /// <summary>
        /// A command on this unit of work's connection, inside its open transaction if any.
        /// </summary>
        SqliteCommand CreateCommand(string commandText);
    }

    public interface IGenericTransaction : IDisposable
    {
        void Commit();
    }

    /// <summary>
    /// Creates units of work on the given database file and runs the schema script each time
    /// the file is opened.
    /// </summary>
    public class SqliteUnitOfWorkFactory : IUnitOfWorkFactory
    {
        private readonly string _connectionString;
        private readonly string _schema;
        private readonly ThreadLocal<SqliteUnitOfWork> _current = new ThreadLocal<SqliteUnitOfWork>();

        public SqliteUnitOfWorkFactory(string databaseFile, string schema)
        {
            _connectionString = new SqliteConnectionStringBuilder { DataSource = databaseFile, Pooling = false }.ToString();
            _schema = schema;
        }

        public IUnitOfWork Create()
        {
            var unitOfWork = _current.Value;
            if (unitOfWork == null)
            {
                var connection = new SqliteConnection(_connectionString);
                connection.Open();
                unitOfWork = new SqliteUnitOfWork(this, connection);
                _current.Value = unitOfWork;
                if (!string.IsNullOrEmpty(_schema))
                {
                    using (var command = unitOfWork.CreateCommand(_schema))
                    {
                        command.ExecuteNonQuery();
                    }
                }
            }

            unitOfWork.Depth++;
            return unitOfWork;
        }

        private sealed class SqliteUnitOfWork : IUnitOfWork
        {
            private readonly SqliteUnitOfWorkFactory _factory;
            private readonly SqliteConnection _connection;
            private SqliteTransaction _transaction;
            private int _transactionDepth;

            public SqliteUnitOfWork(SqliteUnitOfWorkFactory factory, SqliteConnection connection)
            {
                _factory = factory;
                _connection = connection;
            }

            public int Depth { get; set; }

            public IGenericTransaction StartTransaction()
            {
                if (_transaction == null)
                {
                    _transaction = _connection.BeginTransaction();
                }

                _transactionDepth++;
                return new Transaction(this, _transactionDepth == 1);
            }

            public SqliteCommand CreateCommand(string commandText)
            {
                var command = _connection.CreateCommand();
                command.CommandText = commandText;
                command.Transaction = _transaction;
                return command;
            }

            public void Dispose()
            {
                Depth--;
                if (Depth == 0)
                {
                    _transaction?.Dispose();
                    _connection.Dispose();
                    _factory._current.Value = null;
                }
            }

            private sealed class Transaction : IGenericTransaction
            {
                private readonly SqliteUnitOfWork _owner;
                private readonly bool _isOutermost;
                private bool _disposed;

                public Transaction(SqliteUnitOfWork owner, bool isOutermost)
                {
                    _owner = owner;
                    _isOutermost = isOutermost;
                }

                public void Commit()
                {
                    if (_isOutermost)
                    {
                        _owner._transaction.Commit();
                    }
                }

                /// <summary>
                /// The outermost transaction rolls back what was not committed.
                /// </summary>
                public void Dispose()
                {
                    if (_disposed)
                    {
                        return;
                    }

                    _disposed = true;
                    _owner._transactionDepth--;
                    if (_isOutermost)
                    {
                        _owner._transaction.Dispose();
                        _owner._transaction = null;
                    }
                }
            }
        }
    }
}
