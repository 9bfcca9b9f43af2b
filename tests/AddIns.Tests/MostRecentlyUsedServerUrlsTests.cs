/*
 * Each test starts from an empty setting. The field keeps the user's value, the constructor clears
 * it, and Dispose writes the kept value back and saves it, so the real user settings end up as
 * they were found.
 */
using System;
using System.Linq;
using Brametix.Shared.AddIns;
using Brametix.Shared.AddIns.Properties;
using Xunit;

namespace AddIns.Tests
{
    // The five most recent server addresses, kept in the user settings.
    public class MostRecentlyUsedServerUrlsTests : IDisposable
    {
        private readonly string _saved = Settings.Default.MostRecentlyUsedServerUrls;

        public MostRecentlyUsedServerUrlsTests()
        {
            Settings.Default.MostRecentlyUsedServerUrls = string.Empty;
        }

        public void Dispose()
        {
            Settings.Default.MostRecentlyUsedServerUrls = _saved;
            Settings.Default.Save();
        }

        [Fact]
        public void KeepsFiveDistinctUrlsNewestFirstAcrossSave()
        {
            MostRecentlyUsedServerUrls urls = new MostRecentlyUsedServerUrls();
            for (int i = 1; i <= 6; i++)
            {
                urls.Add(new Uri("http://server" + i + "/"));
            }

            // Save and Reload push the list through the stored setting, so a new instance must see
            // only servers 6 down to 2.
            urls.Save();
            Settings.Default.Reload();

            Assert.Equal(new[] { 6, 5, 4, 3, 2 }.Select(i => "http://server" + i + "/"), new MostRecentlyUsedServerUrls().GetUrls().Select(u => u.AbsoluteUri));
        }

        [Fact]
        public void AnEqualUriMovesToTheFrontInsteadOfBeingAddedAgain()
        {
            MostRecentlyUsedServerUrls urls = new MostRecentlyUsedServerUrls();
            urls.Add(new Uri("http://a/"));
            urls.Add(new Uri("http://b/"));
            urls.Add(new Uri("http://A/#top"));
            urls.Add(new Uri("http://a/"));

            Assert.Equal(new[] { "http://a/#top", "http://b/" }, urls.GetUrls().Select(u => u.AbsoluteUri));
        }
    }
}
