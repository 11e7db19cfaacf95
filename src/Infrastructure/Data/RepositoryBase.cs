using System;
using System.Collections.Generic;
using System.Text.Json;
using Microsoft.Data.Sqlite;
using Ralsatra.ApplicationFramework.Foundation.Data;

namespace Ident.Infrastructure.Data
{
    /// <summary>
    /// Reads and writes entities stored as one JSON column beside their key column, inside the
    /// unit of work open on this thread.
    /// </summary>
    public abstract class RepositoryBase<TEntity>
    {
        private readonly IUnitOfWorkFactory _unitOfWorkFactory;
        private readonly string _table;
        private readonly string _keyColumn;

        protected RepositoryBase(IUnitOfWorkFactory unitOfWorkFactory, string table, string keyColumn)
        {
            _unitOfWorkFactory = unitOfWorkFactory;
            _table = table;
            _keyColumn = keyColumn;
        }

        /// <summary>
        /// Returns the entity stored under the key, or the default when there is none.
        /// </summary>
        protected TEntity Load(object key)
        {
            foreach (var entity in Query("SELECT Data FROM " + _table + " WHERE " + _keyColumn + " = $key", command => command.Parameters.AddWithValue("$key", key)))
            {
                return entity;
            }

            return default(TEntity);
        }

        protected IList<TEntity> LoadAll()
        {
            return Query("SELECT Data FROM " + _table + " ORDER BY " + _keyColumn, command => { });
        }

        /// <summary>
        /// Inserts the entity under the key, or replaces the one stored there.
        /// </summary>
        protected void Store(object key, TEntity entity)
        {
            Execute("INSERT OR REPLACE INTO " + _table + " (" + _keyColumn + ", Data) VALUES ($key, $data)", command =>
            {
                command.Parameters.AddWithValue("$key", key);
                command.Parameters.AddWithValue("$data", JsonSerializer.Serialize(entity));
            });
        }

        /// <summary>
        /// Runs a statement with the parameters that addParameters gives it.
        /// </summary>
        protected void Execute(string sql, Action<SqliteCommand> addParameters)
        {
            using (var unitOfWork = _unitOfWorkFactory.Create())
            using (var command = unitOfWork.CreateCommand(sql))
            {
                addParameters(command);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The entities in the Data column of a query's rows.
        /// </summary>
        protected IList<TEntity> Query(string sql, Action<SqliteCommand> addParameters)
        {
            var results = new List<TEntity>();
            using (var unitOfWork = _unitOfWorkFactory.Create())
            using (var command = unitOfWork.CreateCommand(sql))
            {
                addParameters(command);
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        results.Add(JsonSerializer.Deserialize<TEntity>(reader.GetString(0)));
                    }
                }
            }

            return results;
        }
    }
}
