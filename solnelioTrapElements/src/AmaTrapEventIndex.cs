namespace solnelio.TrapElements
{
    /// <summary>
    /// class which covers the event index trap element
    /// </summary>
    public class AmaTrapEventIndex : DefaultTrapElement, ITrapElement
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="val">string which contains an index</param>
        public AmaTrapEventIndex(string val)
            : base(Mib.Mib.NodeName.amaTrapEventIndex)
        {
            // Val is stored exactly as passed, without trimming or checks.
            Val = val;
        }
    }
}
