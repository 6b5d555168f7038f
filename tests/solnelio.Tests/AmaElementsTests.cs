using System;
using System.Globalization;
using System.Resources;
using solnelio.AmaElements;
using Xunit;

namespace solnelio.Tests
{
    public class AmaElementsTests
    {
        /// <summary>Gives each resource key back as its text, until the program ships its resources.</summary>
        internal sealed class KeyNames : ResourceManager
        {
            public override string GetString(string name, CultureInfo culture) { return name; }
        }

        public AmaElementsTests()
        {
            ResHandlerAmaElements.resourceMgr ??= new KeyNames();
        }

        [Fact]
        public void FrequencyIsCheckedAgainstTheRangeAndTheSatelliteMode()
        {
            Assert.True(AmaFrequency.ValidateInput("474.00MHz", (int)AmaRange.amaRanges.TV));
            Assert.Throws<ArgumentException>(() => AmaFrequency.ValidateInput("1300MHz", (int)AmaRange.amaRanges.TV));
            // 11 GHz is an HF frequency (with the LO alignment), outside the IF band
            string hf = DefaultAmaEnum.GetValuesString(AmaHfIf.Keys.ToArray())[AmaHfIf.pcIFOut];
            string universal = DefaultAmaEnum.GetValuesString(AmaLOAlignment.Keys.ToArray())[0];
            Assert.True(AmaFrequency.ValidateInput("11GHz", (int)AmaRange.amaRanges.SAT, hf, universal));
            Assert.Throws<ArgumentException>(() => AmaFrequency.ValidateInput("11GHz", (int)AmaRange.amaRanges.SAT, "", ""));
        }
    }
}
