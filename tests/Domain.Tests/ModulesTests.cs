using System;

using Brametix.Welvator.Models.Domain.Features;
using Xunit;

namespace Domain.Tests
{
    /// <summary>
    /// The module keys are a licence check. No key is made here: App.config holds no module
    /// key, so every module reports disabled, and a setting that is not a GUID (TT's) throws.
    /// </summary>
    public class ModulesTests
    {
        private static readonly Func<bool>[] Checks = { Modules.IsRPEnabled, Modules.IsPIEnabled, Modules.IsIMEnabled, Modules.IsWFEnabled, Modules.IsIPEnabled, Modules.IsPMEnabled, Modules.IsTTEnabled };

        [Fact]
        public void EveryModuleIsDisabledWithoutItsKeyAndAMalformedKeyThrows()
        {
            for (int i = 0; i < Checks.Length - 1; i++)
                Assert.False(Checks[i]());

            Assert.Throws<FormatException>(() => Modules.IsTTEnabled());
        }
    }
}
