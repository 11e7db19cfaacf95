/*
 * Loads rotor types and shoot locations from their repositories once, at construction, and answers
 * every later query from those in-memory copies. Rotor types are indexed by name, and a second map
 * from gene id to name sends id lookups through the name map. Shoot locations are kept in a list
 * and filtered by firmware version on request.
 */
using System.Collections.Generic;
using System.Linq;
using Ident.Infrastructure.Interfaces;
using Ident.Infrastructure.Services;
using Ident.ObjectModel.Instrument;
using Ident.ObjectModel.Instrument.Rotor;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Data;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;

namespace Ident.Configuration.Services
{
    public class MasterDataService : ServiceBase, IMasterDataService
    {
        private readonly Dictionary<string, RotorType> _rotorTypesByName;
        /// <summary>
        /// Holds names rather than rotor types, so an id lookup always ends in the name dictionary.
        /// </summary>
        private readonly Dictionary<int, string> _rotorTypeNamesByRotorGeneId;
        private readonly List<ShootLocation> _shootLocations;
        private readonly IRotorTypeRepository _rotorTypeRepository;
        private readonly IShootLocationRepository _shootLocationRepository;

        /// <summary>
        /// Loads all rotor types and shoot locations in one unit of work. Both rotor type lookups
        /// are built from the same list.
        /// </summary>
        public MasterDataService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IUnitOfWorkFactory unitOfWorkFactory,
                                 IRotorTypeRepository rotorTypeRepository, IShootLocationRepository shootLocationRepository)
            : base(eventAggregator, logger)
        {
            _rotorTypeRepository = rotorTypeRepository;
            _shootLocationRepository = shootLocationRepository;
            _rotorTypesByName = new Dictionary<string, RotorType>();
            _rotorTypeNamesByRotorGeneId = new Dictionary<int, string>();
            // Both repositories are read inside this one unit of work, which is disposed once
            // loading is done.
            using (unitOfWorkFactory.Create())
            {
                foreach (RotorType rotorType in _rotorTypeRepository.GetAll())
                {
                    // If two rotor types share a name, the later one replaces the earlier.
                    _rotorTypesByName[rotorType.Name] = rotorType;
                    // Rotor types without a gene id are reachable only by name.
                    if (rotorType.RotorGeneId.HasValue)
                    {
                        _rotorTypeNamesByRotorGeneId[rotorType.RotorGeneId.Value] = rotorType.Name;
                    }
                }

                _shootLocations = new List<ShootLocation>(_shootLocationRepository.GetAll());
            }
        }

        public bool RotorTypeIsKnownBySystem (string rotorTypeName)
        {
            // Null or empty names are treated as unknown, since a null key would make ContainsKey
            // throw.
            if (string.IsNullOrEmpty(rotorTypeName))
            {
                return false;
            }

            return _rotorTypesByName.ContainsKey(rotorTypeName);
        }

        public RotorType GetRotorTypeByName (string name)
        {
            if (_rotorTypesByName.ContainsKey(name))
            {
                return _rotorTypesByName[name];
            }

            return null;
        }

        public RotorType GetRotorTypeByRotorGeneId(int id)
        {
            if (_rotorTypeNamesByRotorGeneId.ContainsKey(id))
            {
                // Two-step lookup: an id of 5 that maps to the name "X" returns the rotor type
                // stored under "X".
                return _rotorTypesByName[_rotorTypeNamesByRotorGeneId[id]];
            }
            
            return null;
        }

        public IEnumerable<string> AllRotorTypeNames
        {
            get
            {
                // The dictionary's live key collection, not a copy.
                return _rotorTypesByName.Keys;
            }
        }

        public IEnumerable<ShootLocation> AllShootLocations
        {
            get
            {
                return _shootLocations;
            }
        }

        public IEnumerable<ShootLocation> GetShootLocationByFirmware(int major, int minor, int build)
        {
            // All three parts must match exactly, so (2, 1, 0) returns only locations at 2.1.0.
            // The filter runs lazily and yields an empty sequence when nothing matches.
            return _shootLocations.Where(s => s.FirmwareVersion.Major == major && s.FirmwareVersion.Minor == minor && s.FirmwareVersion.Build == build);
        }
    }
}
