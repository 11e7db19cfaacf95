/*
 * Two read-only repositories over RepositoryBase. Each deserializes every Data column of its
 * table. LoadAll orders rows by the key column, so rotor types come back sorted by name and shoot
 * locations by their autoincrement Id. Neither class writes rows.
 */
using System.Collections.Generic;
using Ident.Infrastructure.Interfaces;
using Ident.ObjectModel.Instrument;
using Ident.ObjectModel.Instrument.Rotor;
using Ralsatra.ApplicationFramework.Foundation.Data;

namespace Ident.Infrastructure.Data
{
    /// <summary>
    /// Rotor types keyed by name.
    /// </summary>
    public class RotorTypeRepository : RepositoryBase<RotorType>, IRotorTypeRepository
    {
        public RotorTypeRepository(IUnitOfWorkFactory unitOfWorkFactory)
            : base(unitOfWorkFactory, "RotorType", "Name")
        {
        }

        public IEnumerable<RotorType> GetAll()
        {
            return LoadAll();
        }
    }

    /// <summary>
    /// Shoot locations in the order they were stored.
    /// </summary>
    public class ShootLocationRepository : RepositoryBase<ShootLocation>, IShootLocationRepository
    {
        public ShootLocationRepository(IUnitOfWorkFactory unitOfWorkFactory)
            : base(unitOfWorkFactory, "ShootLocation", "Id")
        {
        }

        public IEnumerable<ShootLocation> GetAll()
        {
            return LoadAll();
        }
    }
}
