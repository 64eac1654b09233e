/*
 * Drives the sign-on-and-import window the way a user would, by finding its controls by name,
 * setting their values and clicking buttons, then checking what the window shows and what the
 * store holds. Each test first creates a Workspace, so the store environment variable, the current
 * folder and the cleared Program.connection and Program.application are in place before the form
 * opens. Those values, Program.Connection and SHAREDSERVICES_SERVERS are process-wide, which is
 * why the tests run one at a time. Message boxes are captured through MessageBoxes, and a test's
 * assertions count them.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Agilent.OpenLab.SharedServices;
using Xunit;

namespace Agilent.ChemStation.Tools.OLDataManager.Tests
{
    /// <summary>
    /// The sign-on-and-import window, created and shown as Program does.
    /// </summary>
    public class SimpleUIFormTests
    {
        /// <summary>
        /// Searches all nested containers, and Single throws unless exactly one control has the
        /// name, so a renamed or duplicated control fails loudly.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Show plus DoEvents lets the pending load-time messages run, so the panels reflect the
        /// chosen server and sign-on state before any assertion.
        /// </summary>
        private static SimpleUIForm Open()
        {
            SimpleUIForm form = new SimpleUIForm();
            form.Show();
            System.Windows.Forms.Application.DoEvents();
            return form;
        }

        /// <summary>
        /// PerformClick runs the logon handler synchronously, so its message boxes and panel
        /// changes are visible as soon as this returns.
        /// </summary>
        private static void SignOn(SimpleUIForm form, string user, string password)
        {
            Find<TextBox>(form, "logonUserNameTextBox").Text = user;
            Find<TextBox>(form, "logonPasswordTextBox").Text = password;
            Find<Button>(form, "logonButton").PerformClick();
        }

        /// <summary>
        /// Sums applications, drivers, permissions and roles into one figure, so a second import
        /// that added anything would change it.
        /// </summary>
        private static int Count(Connection connection)
        {
            return connection.Applications.All.Count() + connection.Drivers.GetAllDrivers().Count() +
                   connection.Security.GetAllPermissions().Count() + connection.Security.GetAllRoles().Count();
        }

        /// <summary>
        /// Each Open reads the server settings afresh, so each block changes the environment or the
        /// store before opening its form.
        /// </summary>
        [Fact]
        public void ServerChoiceTakesTheLocalServerOrTheServersFile()
        {
            using (Workspace workspace = new Workspace())
            {
                using (SimpleUIForm form = Open())
                {
                    // With no servers file the combo box stays hidden and the fixed local address
                    // is shown.
                    Assert.Equal(Workspace.Url, Find<Label>(form, "serverAddressLabel").Text);
                    Assert.False(Find<ComboBox>(form, "serverNameComboBox").Visible);
                    Assert.True(Find<Panel>(form, "logonPanel").Visible);
                    Assert.False(Find<Panel>(form, "importPanel").Visible);
                }

                // ConnectionId 'b' picks the second entry at startup, so the label shows the pipe
                // address rather than the first server's.
                Environment.SetEnvironmentVariable("SHAREDSERVICES_SERVERS", workspace.Write("servers.xml",
                    "<Servers ConnectionId='b'><Server Id='a' Name='Lab A' Address='net.tcp://localhost:6625/A/'/><Server Id='b' Name='Lab B' Address='net.pipe://localhost/B/'/></Servers>"));
                using (SimpleUIForm form = Open())
                {
                    ComboBox servers = Find<ComboBox>(form, "serverNameComboBox");
                    Assert.True(servers.Visible);
                    Assert.Equal("net.pipe://localhost/B/", Find<Label>(form, "serverAddressLabel").Text);

                    // Choosing the first entry must update both the displayed name and the address
                    // label.
                    servers.SelectedIndex = 0;

                    Assert.Equal("Lab A", servers.Text);
                    Assert.Equal("net.tcp://localhost:6625/A/", Find<Label>(form, "serverAddressLabel").Text);
                }

                Environment.SetEnvironmentVariable("SHAREDSERVICES_SERVERS", null);
                // Relies on the copied store holding LoginRequired="true"; once it is false the
                // form signs on by itself and opens on the import panel.
                File.WriteAllText(workspace.StorePath, File.ReadAllText(workspace.StorePath).Replace("LoginRequired=\"true\"", "LoginRequired=\"false\""));
                using (SimpleUIForm form = Open())
                {
                    Assert.True(Find<Panel>(form, "importPanel").Visible);
                    Assert.Equal(ConnectionState.Open, Program.Connection.State);
                }
            }
        }

        [Fact]
        public void SignOnTakesUserPasswordAndDomainAndStaysOnAFailure()
        {
            // The workspace is created before the form and disposed after it, so the form sees the
            // workspace's environment while it lives.
            using (Workspace workspace = new Workspace())
            using (SimpleUIForm form = Open())
            using (MessageBoxes messages = new MessageBoxes())
            {
                ComboBox domains = Find<ComboBox>(form, "logonDomainComboBox");
                Assert.True(domains.Visible);
                Assert.Equal(new[] { "LAB", "QC" }, domains.Items.Cast<string>());

                // Index 1 is QC; admin only signs on under LAB, so this attempt must show one
                // failure message and keep the logon panel.
                domains.SelectedIndex = 1;
                SignOn(form, "admin", "admin");

                Assert.StartsWith("Log on failed.", messages.Texts.Single());
                Assert.True(Find<Panel>(form, "logonPanel").Visible);

                domains.SelectedIndex = 0;
                SignOn(form, "admin", "admin");

                // Still one message, so a successful sign-on shows no box.
                Assert.Single(messages.Texts);
                Assert.False(Find<Panel>(form, "logonPanel").Visible);
                Assert.Equal(@"LAB\admin", Program.Connection.CurrentUser.DomainAndName);
            }
        }

        [Fact]
        public void SignOnToAnotherHostCannotConnect()
        {
            using (Workspace workspace = new Workspace())
            {
                // A single server on another host, named by ConnectionId 'r', is chosen without a
                // combo box selection.
                Environment.SetEnvironmentVariable("SHAREDSERVICES_SERVERS", workspace.Write("servers.xml",
                    "<Servers ConnectionId='r'><Server Id='r' Name='Remote' Address='net.tcp://lab-server.example:6625/Agilent/OpenLAB/'/></Servers>"));
                using (SimpleUIForm form = Open())
                using (MessageBoxes messages = new MessageBoxes())
                {
                    SignOn(form, "admin", "admin");

                    Assert.StartsWith("Cannot connect", messages.Texts.Single());
                    Assert.True(Find<Panel>(form, "logonPanel").Visible);
                }
            }
        }

        [Fact]
        public void AfterSignOnTheNewerFilesAndTheirTypesAreListed()
        {
            using (Workspace workspace = new Workspace())
            {
                // Running the program with /Add and the admin logon registers the copied file, so
                // the server reports B.04.03 afterwards.
                workspace.RunAsAdmin("/Add");
                string data = File.ReadAllText(Path.Combine(workspace.Folder, Program.ConfigFileName));
                // Three variants: next.xml is newer with MS in place of CE, plain.xml has no
                // Version attribute, and old.xml is older.
                workspace.Write("next.xml", data.Replace("B.04.03", "B.05.01").Replace("<Name>CE</Name>", "<Name>MS</Name>"));
                workspace.Write("plain.xml", data.Replace(" Version=\"B.04.03\"", ""));
                workspace.Write("old.xml", data.Replace("B.04.03", "A.10.02"));

                using (SimpleUIForm form = Open())
                {
                    SignOn(form, "admin", "admin");

                    Label version = Find<Label>(form, "applicationVersionLabel");
                    Assert.Equal("B.04.03", version.Text);
                    ComboBox files = Find<ComboBox>(form, "registrationFileComboBox");
                    // Only the newer file and the unversioned one are offered; old.xml and the
                    // registered B.04.03 file are left out. Items are sorted because their order
                    // is not asserted.
                    Assert.Equal(new[] { "next.xml (B.05.01)", "plain.xml" }, files.Items.Cast<object>().Select(i => i.ToString()).OrderBy(t => t));
                    Assert.Equal("2 registration files found:", Find<Label>(form, "registrationFileLabel").Text);
                    // Selecting next.xml lists its own types, GC, LC and MS, in the file's list
                    // box.
                    files.SelectedIndex = files.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf("next.xml (B.05.01)");
                    Assert.Equal(new[] { "GC", "LC", "MS" }, Find<ListBox>(form, "xmlInstrumentTypesListBox").Items.Cast<string>());

                    ListBox serverTypes = Find<ListBox>(form, "instrumentTypesListBox");
                    Assert.Equal(new[] { "CE", "GC", "LC" }, serverTypes.Items.Cast<string>());
                    // A click on the version label while Control is held reveals the server's type
                    // list; the key is released right after so later input is unaffected.
                    FormTesting.HoldControlKey(true);
                    FormTesting.Raise(version, "OnClick", EventArgs.Empty);
                    FormTesting.HoldControlKey(false);
                    Assert.True(serverTypes.Visible);
                }
            }
        }

        [Fact]
        public void ImportPersistsTheFileOnce()
        {
            using (Workspace workspace = new Workspace())
            using (SimpleUIForm form = Open())
            using (MessageBoxes messages = new MessageBoxes())
            {
                SignOn(form, "admin", "admin");
                // The singular label shows that exactly one file, the unregistered copy in the
                // folder, was found.
                Assert.Equal("Registration file found:", Find<Label>(form, "registrationFileLabel").Text);

                Find<Button>(form, "importButton").PerformClick();

                Assert.Equal("The registration file was imported.", messages.Texts.Single());
                // A fresh connection reads what the import persisted rather than what the form's
                // own connection holds in memory.
                Connection connection = workspace.Connect();
                Assert.Equal("B.04.03", Program.ApplicationVersion);
                // Expected counts after one import: 3 cs_ drivers, 5 cs_ permissions and 3 roles
                // whose names begin with the prefix checked.
                Assert.Equal(3, connection.Drivers.GetAllDrivers().Count(d => d.UniqueKey.StartsWith("cs_")));
                Assert.Equal(5, connection.Security.GetAllPermissions().Count(p => p.Key.StartsWith("cs_")));
                Assert.Equal(3, connection.Security.GetAllRoles().Count(r => r.Name.StartsWith("ChemStation")));
                int items = Count(connection);

                // A second import must show a second message yet leave the total from Count
                // unchanged, so nothing is added twice.
                Find<Button>(form, "importButton").PerformClick();

                Assert.Equal(2, messages.Texts.Count);
                Assert.Equal(items, Count(workspace.Connect()));
            }
        }

        [Fact]
        public void DroppingANewerRegistrationFileMakesItTheOnlyChoice()
        {
            using (Workspace workspace = new Workspace())
            {
                workspace.RunAsAdmin("/Add");
                string data = File.ReadAllText(Path.Combine(workspace.Folder, Program.ConfigFileName));
                // older.xml is below the registered version and users.xml is not a registration
                // file; both must be refused at drag entry.
                string older = workspace.Write("older.xml", data.Replace("B.04.03", "B.01.00"));
                string users = workspace.Write("users.xml", "<users><user><UserName>x</UserName><Password>y</Password></user></users>");
                // The newer file lives outside the workspace folder, so Dispose does not remove it
                // and it is deleted explicitly below.
                string newer = Path.Combine(Path.GetTempPath(), "newer-" + Guid.NewGuid().ToString("N") + ".xml");
                File.WriteAllText(newer, data.Replace("B.04.03", "C.01.00"));

                using (SimpleUIForm form = Open())
                {
                    SignOn(form, "admin", "admin");
                    // With only older files present, sign-on lands on the no-import panel.
                    Assert.True(Find<Panel>(form, "noImportPanel").Visible);

                    foreach (string refused in new[] { older, users })
                    {
                        // Refusal is shown by the form setting Effect to None on drag entry.
                        DragEventArgs enter = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { refused }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
                        FormTesting.Raise(form, "OnDragEnter", enter);
                        Assert.Equal(DragDropEffects.None, enter.Effect);
                    }

                    DragEventArgs drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { newer }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
                    // Copy on entry accepts the file; only the drop event then replaces the file
                    // list.
                    FormTesting.Raise(form, "OnDragEnter", drop);
                    Assert.Equal(DragDropEffects.Copy, drop.Effect);
                    FormTesting.Raise(form, "OnDragDrop", drop);

                    ComboBox files = Find<ComboBox>(form, "registrationFileComboBox");
                    // The dropped file becomes the single, disabled choice, shown with its
                    // version.
                    Assert.Equal(new[] { Path.GetFileName(newer) + " (C.01.00)" }, files.Items.Cast<object>().Select(i => i.ToString()));
                    Assert.False(files.Enabled);
                    Assert.True(Find<Panel>(form, "importPanel").Visible);
                    Assert.Equal("Registration file dropped:", Find<Label>(form, "registrationFileLabel").Text);
                }
                File.Delete(newer);
            }
        }

        [Fact]
        public void CancelSignsOffThenExits()
        {
            using (Workspace workspace = new Workspace())
            using (SimpleUIForm form = Open())
            {
                SignOn(form, "admin", "admin");
                Connection connection = Program.Connection;

                // The first Cancel after sign-on closes the connection and returns to the logon
                // panel instead of exiting.
                Find<Button>(form, "cancelButton").PerformClick();

                Assert.Equal(ConnectionState.Closed, connection.State);
                Assert.True(Find<Panel>(form, "logonPanel").Visible);
                Assert.True(Find<Button>(form, "logonButton").Visible);
                Assert.False(Find<Panel>(form, "importPanel").Visible);

                // A Cancel from the logon panel hides the window.
                Find<Button>(form, "cancelButton").PerformClick();

                Assert.False(form.Visible);
            }
        }
    }
}
