/*
 * Checks ChaTabCenterFrequency.ValidateInput. A rising center frequency whose picture carrier lies
 * in the bandwidth passes. A center below the last one, or a carrier outside the band, throws
 * ArgumentException.
 */
using System;
using solnelio.ChaTabElements;
using Xunit;

namespace solnelio.Tests
{
    public class ChaTabElementsTests
    {
        [Fact]
        public void CenterFrequenciesMustRiseAndKeepThePictureCarrierInTheBandwidth()
        {
            // The validation looks up its messages through this resource manager, so one is
            // provided if no earlier test set it.
            ResHandlerChaTabElements.resourceMgr ??= new AmaElementsTests.KeyNames();
            // With 474 MHz and 8 MHz, 471.25 MHz is accepted, while 462 MHz (below) is refused.
            Assert.True(ChaTabCenterFrequency.ValidateInput("474MHz", "471.25MHz", "8MHz", "466MHz"));
            Assert.Throws<ArgumentException>(() => ChaTabCenterFrequency.ValidateInput("458MHz", "", "", "466MHz"));
            Assert.Throws<ArgumentException>(() => ChaTabCenterFrequency.ValidateInput("474MHz", "462MHz", "8MHz", ""));
        }
    }
}
