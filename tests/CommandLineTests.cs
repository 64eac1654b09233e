/*
 * Runs the built command-line program in a fresh Workspace for each test, then reopens the store
 * with Workspace.Connect to check what each command left there. The tests cover registered
 * applications, instrument types, permissions and roles, controllers and their instrument users.
 * Every test first compares the ReturnCode exit code, then the console output or error text where
 * it matters, then the store contents. Most runs go through RunAsAdmin, while the logon tests pass
 * their own credentials to Run or RunWithInput. Keys, Attribute and Controller turn store objects
 * into plain values that asserts can compare.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Agilent.OpenLab.SharedServices;
using Agilent.OpenLab.SharedServices.Security;
using Xunit;

namespace Agilent.ChemStation.Tools.OLDataManager.Tests
{
    /// <summary>
    /// The typed commands, each run as the built program in a working folder against a copy of the
    /// stand-in's store.
    /// </summary>
    public class CommandLineTests
    {
        /// <summary>
        /// Reads Program's private static SymmetricEncryptionPassword by reflection so the tests
        /// decrypt stored passwords with the key the program uses. It is read once, when the class
        /// is first touched; if the field is renamed, GetField returns null and the type
        /// initializer throws, failing every test here.
        /// </summary>
        private static readonly string EncryptionPassword = (string)typeof(Program)
            .GetField("SymmetricEncryptionPassword", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        private static string[] Keys(IEnumerable<Permission> permissions)
        {
            // An ordinal sort makes the result independent of store order and culture. For
            // example, "Project_View" sorts before "cs_ApproveResults" because 'P' (0x50) is below
            // 'c' (0x63), which is why it leads the expected arrays below.
            return permissions.Select(p => p.Key).OrderBy(k => k, StringComparer.Ordinal).ToArray();
        }

        private static string Attribute(Entity entity, string name)
        {
            string value;
            // Returns null instead of throwing when the attribute is absent, so Assert.Null can
            // prove an attribute was removed or never written.
            return entity.Attributes.TryGet(name, out value) ? value : null;
        }

        private static InstrumentController Controller(Workspace workspace, string name)
        {
            // Opens a new connection on each call so the lookup sees what the last run wrote.
            // SingleOrDefault gives null when no controller has the name and throws if two share
            // it.
            return workspace.Connect().Controllers.GetAllControllers().SingleOrDefault(c => c.Name == name);
        }

        [Fact]
        public void AddRegistersTheFileAndASecondRunWritesNothing()
        {
            using (Workspace workspace = new Workspace())
            {
                Workspace.Result result = workspace.RunAsAdmin("/Add");

                Assert.Equal(ReturnCode.NoError, result.ExitCode);
                Connection connection = workspace.Connect();
                Application application = connection.Applications.Find("cs");
                Assert.Equal("ChemStation", application.Name);
                Assert.Equal("B.04.03", Attribute(application, Program.CSInstrumentTypesVersion_AttributeName));
                InstrumentDriver lc = connection.Drivers.GetAllDrivers().Single(d => d.UniqueKey == "cs_lc");
                int typeId;
                Assert.True(lc.Attributes.TryGet(Program.CSInstrumentTypeID_AttributeName, out typeId));
                Assert.Equal(1, typeId);
                Assert.Same(application, lc.Application);
                // Three drivers belong to the application: cs_lc, plus cs_gc and cs_ce, which the
                // later tests name.
                Assert.Equal(3, connection.Drivers.GetAllDrivers().Count(d => d.Application == application));
                Assert.Equal(Subsystem.Instrument, connection.Security.GetAllPermissions().Single(p => p.Key == "cs_EditMethod").Type);
                List<Role> roles = connection.Security.GetAllRoles().ToList();
                Role reviewer = roles.Single(r => r.Name == "ChemStation Reviewer");
                Assert.Equal(Subsystem.Project, reviewer.Type);
                Assert.Equal(new[] { "Project_View", "cs_ApproveResults", "cs_ReadAuditTrail" }, Keys(reviewer.Permissions));
                Assert.Equal(new[] { "Project_View", "cs_ConfigureSystem", "cs_EditMethod" }, Keys(roles.Single(r => r.Name == "ChemStation Lab Manager").Permissions));

                // A text snapshot of the store before the second run, so the comparison below
                // proves nothing was written, not just that no error was reported.
                string stored = File.ReadAllText(workspace.StorePath);
                result = workspace.RunAsAdmin("/AddCsTypes");

                Assert.Equal(ReturnCode.NoError, result.ExitCode);
                // The same version already being present only warns; the exit code is still
                // NoError.
                Assert.Contains("Warning: ChemStation data for version B.04.03 already present.", result.Output);
                Assert.Equal(stored, File.ReadAllText(workspace.StorePath));
            }
        }

        [Fact]
        public void AddRegistersAFileOfAnotherVersionOrWithoutVersion()
        {
            using (Workspace workspace = new Workspace())
            {
                workspace.RunAsAdmin("/Add");
                // The registration file in the working folder is the base for two edited variants.
                string data = File.ReadAllText(Path.Combine(workspace.Folder, Program.ConfigFileName));
                // The next version's global role holds only general permissions, no application link.
                workspace.Write("next.xml", Regex.Replace(data, "<Application UniqueKey=\"cs\">[\\s\\S]*?</Application>", "")
                    .Replace("ChemStation Lab Manager", "ChemStation Auditor").Replace("B.04.03", "B.05.01").Replace("cs_ce", "cs_ms"));
                // Dropping the Version attribute and renaming cs_ce to cs_uv gives a file with no
                // version whose only new type is cs_uv.
                workspace.Write("plain.xml", data.Replace(" Version=\"B.04.03\"", "").Replace("cs_ce", "cs_uv"));

                // Neither a different version nor a missing version counts as already present, so
                // both runs succeed on top of the first /Add.
                Assert.Equal(ReturnCode.NoError, workspace.RunAsAdmin("/Add:next.xml").ExitCode);
                Assert.Equal(ReturnCode.NoError, workspace.RunAsAdmin("/Add:plain.xml").ExitCode);

                Connection connection = workspace.Connect();
                // After plain.xml the version stays at the one next.xml wrote; a file without a
                // version leaves it alone.
                Assert.Equal("B.05.01", Attribute(connection.Applications.Find("cs"), Program.CSInstrumentTypesVersion_AttributeName));
                // cs_lc, cs_gc and cs_ce from the first /Add, plus cs_ms from next.xml and cs_uv
                // from plain.xml, make 5.
                Assert.Equal(5, connection.Drivers.GetAllDrivers().Count(d => d.UniqueKey.StartsWith("cs_")));
                // The Auditor role comes from next.xml, where stripping the Application element
                // left it holding only Project_View.
                Assert.Equal(new[] { "Project_View" }, Keys(connection.Security.GetAllRoles().Single(r => r.Name == "ChemStation Auditor").Permissions));
            }
        }

        [Fact]
        public void RemoveCsTypesRemovesTheApplicationsTypesAndPermissionsAndItsVersion()
        {
            using (Workspace workspace = new Workspace())
            {
                workspace.RunAsAdmin("/Add");

                Workspace.Result result = workspace.RunAsAdmin("/RemoveCsTypes");

                Assert.Equal(ReturnCode.NoError, result.ExitCode);
                Connection connection = workspace.Connect();
                // Only the other application's driver, tracker_balance, survives.
                Assert.Equal(new[] { "tracker_balance" }, connection.Drivers.GetAllDrivers().Select(d => d.UniqueKey));
                Assert.DoesNotContain(connection.Security.GetAllPermissions(), p => p.Key.StartsWith("cs_"));
                // General permissions such as Project_View are kept; only the cs_ ones go.
                Assert.Contains(connection.Security.GetAllPermissions(), p => p.Key == "Project_View");
                // The application itself is still found, but its version attribute is gone.
                Assert.Null(Attribute(connection.Applications.Find("cs"), Program.CSInstrumentTypesVersion_AttributeName));
            }
        }

        [Fact]
        public void LocalAddsTheControllerOnceWithTheProgramPath()
        {
            using (Workspace workspace = new Workspace())
            {
                // /CsCorePath supplies the value stored as the controller's program path
                // attribute.
                Workspace.Result result = workspace.RunAsAdmin("/Local:LABPC", "/CsCorePath:/opt/cs");

                Assert.Equal(ReturnCode.NoError, result.ExitCode);
                InstrumentController controller = Controller(workspace, "LABPC");
                Assert.Equal("/opt/cs", Attribute(controller, Program.CSProgramPath_AttributeName));
                Assert.Equal(new[] { "cs" }, controller.InstalledApplications.Select(a => a.UniqueKey));
                Assert.False(controller.CanBeControlledRemotely);
                Assert.True(controller.NetworkLocation.IsLocal);

                // Registering a name that already exists fails, so the controller is added only
                // once.
                Assert.Equal(ReturnCode.AddingControllerFailed, workspace.RunAsAdmin("/RegisterAsCsController:LABPC").ExitCode);
            }
        }

        [Fact]
        public void LocalFailsWhenTheServerHasNoControllerLicenseLeft()
        {
            using (Workspace workspace = new Workspace())
            {
                // The license count is rewritten in the store file before any run. With one
                // license and BENCH-PC-01 already stored, none is left for LABPC.
                File.WriteAllText(workspace.StorePath, File.ReadAllText(workspace.StorePath).Replace("ControllerLicenses=\"10\"", "ControllerLicenses=\"1\""));

                Assert.Equal(ReturnCode.NotEnoughLicenses, workspace.RunAsAdmin("/Local:LABPC").ExitCode);
                // Failure leaves no partial controller behind.
                Assert.Null(Controller(workspace, "LABPC"));
            }
        }

        [Fact]
        public void RemoteAddsTheBuiltInInstrumentUsersWithEncryptedPasswords()
        {
            using (Workspace workspace = new Workspace())
            {
                Assert.Equal(ReturnCode.NoError, workspace.RunAsAdmin("/Remote:AIC1").ExitCode);

                InstrumentController controller = Controller(workspace, "AIC1");
                Assert.True(controller.CanBeControlledRemotely);
                // Without a users file, built-in users are written with the current domain
                // prefixed. Index 10 exists and index 11 does not, which marks the end of the
                // built-in range.
                Assert.Equal(Environment.UserDomainName + @"\CSIUser10", Attribute(controller, Program.CSInstrumentUserNamePrefix + "10"));
                // The stored password is encrypted and decrypts to the user name itself.
                Assert.Equal("CSIUser3", SymmetricEncryption.DecryptString(Attribute(controller, Program.CSInstrumentPasswordPrefix + "3"), EncryptionPassword));
                Assert.Null(Attribute(controller, Program.CSInstrumentUserNamePrefix + "11"));
            }
        }

        [Fact]
        public void RemoteTakesTheUsersFileAndUpdatesThemOnAnExistingController()
        {
            using (Workspace workspace = new Workspace())
            {
                // There are three lines: "lab1=pw1" parses, "no separator" has no '=', and
                // "lab3=a=b" splits at its first '='. The bad line is reported as #1, so lines are
                // counted from zero.
                workspace.Write("users.txt", "lab1=pw1\nno separator\nlab3=a=b\n");
                // x1 has a password and x2 has no Password element at all.
                workspace.Write("users.xml", "<users><user><UserName>x1</UserName><Password>p1</Password></user><user><UserName>x2</UserName></user></users>");

                Workspace.Result result = workspace.RunAsAdmin("/Remote:AIC1", "/InstrumentUsers:users.txt");

                Assert.Equal(ReturnCode.NoError, result.ExitCode);
                Assert.Contains("...Error parsing line #1 of file users.txt", result.Output);
                InstrumentController controller = Controller(workspace, "AIC1");
                Assert.Equal("lab1", Attribute(controller, Program.CSInstrumentUserNamePrefix + "0"));
                // The unparsable line keeps its slot: index 1 stays empty, and lab3 lands at index
                // 2.
                Assert.Null(Attribute(controller, Program.CSInstrumentUserNamePrefix + "1"));
                Assert.Equal("lab3", Attribute(controller, Program.CSInstrumentUserNamePrefix + "2"));
                // Only the first '=' separates name from password, so the password is "a=b".
                Assert.Equal("a=b", SymmetricEncryption.DecryptString(Attribute(controller, Program.CSInstrumentPasswordPrefix + "2"), EncryptionPassword));

                result = workspace.RunAsAdmin("/Remote:AIC1", "/InstrumentUsers:users.xml");

                // On an existing controller the run exits with AddingControllerFailed but still
                // updates its users.
                Assert.Equal(ReturnCode.AddingControllerFailed, result.ExitCode);
                Assert.Contains("...updated instrument users for controller \"AIC1\"...", result.Output);
                controller = Controller(workspace, "AIC1");
                Assert.Equal("x1", Attribute(controller, Program.CSInstrumentUserNamePrefix + "0"));
                Assert.Equal("p1", SymmetricEncryption.DecryptString(Attribute(controller, Program.CSInstrumentPasswordPrefix + "0"), EncryptionPassword));
                // The XML file overwrote slot 0 with x1 and p1, while slot 2 from the first run is
                // kept.
                Assert.Equal("lab3", Attribute(controller, Program.CSInstrumentUserNamePrefix + "2"));
            }
        }

        [Fact]
        public void CheckForControllerFailsWhenTheControllerIsThere()
        {
            using (Workspace workspace = new Workspace())
            {
                // BENCH-PC-01 is already in the store, so the check fails; a name not in the store
                // passes.
                Assert.Equal(ReturnCode.AddingControllerFailed, workspace.RunAsAdmin("/CheckForController:BENCH-PC-01").ExitCode);
                Assert.Equal(ReturnCode.NoError, workspace.RunAsAdmin("/CheckForController:OTHER-PC").ExitCode);
            }
        }

        [Fact]
        public void RemoveControllerRemovesTheNamedController()
        {
            using (Workspace workspace = new Workspace())
            {
                Assert.Equal(ReturnCode.NoError, workspace.RunAsAdmin("/RemoveController:BENCH-PC-01").ExitCode);
                Assert.Null(Controller(workspace, "BENCH-PC-01"));

                // A second removal of the same name finds nothing and fails.
                Assert.Equal(ReturnCode.RemovingControllerFailed, workspace.RunAsAdmin("/RemoveController:BENCH-PC-01").ExitCode);
            }
        }

        [Fact]
        public void RemoveCsControllersRemovesOnlyTheControllersWithAProgramPath()
        {
            using (Workspace workspace = new Workspace())
            {
                workspace.RunAsAdmin("/Local:LABPC");

                Assert.Equal(ReturnCode.NoError, workspace.RunAsAdmin("/RemoveCsControllers").ExitCode);

                // LABPC, added by the program, is removed, while BENCH-PC-01 from the store stays.
                Assert.Equal(new[] { "BENCH-PC-01" }, workspace.Connect().Controllers.GetAllControllers().Select(c => c.Name));
            }
        }

        [Fact]
        public void RemoveAllControllersRemovesEveryController()
        {
            using (Workspace workspace = new Workspace())
            {
                workspace.RunAsAdmin("/Local:LABPC");

                Assert.Equal(ReturnCode.NoError, workspace.RunAsAdmin("/RemoveAllControllers").ExitCode);

                Assert.Empty(workspace.Connect().Controllers.GetAllControllers());
            }
        }

        [Fact]
        public void LogOnTakesADomainUserATicketOrAPasswordTypedAtThePrompt()
        {
            using (Workspace workspace = new Workspace())
            {
                // /CheckForController:X needs only a logon and a name absent from the store, so
                // NoError here means the logon worked.
                Assert.Equal(ReturnCode.NoError, workspace.Run(@"/User:LAB\admin", "/Password:admin", "/CheckForController:X").ExitCode);
                Assert.Equal(ReturnCode.NoError, workspace.Run("/Ticket:ticket-admin-7f3a", "/CheckForController:X").ExitCode);

                // With no /Password, the password is read from standard input after a prompt
                // written first to the output.
                Workspace.Result result = workspace.RunWithInput("admin\n", "/User:admin", "/CheckForController:X");

                Assert.Equal(ReturnCode.NoError, result.ExitCode);
                Assert.StartsWith("Enter Password: ", result.Output);
            }
        }

        [Fact]
        public void LogOnFailsForAWrongPasswordDomainOrTicketAndForAnotherHost()
        {
            using (Workspace workspace = new Workspace())
            {
                Workspace.Result result = workspace.Run("/User:admin", "/Password:wrong", "/Add");

                Assert.Equal(ReturnCode.LogOnFailed, result.ExitCode);
                Assert.Contains("Error: logon failed.", result.Error);
                // The domain QC differs from the user's domain LAB, so the logon fails.
                Assert.Equal(ReturnCode.LogOnFailed, workspace.Run(@"/User:QC\admin", "/Password:admin").ExitCode);
                Assert.Equal(ReturnCode.LogOnFailed, workspace.Run("/Ticket:unknown").ExitCode);
                // A command with no credentials at all also ends in LogOnFailed.
                Assert.Equal(ReturnCode.LogOnFailed, workspace.Run("/CheckForController").ExitCode);

                // A URL naming another host fails at connecting, before the credentials are
                // checked.
                result = workspace.RunAsAdmin("/URL:net.tcp://lab-server.example:6625/Agilent/OpenLAB/", "/Add");

                Assert.Equal(ReturnCode.LogOnFailed, result.ExitCode);
                Assert.Contains("Error: cannot connect", result.Error);
            }
        }

        [Fact]
        public void AReadOnlyUserMayNotWrite()
        {
            using (Workspace workspace = new Workspace())
            {
                // viewer logs on but may not write, so the exit code is NoPermission.
                Workspace.Result result = workspace.Run("/User:viewer", "/Password:viewer", "/Add");

                Assert.Equal(ReturnCode.NoPermission, result.ExitCode);
                // Nothing was registered, and Find throws for a missing application rather than
                // returning null.
                Assert.Throws<Agilent.OpenLab.SharedServices.Common.ApplicationNotFoundException>(() => workspace.Connect().Applications.Find("cs"));
            }
        }

        [Fact]
        public void LanguageChoosesTheLocalizedNames()
        {
            using (Workspace workspace = new Workspace())
            {
                Workspace.Result result = workspace.RunAsAdmin("/Language:de-DE", "/Add");

                Assert.Equal(ReturnCode.NoError, result.ExitCode);
                // de-DE changes both the progress text and the names stored in the store.
                Assert.Contains("...adding permission \"Methode bearbeiten\"...", result.Output);
                Connection connection = workspace.Connect();
                Assert.Equal("Gaschromatograph", connection.Drivers.GetAllDrivers().Single(d => d.UniqueKey == "cs_gc").Name);
                // CE keeps the same name under de-DE.
                Assert.Equal("CE", connection.Drivers.GetAllDrivers().Single(d => d.UniqueKey == "cs_ce").Name);
            }
        }

        [Fact]
        public void BadArgumentsStopBeforeLogOn()
        {
            using (Workspace workspace = new Workspace())
            {
                // Each case below ends before any logon, since none of them passes credentials,
                // yet each gets its own code. A bare word without a slash and /User without a
                // value are invalid.
                Assert.Equal(ReturnCode.InvalidArgument, workspace.Run("/Frobnicate").ExitCode);
                Assert.Equal(ReturnCode.InvalidArgument, workspace.Run("Add").ExitCode);
                Assert.Equal(ReturnCode.InvalidArgument, workspace.Run("/User").ExitCode);
                // An unknown culture name gives InvalidLanguage, and a missing /Add file gives
                // FileNotFound.
                Assert.Equal(ReturnCode.InvalidLanguage, workspace.Run("/Language:no-such-culture-x").ExitCode);
                Assert.Equal(ReturnCode.FileNotFound, workspace.Run("/Add:missing.xml").ExitCode);
                workspace.Write("users.txt", "lab1=pw1\n");
                // /InstrumentUsers is accepted only after /Remote: before it, or with /Local, the
                // arguments are invalid even though the file exists.
                Assert.Equal(ReturnCode.InvalidArgument, workspace.Run("/InstrumentUsers:users.txt", "/Remote").ExitCode);
                Assert.Equal(ReturnCode.InvalidArgument, workspace.Run("/Local", "/InstrumentUsers:users.txt").ExitCode);
                // In the accepted order a missing users file gives FileNotFound.
                Assert.Equal(ReturnCode.FileNotFound, workspace.Run("/Remote", "/InstrumentUsers:none.txt").ExitCode);
            }
        }
    }
}
