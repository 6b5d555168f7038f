using solnelio.Mib;

namespace solnelio.TrapElements
{
    /// <summary>
    /// class which covers the event type trap element
    /// </summary>
    public class AmaEventType : DefaultTrapElement, ITrapElement
    {
        /// <summary>
        /// constructor
        /// </summary>
        public AmaEventType()
            : base(Mib.Mib.NodeName.amaEventType)
        {
            // Fixed value; every instance sends event type "3".
            Val = "3";
        }
    }
}
