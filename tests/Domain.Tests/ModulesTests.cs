using System;

using Brametix.Global.Utilities.Configuration.Settings.Web;
using Brametix.Welvator.Models.Domain.Features;
using Xunit;

namespace Domain.Tests
{
    /// <summary>
    /// D5: the module keys are a licence check. No key is made here: the settings hold no module
    /// key, so every module reports disabled, and a setting that is not a GUID throws.
    /// </summary>
    public class ModulesTests
    {
        private static readonly string[] Names = { "RP", "PI", "IM", "WF", "IP", "PM", "TT" };
        private static readonly Func<bool>[] Checks = { Modules.IsRPEnabled, Modules.IsPIEnabled, Modules.IsIMEnabled, Modules.IsWFEnabled, Modules.IsIPEnabled, Modules.IsPMEnabled, Modules.IsTTEnabled };

        [Fact]
        public void EveryModuleIsDisabledWithoutItsKeyAndAMalformedKeyThrows()
        {
            for (int i = 0; i < Names.Length; i++)
            {
                Settings.Current[Names[i] + "ModuleKey"] = Guid.Empty.ToString();
                Assert.False(Checks[i]());

                Settings.Current[Names[i] + "ModuleKey"] = "unlicensed";
                Assert.Throws<FormatException>(() => Checks[i]());
            }
        }
    }
}
