using System;

namespace solnelio.Recording
{
    /// <summary>
    /// Eine Struktur, die den Datenpaar im Punktdiagramm enthaelt
    /// </summary>
    public struct RecDataPair
    {
        /// <summary>
        /// X-Achsen-Variable verlangt von Struktur
        /// </summary>
        public DateTime x;
        /// <summary>
        /// Y-Achsen-Variable verlangt von Struktur
        /// </summary>
        public double y;
    }
}
