namespace solnelio.AMAManagement
{
    internal static class RootData
    {
        /// <summary>
        /// PLS type bit of a DVB-S2 station: root or gold code; PLS_AUTO goes with the
        /// automatic PLS, whose type bit is not read back.
        /// </summary>
        internal enum PLSType { PLS_ROOT, PLS_GOLD, PLS_AUTO }
    }
}
