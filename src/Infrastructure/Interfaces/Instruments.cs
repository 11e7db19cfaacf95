using System;
using System.Collections.Generic;
using Ident.Infrastructure.TransferObjects;
using Ident.ObjectModel.Instrument;
using Ident.ObjectModel.Instrument.Rotor;
using Microsoft.Practices.Composite.Presentation.Events;

namespace Ident.Infrastructure.Interfaces
{
    /// <summary>
    /// The link to the connected instruments and their stored records.
    /// </summary>
    public interface IConnectedCyclerManagement
    {
        /// <summary>
        /// One item for each cycler position; a position without an activated instrument has no
        /// serial number.
        /// </summary>
        IEnumerable<CyclerTO> GetAllCyclerPositions();

        IEnumerable<CyclerTO> GetAllActivatedInstruments();

        CyclerTO GetSingleInstrumentBySerialNumber(string serialNumber);

        bool IsActivated(string serialNumber);

        bool IsRegistered(string serialNumber);

        bool IsInstrumentOnline(string serialNumber);

        bool IsConnectedWithFalseOpticalConfiguration(string serialNumber);

        Version GetFirmwareVersion(string serialNumber);

        IEnumerable<Version> GetSupportedFirmwareVersions { get; }

        /// <summary>
        /// Stores the instrument at its position.
        /// </summary>
        void UpdateAndPersistInstrument(CyclerTO cycler);

        /// <summary>
        /// Frees the position of the instrument.
        /// </summary>
        void DeactivateInstrument(string serialNumber);
    }

    public class InstrumentStateChangedEventArgs
    {
        public InstrumentStateChangedEventArgs(string serialNumber, CyclerState state)
        {
            SerialNumber = serialNumber;
            State = state;
        }

        public string SerialNumber { get; private set; }

        public CyclerState State { get; private set; }
    }

    /// <summary>
    /// Published when a connected instrument changes its state.
    /// </summary>
    public class InstrumentStateChangedEvent : CompositePresentationEvent<InstrumentStateChangedEventArgs>
    {
    }

    /// <summary>
    /// Rotor types and shoot locations, loaded once.
    /// </summary>
    public interface IMasterDataService
    {
        bool RotorTypeIsKnownBySystem(string rotorTypeName);

        RotorType GetRotorTypeByName(string name);

        RotorType GetRotorTypeByRotorGeneId(int id);

        IEnumerable<string> AllRotorTypeNames { get; }

        IEnumerable<ShootLocation> AllShootLocations { get; }

        IEnumerable<ShootLocation> GetShootLocationByFirmware(int major, int minor, int build);
    }

    public interface IRotorTypeRepository
    {
        IEnumerable<RotorType> GetAll();
    }

    public interface IShootLocationRepository
    {
        IEnumerable<ShootLocation> GetAll();
    }
}
