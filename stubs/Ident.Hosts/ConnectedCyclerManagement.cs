// Stand-in for the instrument host: cycler positions, the records of the activated instruments
// and simulated connected instruments, all in memory. The start or a test connects instruments
// and changes their state through this class's own calls; a state change is published as an
// InstrumentStateChangedEvent.
using System;
using System.Collections.Generic;
using System.Linq;
using Ident.Infrastructure.Interfaces;
using Ident.Infrastructure.Services;
using Ident.Infrastructure.TransferObjects;
using Microsoft.Practices.Composite.Events;

namespace Ident.Hosts
{
    public class ConnectedCyclerManagement : IConnectedCyclerManagement
    {
        private readonly IEventAggregator _eventAggregator;
        private readonly int _numberOfPositions;
        private readonly Dictionary<string, Instrument> _instruments = new Dictionary<string, Instrument>();
        private readonly Dictionary<string, CyclerTO> _records = new Dictionary<string, CyclerTO>();

        public ConnectedCyclerManagement(IEventAggregator eventAggregator, ISystemConstantsService systemConstantsService)
        {
            _eventAggregator = eventAggregator;
            _numberOfPositions = systemConstantsService.MaximumNumberOfActivatedInstruments;
        }

        /// <summary>
        /// The firmware versions that count as supported.
        /// </summary>
        public List<Version> SupportedFirmwareVersions { get; } = new List<Version>();

        public IEnumerable<Version> GetSupportedFirmwareVersions
        {
            get { return SupportedFirmwareVersions; }
        }

        /// <summary>
        /// Connects (or reconnects) a simulated instrument; it starts idle when online. A
        /// distribution channel of 255 means none.
        /// </summary>
        public void ConnectInstrument(string serialNumber, string cyclerType, Version firmwareVersion, int opticalConfigurationId,
                                      string opticalConfiguration, bool opticalConfigurationSupported, bool isOnline, int distributionChannel = 255)
        {
            _instruments[serialNumber] = new Instrument
            {
                CyclerType = cyclerType,
                FirmwareVersion = firmwareVersion,
                OpticalConfigurationId = opticalConfigurationId,
                OpticalConfiguration = opticalConfiguration,
                OpticalConfigurationSupported = opticalConfigurationSupported,
                IsOnline = isOnline,
                DistributionChannel = distributionChannel,
                State = isOnline ? CyclerState.Idle : CyclerState.Offline
            };
        }

        /// <summary>
        /// Changes the state of a connected instrument and publishes the change.
        /// </summary>
        public void ChangeInstrumentState(string serialNumber, CyclerState state)
        {
            _instruments[serialNumber].State = state;
            _eventAggregator.GetEvent<InstrumentStateChangedEvent>().Publish(new InstrumentStateChangedEventArgs(serialNumber, state));
        }

        public IEnumerable<CyclerTO> GetAllCyclerPositions()
        {
            var positions = new List<CyclerTO>();
            for (int position = 1; position <= _numberOfPositions; position++)
            {
                CyclerTO record = _records.Values.FirstOrDefault(r => r.IsActivated && r.Position == position);
                positions.Add(record == null ? new CyclerTO { Position = position, DistributionChannel = 255 } : WithDeviceData(record.DeepClone()));
            }

            return positions;
        }

        public IEnumerable<CyclerTO> GetAllActivatedInstruments()
        {
            return _records.Values.Where(r => r.IsActivated).Select(r => WithDeviceData(r.DeepClone())).ToList();
        }

        /// <summary>
        /// The stored record merged with what the connected instrument reports; null for an
        /// instrument neither stored nor connected.
        /// </summary>
        public CyclerTO GetSingleInstrumentBySerialNumber(string serialNumber)
        {
            CyclerTO record;
            if (_records.TryGetValue(serialNumber, out record))
            {
                return WithDeviceData(record.DeepClone());
            }

            return _instruments.ContainsKey(serialNumber) ? WithDeviceData(new CyclerTO { SerialNumber = serialNumber }) : null;
        }

        public bool IsActivated(string serialNumber)
        {
            CyclerTO record;
            return _records.TryGetValue(serialNumber, out record) && record.IsActivated;
        }

        public bool IsRegistered(string serialNumber)
        {
            return _instruments.ContainsKey(serialNumber) || _records.ContainsKey(serialNumber);
        }

        public bool IsInstrumentOnline(string serialNumber)
        {
            Instrument instrument;
            return _instruments.TryGetValue(serialNumber, out instrument) && instrument.IsOnline;
        }

        public bool IsConnectedWithFalseOpticalConfiguration(string serialNumber)
        {
            Instrument instrument;
            return _instruments.TryGetValue(serialNumber, out instrument) && instrument.IsOnline && !instrument.OpticalConfigurationSupported;
        }

        public Version GetFirmwareVersion(string serialNumber)
        {
            Instrument instrument;
            return _instruments.TryGetValue(serialNumber, out instrument) ? instrument.FirmwareVersion : null;
        }

        /// <summary>
        /// Stores the instrument; any other record at its position is deactivated.
        /// </summary>
        public void UpdateAndPersistInstrument(CyclerTO cycler)
        {
            foreach (var other in _records.Values.Where(r => r.Position == cycler.Position && r.SerialNumber != cycler.SerialNumber))
            {
                other.IsActivated = false;
            }

            _records[cycler.SerialNumber] = cycler.DeepClone();
        }

        public void DeactivateInstrument(string serialNumber)
        {
            _records[serialNumber].IsActivated = false;
        }

        private CyclerTO WithDeviceData(CyclerTO cycler)
        {
            Instrument instrument;
            if (cycler.SerialNumber != null && _instruments.TryGetValue(cycler.SerialNumber, out instrument))
            {
                cycler.CyclerType = instrument.CyclerType;
                cycler.OpticalConfigurationId = instrument.OpticalConfigurationId;
                cycler.OpticalConfiguration = instrument.OpticalConfiguration;
                cycler.CyclerState = instrument.State;
                cycler.DistributionChannel = instrument.DistributionChannel;
            }
            else
            {
                cycler.CyclerState = CyclerState.Offline;
            }

            return cycler;
        }

        private sealed class Instrument
        {
            public string CyclerType { get; set; }

            public Version FirmwareVersion { get; set; }

            public int OpticalConfigurationId { get; set; }

            public string OpticalConfiguration { get; set; }

            public bool OpticalConfigurationSupported { get; set; }

            public bool IsOnline { get; set; }

            public int DistributionChannel { get; set; }

            public CyclerState State { get; set; }
        }
    }
}
