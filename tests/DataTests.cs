/*
 * Checks the Data lookups against a store opened through Workspace. InitDictionary fills a lookup
 * from store objects, and the lookup then returns sorted display names, items by display name, and
 * names filtered by application, permission group or role. The last test reads the registration
 * file straight from the program folder and switches the static Program.culture to see which
 * localized name and description come back, restoring it in finally.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using Agilent.OpenLab.SharedServices;
using Xunit;

namespace Agilent.ChemStation.Tools.OLDataManager.Tests
{
    /// <summary>
    /// The rules under the jobs: the display-name lookups and filters the windows list from, and
    /// the choice of localized names from the registration file.
    /// </summary>
    public class DataTests
    {
        [Fact]
        public void LookupsAreKeyedBySortedDisplayNames()
        {
            using (Workspace workspace = new Workspace())
            {
                Connection connection = workspace.Connect();

                Data.Roles.InitDictionary(connection.Security.GetAllRoles());
                Data.Users.InitDictionary(connection.Security.GetAllMappedUsers());

                // Display names come back sorted, whatever order the store returns.
                Assert.Equal(new[] { "Instrument User", "Project Member", "System Administrator" }, Data.Roles.GetDisplayNameArray());
                Assert.Same(connection.Security.GetAllRoles().Single(r => r.Name == "Project Member"), Data.Roles.GetItemByDisplayName("Project Member"));
                // An unknown display name gives null instead of throwing.
                Assert.Null(Data.Roles.GetItemByDisplayName("No Such Role"));
                // Users are keyed by domain and name.
                Assert.Equal(new[] { @"LAB\admin", @"LAB\viewer" }, Data.Users.GetDisplayNameArray());
                Assert.Equal("Lab Administrator", Data.Users.GetItemByDisplayName(@"LAB\admin").FullName);
            }
        }

        [Fact]
        public void FiltersListTheItemsOfTheApplicationGroupOrRole()
        {
            using (Workspace workspace = new Workspace())
            {
                workspace.RunAsAdmin("/Add");
                Connection connection = workspace.Connect();

                Data.InstrumentTypes.InitDictionary(connection.Drivers.GetAllDrivers());
                Data.Permissions.InitDictionary(connection.Security.GetAllPermissions());

                // The array for one application is sorted in the test, since its own order is not
                // asserted.
                Assert.Equal(new[] { "CE", "GC", "LC" }, Data.InstrumentTypes.GetDisplayNameArrayForApplication("ChemStation").OrderBy(n => n));
                Assert.Equal(new[] { "Balance" }, Data.InstrumentTypes.GetDisplayNameArrayForApplication("Sample Tracker"));
                Assert.Equal(new[] { "Manage project", "View project" }, Data.Permissions.GetDisplayNameArrayForPermissionGroup("Project").OrderBy(n => n));
                // The five cs_ permissions form the application's group.
                Assert.Equal(5, Data.Permissions.GetDisplayNameArrayForPermissionGroup("ChemStation").Length);
                Assert.Equal(new[] { "Approve results", "Read audit trail", "View project" },
                    Data.Permissions.GetDisplayNameArrayForRole(connection.Security.GetAllRoles().Single(r => r.Name == "ChemStation Reviewer")).OrderBy(n => n));
                // A null role yields an empty array, not an exception.
                Assert.Empty(Data.Permissions.GetDisplayNameArrayForRole(null));
            }
        }

        [Fact]
        public void LocalizedNamesFollowTheCultureElseTheNameWithoutLanguage()
        {
            Data.SharedServices data = Data.SharedServices.DeserializeFromXmlFile(Path.Combine(Workspace.ProgramFolder, Program.ConfigFileName));
            // The first permission of the first application in the file.
            Data.Permission editMethod = data.Applications.Application[0].Permissions.Permission[0];
            CultureInfo culture = Program.culture;
            try
            {
                // de-AT still finds the German name, so the region-specific culture falls back to
                // its language.
                Program.culture = new CultureInfo("de-AT");
                Assert.Equal("Methode bearbeiten", editMethod.LocalizedName);
                // The file has no French name here, so the name without a language is used, for
                // the description as well.
                Program.culture = new CultureInfo("fr-FR");
                Assert.Equal("Edit method", editMethod.LocalizedName);
                Assert.Equal("Change and save acquisition methods", editMethod.LocalizedDescription);
            }
            finally
            {
                // Program.culture is static, so it is restored to keep the other tests unaffected.
                Program.culture = culture;
            }
        }
    }
}
