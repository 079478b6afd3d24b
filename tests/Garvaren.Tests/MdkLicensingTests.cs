using System;
using Garvaren.Automation1.DotNetInternal;
using Xunit;

namespace Garvaren.Tests
{
    public class MdkLicensingTests
    {
        // The licence activation library is a stand-in that refuses: no key is an MDK key, so
        // activation never starts and nothing becomes activated.
        [Fact]
        public void ActivationIsRefusedAndNothingIsActivated()
        {
            var licensing = new MDKLicensing();

            Assert.Throws<ArgumentException>(() => licensing.ActivateOnline("A1MDK-0000-1111-2222"));
            Assert.Throws<ArgumentException>(() => licensing.ActivateOffline("A1MDK-0000-1111-2222", "<activationResponse />"));
            Assert.False(licensing.IsActivated);
        }
    }
}
