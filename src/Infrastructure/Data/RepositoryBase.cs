using System.Collections.Generic;
using System.Text.Json;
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
            foreach (var entity in Query("SELECT Data FROM " + _table + " WHERE " + _keyColumn + " = $key", key))
            {
                return entity;
            }

            return default(TEntity);
        }

        protected IList<TEntity> LoadAll()
        {
            return Query("SELECT Data FROM " + _table + " ORDER BY " + _keyColumn, null);
        }

        /// <summary>
        /// Inserts the entity under the key, or replaces the one stored there.
        /// </summary>
        protected void Store(object key, TEntity entity)
        {
            using (var unitOfWork = _unitOfWorkFactory.Create())
            using (var command = unitOfWork.CreateCommand("INSERT OR REPLACE INTO " + _table + " (" + _keyColumn + ", Data) VALUES ($key, $data)"))
            {
                command.Parameters.AddWithValue("$key", key);
                command.Parameters.AddWithValue("$data", JsonSerializer.Serialize(entity));
                command.ExecuteNonQuery();
            }
        }

        private IList<TEntity> Query(string sql, object key)
        {
            var results = new List<TEntity>();
            using (var unitOfWork = _unitOfWorkFactory.Create())
            using (var command = unitOfWork.CreateCommand(sql))
            {
                if (key != null)
                {
                    command.Parameters.AddWithValue("$key", key);
                }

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
