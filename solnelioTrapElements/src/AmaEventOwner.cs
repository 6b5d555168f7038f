namespace solnelio.TrapElements
{
    /// <summary>
    /// class which covers the event owner trap element
    /// </summary>
    public class AmaEventOwner : DefaultTrapElement, ITrapElement
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="val">string which includes the owner</param>
        public AmaEventOwner(string val)
            : base(Mib.Mib.NodeName.amaEventOwner)
        {
            // Stored exactly as given; a null owner stays null.
            Val = val;
        }
    }
}
