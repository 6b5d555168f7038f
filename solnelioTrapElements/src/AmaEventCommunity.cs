namespace solnelio.TrapElements
{
    /// <summary>
    /// class which covers the event community trap element
    /// </summary>
    public class AmaEventCommunity : DefaultTrapElement, ITrapElement
    {
        /// <summary>
        /// constructor
        /// </summary>
        public AmaEventCommunity()
            : base(Mib.Mib.NodeName.amaEventCommunity)
        {
            // Fixed community string; every instance sends "public".
            Val = "public";
        }
    }
}
