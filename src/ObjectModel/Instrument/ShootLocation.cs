using System;

namespace Ident.ObjectModel.Instrument
{
    /// <summary>
    /// A shoot location of the instruments with the given firmware version.
    /// </summary>
    public class ShootLocation
    {
        public Version FirmwareVersion { get; set; }
    }
}
