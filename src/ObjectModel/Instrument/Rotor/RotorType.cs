namespace Ident.ObjectModel.Instrument.Rotor
{
    /// <summary>
    /// A rotor type, known by its name and, when an instrument reports it, by the instrument's
    /// rotor id.
    /// </summary>
    public class RotorType
    {
        public string Name { get; set; }

        public int? RotorGeneId { get; set; }
    }
}
