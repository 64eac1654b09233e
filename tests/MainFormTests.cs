/*
 * Drives the admin window as a user would. Open calls Program's private Initialize, ParseArguments
 * (with /Admin appended) and PrepareWork by reflection in that order, then creates and shows
 * MainForm and pumps pending messages once. LogOn adds admin credentials and presses the logon
 * button. The tests then select list items, toggle filter check boxes and click buttons, read
 * lists and details grids as plain strings, and confirm changes in the store through a fresh
 * Workspace connection. MessageBoxes answers any dialog and records its text. Program.mainForm is
 * static, so each Open replaces it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Agilent.OpenLab.SharedServices;
using Xunit;

namespace Agilent.ChemStation.Tools.OLDataManager.Tests
{
    /// <summary>
    /// The admin window, prepared and created as Program does for /Admin.
    /// </summary>
    public class MainFormTests
    {
        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested controls as well; Single throws if the name is missing or used
            // twice.
            return (T)form.Controls.Find(name, true).Single();
        }

        private static object Start(string step, params object[] arguments)
        {
            // Invokes a private static Program method; steps without parameters pass an empty
            // argument array.
            return typeof(Program).GetMethod(step, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, arguments);
        }

        private static MainForm Open(params string[] args)
        {
            Start("Initialize");
            // /Admin goes last, so the normal argument parsing decides that the window opens.
            Start("ParseArguments", new object[] { args.Concat(new[] { "/Admin" }).ToArray() });
            Start("PrepareWork");
            Program.mainForm = new MainForm();
            Program.mainForm.Show();
            // Lets pending load and layout messages run before the test reads any control.
            System.Windows.Forms.Application.DoEvents();
            return Program.mainForm;
        }

        private static MainForm LogOn()
        {
            MainForm form = Open("/User:admin", "/Password:admin");
            // Clicked right away, since the logon panel shows first after Open.
            Find<Button>(form, "logonButton").PerformClick();
            return form;
        }

        private static string[] Items(Form form, string listBox)
        {
            // Items are cast to string, so a list holding other objects would throw here.
            return Find<ListBox>(form, listBox).Items.Cast<string>().ToArray();
        }

        private static void Select(Form form, string listBox, string item)
        {
            // Setting SelectedItem runs the selection handlers that refill dependent lists and
            // detail grids.
            Find<ListBox>(form, listBox).SelectedItem = item;
        }

        /// <summary>
        /// The rows of a details grid as "name=value".
        /// </summary>
        private static string[] Details(Form form, string grid)
        {
            // Cells[0] holds the name and Cells[1] the value; a null value concatenates as empty,
            // giving rows such as "Applications=".
            return Find<DataGridView>(form, grid).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value).ToArray();
        }

        /// <summary>
        /// Shows the button's tab first, as a user does: a hidden button takes no click.
        /// </summary>
        private static void Click(Form form, string button)
        {
            Button control = Find<Button>(form, button);
            // Every tab page ancestor is selected, so a button inside nested tabs becomes visible.
            for (Control parent = control.Parent; parent != null; parent = parent.Parent)
            {
                if (parent is TabPage)
                {
                    ((TabControl)parent.Parent).SelectedTab = (TabPage)parent;
                }
            }
            control.PerformClick();
        }

        [Fact]
        public void LogOnBuildsTheUrlFromTheCellsAndFillsTheTreeAndEveryList()
        {
            using (Workspace workspace = new Workspace())
            using (MessageBoxes messages = new MessageBoxes())
            using (MainForm form = Open("/User:admin", "/Password:wrong"))
            {
                DataGridView cells = Find<DataGridView>(form, "dataGridView1");
                TextBox url = Find<TextBox>(form, "logonUrlTextBox");
                // With the second cell chosen, the URL is built from host and port:
                // "lab-server.example" and "6625" give the net.tcp URL asserted below.
                cells.CurrentCell = cells.Rows[0].Cells[1];
                Find<TextBox>(form, "textBox1").Text = "lab-server.example";
                Find<TextBox>(form, "portTextBox").Text = "6625";
                Assert.Equal("net.tcp://lab-server.example:6625/Agilent/OpenLAB/", url.Text);

                Click(form, "logonButton");

                // That host cannot be reached, so the message box text starts with the connect
                // error.
                Assert.StartsWith("Error: cannot connect", messages.Texts.Last());
                // Choosing the first cell switches the URL back to the workspace's own.
                cells.CurrentCell = cells.Rows[0].Cells[0];
                Assert.Equal(Workspace.Url, url.Text);

                Click(form, "logonButton");

                // The password "wrong" from Open fails the logon, and the window stays on its
                // logon panel.
                Assert.StartsWith("Error: logon failed.", messages.Texts.Last());
                Assert.True(Find<TableLayoutPanel>(form, "logonTableLayoutPanel").Visible);
                Assert.Equal("Not connected", FormTesting.Field<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);

                Find<TextBox>(form, "logonPasswordTextBox").Text = "admin";
                Click(form, "logonButton");

                // Two texts means the successful logon raised no further message box.
                Assert.Equal(2, messages.Texts.Count);
                Assert.Equal("Connected to " + Workspace.Url + @" as LAB\admin", FormTesting.Field<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);
                Assert.False(Find<TableLayoutPanel>(form, "logonTableLayoutPanel").Visible);
                Assert.True(Find<SplitContainer>(form, "splitContainer1").Visible);
                TreeView tree = Find<TreeView>(form, "treeView1");
                Assert.Equal(new[] { "Instruments", "Instrument Controllers", "Projects", "Applications", "Authorization" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "Users", "Roles", "Privileges" }, tree.Nodes[4].Nodes.Cast<TreeNode>().Select(n => n.Text));
                // An instrument node shows its location and name, separated by a backslash.
                Assert.Equal(@"Lab 2\Balance 1", tree.Nodes[0].Nodes[0].Text);
                foreach (string list in new[] { "applicationsListBox", "controllersListBox", "instrumentsListBox", "rolesListBox", "permissionGroupsListBox", "permissionsListBox", "usersListBox", "projectsListBox" })
                {
                    // Each list is filled after logon.
                    Assert.NotEmpty(Items(form, list));
                }
            }
        }

        [Fact]
        public void ApplicationsShowTheirDetailsAndRemoveDeletesTheSelectedOne()
        {
            using (Workspace workspace = new Workspace())
            {
                workspace.RunAsAdmin("/Add");
                using (MainForm form = LogOn())
                {
                    Assert.Equal(new[] { "ChemStation", "Sample Tracker" }, Items(form, "applicationsListBox"));
                    // The first application is selected without a click, so its details show
                    // straight away.
                    Assert.Equal("ChemStation", Find<ListBox>(form, "applicationsListBox").Text);
                    Assert.Contains("CS Version=B.04.03", Details(form, "applicationDataGridView"));

                    Select(form, "applicationsListBox", "Sample Tracker");

                    string[] details = Details(form, "applicationDataGridView");
                    // The ID row shows the numeric id with the unique key in parentheses.
                    Assert.Equal("ID (key)=20 (tracker)", details[0]);
                    Assert.Contains("Created=" + new DateTime(2026, 1, 12, 8, 30, 0, DateTimeKind.Utc).ToLocalTime().ToString(System.Globalization.CultureInfo.CurrentUICulture) + " by admin", details);
                    Assert.Contains("Role assignments=admin: System Administrator", details);
                    Assert.Contains("Controlling=No", details);
                    Assert.Contains("Projects supported=Yes", details);
                    Assert.Contains("Attribute Vendor=Lab Tools", details);
                    Assert.Contains("Attribute MaxSamples=500", details);
                    // A byte array attribute is shown as its type and length, not its content.
                    Assert.Contains("Attribute Logo=byte[8]", details);
                    Assert.Contains("Attribute ShowWizard=True", details);

                    // Removes the selected entry, which is now the tracker application.
                    Click(form, "applicationsRemoveButton");

                    Assert.Equal(new[] { "ChemStation" }, Items(form, "applicationsListBox"));
                    Assert.DoesNotContain(workspace.Connect().Applications.All, a => a.UniqueKey == "tracker");
                }
                using (MainForm form = LogOn())
                {
                    Assert.Contains("Applications=", Details(form, "controllerDataGridView"));
                    Assert.Contains("Applications=<none>", Details(form, "projectDataGridView"));
                }
            }
        }

        [Fact]
        public void InstrumentTypesFollowTheApplicationAndAreAddedAndRemoved()
        {
            using (Workspace workspace = new Workspace())
            {
                workspace.RunAsAdmin("/Add");
                using (MainForm form = LogOn())
                {
                    // The filter starts checked, listing only the selected application's types.
                    Assert.Equal(new[] { "CE", "GC", "LC" }, Items(form, "driversListBox"));
                    Find<CheckBox>(form, "instrumentTypesFilterCheckBox").Checked = false;
                    Assert.Equal(new[] { "Balance", "CE", "GC", "LC" }, Items(form, "driversListBox"));
                    // Unfiltered, the selected type's details name the other application.
                    Assert.Contains("Application=Sample Tracker", Details(form, "driverDataGridView"));
                    Find<CheckBox>(form, "instrumentTypesFilterCheckBox").Checked = true;

                    Select(form, "driversListBox", "GC");
                    // GC carries CS Driver ID 2, next to LC's 1 from the command-line test.
                    Assert.Contains("CS Driver ID=2", Details(form, "driverDataGridView"));
                    Click(form, "driversRemoveButton");

                    Assert.Equal(new[] { "CE", "LC" }, Items(form, "driversListBox"));
                    Assert.DoesNotContain(workspace.Connect().Drivers.GetAllDrivers(), d => d.UniqueKey == "cs_gc");

                    Click(form, "driversRemoveAllButton");

                    Assert.Empty(Items(form, "driversListBox"));
                    // Removing every type also clears the application's version.
                    Assert.Contains("CS Version=<none>", Details(form, "applicationDataGridView"));

                    Click(form, "driversAddAllButton");

                    // Add all registers the three types again.
                    Assert.Equal(new[] { "CE", "GC", "LC" }, Items(form, "driversListBox"));

                    // Selecting the other application refills the filtered list with Balance, so
                    // removing it empties the list.
                    Select(form, "applicationsListBox", "Sample Tracker");
                    Select(form, "driversListBox", "Balance");
                    Click(form, "driversRemoveButton");

                    Assert.Empty(Items(form, "driversListBox"));
                }
                using (MainForm form = LogOn())
                {
                    // Removing Balance empties the controller's types, while the project still
                    // names its application.
                    Assert.Contains("Instrument types=", Details(form, "controllerDataGridView"));
                    Assert.Contains("Applications=Sample Tracker", Details(form, "projectDataGridView"));
                }
            }
        }

        [Fact]
        public void ControllersAndTheirInstrumentsShowTheirDetailsAndAreAddedAndRemoved()
        {
            using (Workspace workspace = new Workspace())
            using (MainForm form = LogOn())
            {
                Assert.Equal(new[] { "BENCH-PC-01" }, Items(form, "controllersListBox"));
                string[] details = Details(form, "controllerDataGridView");
                // A remote workstation shows host:port with its kind.
                Assert.Contains("Network location=bench-pc-01:6625   (remote WS)", details);
                Assert.Contains("Applications=Sample Tracker", details);
                Assert.Contains("Instrument types=Balance", details);
                Assert.Equal(new[] { "Balance 1" }, Items(form, "instrumentsListBox"));
                details = Details(form, "instrumentDataGridView");
                Assert.Contains("Controller=BENCH-PC-01", details);
                Assert.Contains("Instrument type=Balance (tracker_balance)", details);
                Assert.Contains("Status=Running (Weighing batch 17)", details);

                using (new MessageBoxes(DialogResult.No))
                {
                    // The PC's controller is still added when the dialog that opens is answered
                    // No.
                    Click(form, "controllersAddPCButton");
                }

                // The list is sorted case-insensitively in the current culture, so where the
                // machine name lands depends on its spelling.
                Assert.Equal(new[] { "BENCH-PC-01", Environment.MachineName }.OrderBy(n => n, StringComparer.CurrentCultureIgnoreCase), Items(form, "controllersListBox"));
                Select(form, "controllersListBox", Environment.MachineName);
                Assert.Contains(Details(form, "controllerDataGridView"), d => d.StartsWith("Network location=") && d.EndsWith("   (local AIC)"));
                // The filter shows only instruments on the selected controller; unchecking it
                // shows all.
                Assert.Empty(Items(form, "instrumentsListBox"));
                Find<CheckBox>(form, "instrumentsFilterCheckBox").Checked = false;
                Assert.Equal(new[] { "Balance 1" }, Items(form, "instrumentsListBox"));

                Select(form, "controllersListBox", "BENCH-PC-01");
                Click(form, "controllersRemoveButton");

                Assert.Equal(new[] { Environment.MachineName }, Items(form, "controllersListBox"));

                // Remove all clears the list and the store.
                Click(form, "controllersRemoveAllButton");

                Assert.Empty(Items(form, "controllersListBox"));
                Assert.Empty(workspace.Connect().Controllers.GetAllControllers());
            }
        }

        [Fact]
        public void RolesAndPrivilegesAreFilteredAddedAndRemoved()
        {
            using (Workspace workspace = new Workspace())
            using (MainForm form = LogOn())
            {
                Assert.Equal(new[] { "Instrument User", "Project Member", "System Administrator" }, Items(form, "rolesListBox"));
                Select(form, "rolesListBox", "Project Member");
                // Privileges are listed in stored order, not sorted.
                Assert.Contains("Privileges=View project, Manage project", Details(form, "roleDataGridView"));

                ListBox permissions = Find<ListBox>(form, "permissionsListBox");
                // Without the group filter, the permissions list lines up with the roles list.
                Assert.Equal(Find<ListBox>(form, "rolesListBox").Left, permissions.Left);
                Assert.Equal(5, permissions.Items.Count);
                Find<CheckBox>(form, "permissionsFilterCheckBox").Checked = true;
                Select(form, "permissionGroupsListBox", "Project");

                Assert.Equal(new[] { "Manage project", "View project" }, Items(form, "permissionsListBox"));
                // With the group filter on, the list moves right of the groups list.
                Assert.True(permissions.Left > Find<ListBox>(form, "permissionGroupsListBox").Right);
                Select(form, "permissionsListBox", "View project");
                Assert.Contains("Key=Project_View", Details(form, "permissionDataGridView"));

                // The role filter and the group filter exclude each other: checking one unchecks
                // the other and moves the list back.
                Find<CheckBox>(form, "roleFilterCheckBox").Checked = true;

                Assert.False(Find<CheckBox>(form, "permissionsFilterCheckBox").Checked);
                Assert.Equal(Find<ListBox>(form, "rolesListBox").Left, permissions.Left);
                Select(form, "rolesListBox", "Instrument User");
                Assert.Equal(new[] { "Run instrument" }, Items(form, "permissionsListBox"));
                Find<CheckBox>(form, "roleFilterCheckBox").Checked = false;

                // The registration's permissions are added first, then its roles, which refer to
                // them.
                Click(form, "permissionsAddAllButton");
                Find<CheckBox>(form, "permissionsFilterCheckBox").Checked = true;
                Select(form, "permissionGroupsListBox", "ChemStation");
                Assert.Equal(5, Items(form, "permissionsListBox").Length);
                Click(form, "rolesAddAllButton");

                Assert.Contains("ChemStation Operator", Items(form, "rolesListBox"));
                Select(form, "rolesListBox", "ChemStation Operator");
                // The new role arrives holding its permissions.
                Assert.Contains("Privileges=Run sequence", Details(form, "roleDataGridView"));

                // Roles are removed before the permissions they hold; afterwards only the original
                // roles remain and no cs_ permission is left.
                Click(form, "rolesRemoveAllButton");
                Click(form, "permissionsRemoveAllButton");

                Assert.Equal(new[] { "Instrument User", "Project Member", "System Administrator" }, Items(form, "rolesListBox"));
                Assert.DoesNotContain(workspace.Connect().Security.GetAllPermissions(), p => p.Key.StartsWith("cs_"));
            }
        }

        [Fact]
        public void UsersAndProjectsShowTheirDetails()
        {
            using (Workspace workspace = new Workspace())
            using (MainForm form = LogOn())
            {
                Assert.Equal(new[] { @"LAB\admin", @"LAB\viewer" }, Items(form, "usersListBox"));
                string[] details = Details(form, "userDataGridView");
                // The ID row shows the numeric id with the user's key.
                Assert.Contains("ID (key)=1 (LAB-1001)", details);
                Assert.Contains("Full name=Lab Administrator", details);
                Assert.Contains("Domain=LAB", details);

                Assert.Equal(new[] { "Stability Study" }, Items(form, "projectsListBox"));
                details = Details(form, "projectDataGridView");
                // A project shows its group, applications and attributes, with dates converted to
                // local time in the current UI culture.
                Assert.Contains("Group=QC Projects", details);
                Assert.Contains("Applications=Sample Tracker", details);
                Assert.Contains("Attribute Due=" + new DateTime(2026, 12, 31, 0, 0, 0, DateTimeKind.Utc).ToLocalTime().ToString(System.Globalization.CultureInfo.CurrentUICulture), details);
            }
        }
    }
}
