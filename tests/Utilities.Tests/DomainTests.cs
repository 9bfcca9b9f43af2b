using System.IO;

using Brametix.Global.Models.Domain.Entities.Users;
using Xunit;

namespace Utilities.Tests
{
    public class DomainTests
    {
        [Fact]
        public void UserSettingsReadAndSaveVariables()
        {
            string file = Path.Combine(Path.GetDirectoryName(typeof(UserSettings).Assembly.Location), "WelvatorUserData.xml");
            File.WriteAllText(file, "<config-user-data xmlns='urn:brametix-com:config-user-data:1'><variables><variable name=\"it's\" value='1' /></variables>" +
                "<utilities><ntfs-security><owner /></ntfs-security></utilities></config-user-data>");

            UserSettings settings = new UserSettings();
            settings.SetVariable("it's", "2");
            settings.Save();
            settings.SetUtilityUser("owner", @"CORP\ann");

            UserSettings reloaded = new UserSettings();
            Assert.Equal("2", reloaded.GetVariable("it's"));
            Assert.Equal("", reloaded.GetVariable("missing"));
            Assert.Equal(@"CORP\ann", reloaded.GetUtilityUser("owner"));
        }
    }
}
