namespace solnelio.AMAManagement
{
    /// <summary>
    /// Position of a bit field in the 20-byte station record of the tuning memory. End and Start
    /// are bit positions: the high nibble is the byte (0..15), the low nibble the bit in the byte
    /// (0..7). For example ('6', '\u0010') is bit 0 of byte 1 up to bit 6 of byte 3.
    /// </summary>
    internal struct TuningMemoryCode
    {
        public readonly int End;
        public readonly int Start;

        public TuningMemoryCode(char end, char start)
        {
            End = end;
            Start = start;
        }
    }
}
