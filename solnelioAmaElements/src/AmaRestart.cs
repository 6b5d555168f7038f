/*
 * Holds a restart command as an integer, passing 0 and 1 to DefaultAmaValue as its limits.
 * ToAmaString sends the number as decimal text, so DORESTART gives "1".
 */
using solnelio.Mib;

namespace solnelio.AmaElements
{
    public class AmaRestart : DefaultAmaValue<int>, IAmaElement
    {
        public const int restartmin = 0;
        public const int restartmax = 1;

        public const int DORESTART = 1;

        public AmaRestart(int amaval) : base(amaval, restartmin, restartmax, Mib.Mib.NodeName.amaRestart) { }

        string IAmaElement.ToAmaString()
        {
            return AmaValue.ToString();
        }
    }
}
