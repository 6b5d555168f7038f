/*
 * Tests for the AMA element types: each checks how an element parses or validates its input, how
 * it maps between combo box positions, tuning memory values and their text, and which resource
 * keys it returns. The constructor installs a resource manager that returns each key unchanged, so
 * expected texts such as "HfIf_HF" or "Modulation_64QAM" are the resource keys themselves.
 */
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
            /// <summary>
            /// Every lookup returns the name it was asked for, whatever the culture, so a resource
            /// key appears in results as plain text.
            /// </summary>
            public override string GetString(string name, CultureInfo culture) { return name; }
        }

        public AmaElementsTests()
        {
            // The manager is static and shared, and ??= sets it only while it is null, so a
            // manager installed earlier is kept.
            ResHandlerAmaElements.resourceMgr ??= new KeyNames();
        }

        [Fact]
        public void FrequencyIsCheckedAgainstTheRangeAndTheSatelliteMode()
        {
            // In the TV range, 474 MHz passes and 1300 MHz is refused by throwing
            // ArgumentException rather than by returning false.
            Assert.True(AmaFrequency.ValidateInput("474.00MHz", (int)AmaRange.amaRanges.TV));
            Assert.Throws<ArgumentException>(() => AmaFrequency.ValidateInput("1300MHz", (int)AmaRange.amaRanges.TV));
            // 11 GHz is an HF frequency (with the LO alignment), outside the IF band
            string hf = DefaultAmaEnum.GetValuesString(AmaHfIf.Keys.ToArray())[AmaHfIf.pcIFOut];
            // Entry 0 of the LO alignment values; it is passed with the HF text so that 11 GHz is
            // accepted.
            string universal = DefaultAmaEnum.GetValuesString(AmaLOAlignment.Keys.ToArray())[0];
            // With empty HF/IF and alignment strings the same 11 GHz input throws instead.
            Assert.True(AmaFrequency.ValidateInput("11GHz", (int)AmaRange.amaRanges.SAT, hf, universal));
            Assert.Throws<ArgumentException>(() => AmaFrequency.ValidateInput("11GHz", (int)AmaRange.amaRanges.SAT, "", ""));
        }

        [Fact]
        public void ModulationBoxPositionsAndTuningMemoryModesMapToTheFullList()
        {
            // Docsis offers 64QAM and 256QAM, DVB-C starts at 16QAM; the tuning memory counts modes from 1
            Assert.Equal("256QAM", new AmaModulation(AmaModulation.GetInternalIndex(1, (int)AmaDVBStandard.amaDVBStds.USDOC)).ToAmaString());
            // Box position 1 under Docsis gives 256QAM and position 0 under DVB-C gives 16QAM,
            // although both are indexes into the same full modulation list.
            Assert.Equal("16QAM", new AmaModulation(AmaModulation.GetInternalIndex(0, (int)AmaDVBStandard.amaDVBStds.DVBC)).ToAmaString());
            Assert.Equal(new object[] { "Modulation_64QAM", "Modulation_256QAM" }, AmaModulation.GetDocsisModValuesText());
            // Tuning memory value 5 gives 64QAM, and ToTuningMemVal at 161 maps it back to 5.
            IAmaElement qam64 = new AmaModulation(AmaModulation.GetIndxFromTuningMemEnum(5));
            Assert.Equal("64QAM", qam64.ToAmaString());
            Assert.Equal(5, qam64.ToTuningMemVal(AmaModulation.Values, qam64.ToAmaString()));
        }

        [Fact]
        public void HfIfConstDiagMisIdAndDiplexerGiveTheirTexts()
        {
            var hf = new AmaHfIf(1);
            Assert.Equal("AmaHfIf", hf.MibNodeEl.ToString());
            // TableElement turns the element's text into its resource key.
            Assert.Equal("HfIf_HF", AmaHfIf.TableElement(hf.ToAmaString()));
            Assert.Equal("ON", new AmaConstDiag(1).ToAmaString());
            Assert.Equal("amaConstDiag", new AmaConstDiag(0).MibNodeEl.ToString());
            // The leading space of " 17" is dropped in the element's text.
            IAmaElement mis = new AmaLNBMisId(" 17");
            Assert.Equal("17", mis.ToAmaString());
            Assert.Equal("AmaLNBMisId", mis.MibNodeEl.ToString());
            // 255 is accepted and 256 throws, so 255 is the highest value allowed.
            Assert.True(AmaLNBMisId.ValidateInput("255"));
            Assert.Throws<ArgumentException>(() => AmaLNBMisId.ValidateInput("256"));
            // The placeholder text "---" maps to an empty string, not to a key.
            Assert.Equal("", AmaDocsis31Diplexer.TableElement("---"));
        }
    }
}
