/*
 * Drives the main window of a tool that logs on to a shared-services connection held by Program
 * and shows its applications, instrument drivers, controllers, instruments, permissions, roles,
 * users and projects, passing add and remove actions for several of them to Program. Before logon
 * only the logon panel is in use: the current cell of dataGridView1 picks a local or remote
 * target, and UpdateLogonURL turns that choice plus the host and port boxes into the URL.
 * logonButton_Click calls Program.LogOn, adds lazily built tree nodes and fills every list box
 * through the Update*List methods. Each list refresh selects an entry, and that entry's
 * SelectedIndexChanged handler fills the matching details grid and, for applications, controllers
 * and filtered roles, rebuilds the dependent list. Shared state ties the handlers together:
 * selectedRole feeds the role filter, the cached fields hold the permission-layout geometry, and
 * csVersionCell lets UpdateApplicationVersion rewrite one displayed value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Agilent.OpenLab.SharedServices;
using Agilent.OpenLab.SharedServices.Security;
using Application = Agilent.OpenLab.SharedServices.Application;

namespace Agilent.ChemStation.Tools.OLDataManager
{

    public partial class MainForm : Form
    {
        /// <summary>
        /// The role last shown by UpdateRoleDetails. UpdatePermissionList passes it to
        /// GetDisplayNameArrayForRole when the role filter is on. It stays null until a role has
        /// been displayed, and it keeps its old value if a later lookup finds no role.
        /// </summary>
        private Role selectedRole;
        /// <summary>
        /// Geometry of the permission list and the permission details box, saved when the
        /// permission-group filter is switched off. Switching the filter back on puts both controls
        /// back where the group list leaves room for them. The first save happens in the
        /// constructor, when unchecking the filter fires permissionsFilterCheckBox_CheckedChanged
        /// while the designer layout is still in place.
        /// </summary>
        private int cachedPermissionsListBoxLeft;
        private int cachedPermissionsListBoxWidth;
        private int cachedPermissionDetailsGroupBoxLeft;
        private int cachedPermissionDetailsGroupBoxWidth;

        /// <summary>
        /// Read-only views of the logon text boxes for code outside the form. Each one returns
        /// whatever its box holds at the moment of the call, including a URL that UpdateLogonURL
        /// has rewritten.
        /// </summary>
        internal string LogonUrl { get { return logonUrlTextBox.Text; } }
        internal string LogonUser { get { return logonUserTextBox.Text; } }
        internal string LogonPassword { get { return logonPasswordTextBox.Text; } }

        public MainForm()
        {
            InitializeComponent();

            // Set some initial display values and settings:
            dataGridView1.Rows[0].Height = 64;
            dataGridView1.Rows[0].Cells[0].Selected = true;
            // The two cells of row 0 are the two logon targets. UpdateLogonURL reads only the
            // current cell's column index, 0 for the local PC and 1 for a remote one, so this text
            // is for display only. Row 0 exists because dataGridView1 keeps the default new-row
            // placeholder; AllowUserToAddRows is not turned off for it in the designer.
            dataGridView1.Rows[0].Cells[0].Value = "Local PC";
            dataGridView1.Rows[0].Cells[1].Value = "<New remote PC>";
            // Values given on the command line prefill the logon fields. The URL box is read-only
            // in the designer, so after this it changes only through UpdateLogonURL.
            logonUrlTextBox.Text = Program.CommandLineLogOnUrl;
            logonUserTextBox.Text = Program.CommandLineLogOnUser;
            logonPasswordTextBox.Text = Program.CommandLineLogOnPassword;
            // The designer starts this box checked, so this assignment fires
            // permissionsFilterCheckBox_CheckedChanged. That handler caches the designer geometry,
            // hides the group list and calls UpdatePermissionList, which does nothing while
            // Program.Connection is null.
            permissionsFilterCheckBox.Checked = false;

            // Maps raw attribute keys to short row labels for AttributeColumnName. Any key not in
            // this table falls back to the Attribute_FormatString resource.
            attributeColumnNameMappingDict = new Dictionary<String, String>();
            attributeColumnNameMappingDict.Add("ChemStationInstrumentTypesVersion", "CS Version");
            attributeColumnNameMappingDict.Add("ChemStationInstrumentTypeID", "CS Driver ID");
            attributeColumnNameMappingDict.Add("ChemStationProgramPath", "CS Program Path");

            // Adds indexed user-name and encrypted-password keys for indexes 0 through 10, eleven
            // pairs in all. For i = 3, the two keys ending in "3" map to "CS Username 3" and "CS
            // Password 3". The invariant culture keeps the digit text from varying with the
            // current culture.
            for (int i = 0; i < 11; i++)
            {
                attributeColumnNameMappingDict.Add("ChemStationInstrumentUserName" + i.ToString(CultureInfo.InvariantCulture), "CS Username " + i.ToString(CultureInfo.InvariantCulture));
                attributeColumnNameMappingDict.Add("ChemStationInstrumentUserEncryptedPassword" + i.ToString(CultureInfo.InvariantCulture), "CS Password " + i.ToString(CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Logs on and, on success, swaps the logon panel for the browsing UI. The status text is
        /// set and Refresh forces a repaint before Program.LogOn, so the connecting message is
        /// visible while that call blocks.
        /// </summary>
        private void logonButton_Click(object sender, EventArgs e)
        {
            var originalCursor = Cursor;
            try
            {
                toolStripStatusLabel1.Text = "Connecting to " + logonUrlTextBox.Text + "...";
                Refresh();

                // A LogOnFailedException thrown here skips all the loading below. The catch resets
                // the status text and shows the message, and the finally block re-enables the form
                // either way. Exceptions of other types are not caught in this method.
                Program.LogOn();

                toolStripStatusLabel1.Text = "Connected to " + Program.Connection.ConnectionString + " as " + Program.Connection.CurrentUser.DomainAndName;

                // The wait cursor and the disabled form cover only the list loading, which starts
                // once the connection exists. The finally block restores both.
                Cursor = Cursors.WaitCursor;
                Enabled = false;
                // Adding these nodes runs each property's lazy getter, which queries the
                // connection and builds the children once. Later reads return the cached node.
                treeView1.Nodes.Add(InstrumentsNode);
                treeView1.Nodes.Add(InstrumentControllersNode);
                treeView1.Nodes.Add(ProjectsNode);
                treeView1.Nodes.Add(ApplicationsNode);
                treeView1.Nodes.Add(AuthorizationNode);

                // Order matters here. The driver filter reads applicationsListBox.Text, the
                // instrument filter reads controllersListBox.Text and the permission filter reads
                // permissionGroupsListBox.Text. Each parent list is therefore filled and given a
                // selection before the list that depends on it.
                UpdateApplicationList();
                UpdateDriverList();
                UpdateControllerList();
                UpdateInstrumentList();
                UpdatePermissionGroupList();
                UpdatePermissionList();
                UpdateRoleList();
                UpdateUserList();
                UpdateProjectList();

                // The logon panel hides, and the tabs and split view show, only after every list
                // has loaded. On a failed logon these controls stay as they were.
                logonTableLayoutPanel.Visible = false;
                tabControl.Visible = true;
                splitContainer1.Visible = true;
            }
            catch (LogOnFailedException exception)
            {
                toolStripStatusLabel1.Text = "Not connected";
                MessageBox.Show(exception.Message, Properties.Resources.Error_MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Enabled = true;
                Cursor = originalCursor;
            }
        }

        private void applicationsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The driver list is rebuilt after the details because, with the instrument-type
            // filter on, it shows only drivers of the application now named in
            // applicationsListBox.Text.
            UpdateApplicationDetails((ListBox)sender);
            UpdateDriverList();
        }

        private void applicationRemoveButton_Click(object sender, EventArgs e)
        {
            RemoveSelectedApplication(applicationsListBox);
        }

        private void driversFilterCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the filter switches UpdateDriverList between the drivers of the selected
            // application and all drivers.
            UpdateDriverList();
        }

        private void driversListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDriverDetails((ListBox)sender);
        }

        private void driversAddAllButton_Click(object sender, EventArgs e)
        {
            // After Program adds the drivers, the list is read again from the connection so the
            // new entries appear and the first one is selected.
            Program.AddChemStationDrivers();
            UpdateDriverList();
        }

        private void driversRemoveAllButton_Click(object sender, EventArgs e)
        {
            // The list is read again after the removal, so an empty result clears the details grid
            // through UpdateDriverList's empty branch.
            Program.RemoveAllChemStationDrivers();
            UpdateDriverList();
        }

        private void driversRemoveButton_Click(object sender, EventArgs e)
        {
            RemoveSelectedDriver(driversListBox);
        }

        private void controllersListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Controller selection drives the instrument list. With the instruments filter on,
            // UpdateInstrumentList shows only instruments of the controller now named in
            // controllersListBox.Text.
            UpdateControllerDetails((ListBox)sender);
            UpdateInstrumentList();
        }

        private void controllersRemoveAllButton_Click(object sender, EventArgs e)
        {
            // The list is read again afterwards. UpdateControllerList falls back to this machine's
            // name, or to the first entry, when the old selection is gone.
            Program.RemoveAllChemStationControllers();
            UpdateControllerList();
        }

        private void controllersAddPCButton_Click(object sender, EventArgs e)
        {
            // Asks whether the current PC is a workstation and registers it as a controller. Yes
            // passes false and No passes true as the third argument of AddChemStationController.
            // Cancel, or closing the box, adds nothing and leaves the list untouched.
            var result = MessageBox.Show(
                "Is this PC a Workstation?"
                + Environment.NewLine
                + "Select \"Yes\" if it is a local or networked workstation AIC and \"No\" if it is a Workgroup AIC.",
                "Local or remote AIC?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            switch (result)
            {
                case DialogResult.Yes:
                    Program.AddChemStationController(null, null, false);
                    UpdateControllerList();
                    break;
                case DialogResult.No:
                    Program.AddChemStationController(null, null, true);
                    UpdateControllerList();
                    break;
            }
        }

        private void controllersRemoveButton_Click(object sender, EventArgs e)
        {
            RemoveSelectedController(controllersListBox);
        }

        private void instrumentsFilterCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            UpdateControllerList();
        }

        private void instrumentsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateInstrumentDetails((ListBox)sender);
        }

        private void instrumentsRemoveButton_Click(object sender, EventArgs e)
        {
            RemoveSelectedInstrument(instrumentsListBox);
        }

        private void rolesListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // UpdateRoleDetails runs first because it sets selectedRole, which the filtered
            // UpdatePermissionList then reads. In the other order, the permission list would show
            // the previous role's permissions.
            UpdateRoleDetails((ListBox)sender);
            if (roleFilterCheckBox.Checked)
            {
                UpdatePermissionList();
            }
        }

        private void rolesAddAllButton_Click(object sender, EventArgs e)
        {
            Program.AddChemStationRoles();
            // The role list is read again, and selecting its first entry fires
            // rolesListBox_SelectedIndexChanged, which refreshes the role details.
            UpdateRoleList();
        }

        private void rolesRemoveButton_Click(object sender, EventArgs e)
        {
            RemoveSelectedRole(rolesListBox);
        }

        private void rolesRemoveAllButton_Click(object sender, EventArgs e)
        {
            Program.RemoveAllChemStationRoles();
            UpdateRoleList();
        }

        private void permissionGroupsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selection in the group list matters only while the group filter is on; otherwise
            // the permission list ignores the group and nothing is rebuilt. Layout is suspended so
            // the list box does not recompute its layout while its items are replaced.
            if (permissionsFilterCheckBox.Checked)
            {
                var originalCursor = Cursor;
                Cursor = Cursors.WaitCursor;
                permissionsListBox.SuspendLayout();
                UpdatePermissionList();
                permissionsListBox.ResumeLayout();
                Cursor = originalCursor;
            }
        }

        private void permissionsFilterCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the group filter and the role filter mutually exclusive and moves the
            // permission controls to fit. Checking the box restores the geometry cached by the
            // last uncheck. Unchecking it caches the current geometry, hides the group list, and
            // lines the permission list and details box up with the roles list and role details,
            // so they fill the freed column.
            var originalCursor = Cursor;
            Cursor = Cursors.WaitCursor;
            permissionGroupsListBox.SuspendLayout();
            permissionsListBox.SuspendLayout();
            if (permissionsFilterCheckBox.Checked)
            {
                permissionGroupsListBox.Visible = true;
                permissionsListBox.Left = cachedPermissionsListBoxLeft;
                permissionsListBox.Width = cachedPermissionsListBoxWidth;
                permissionDetailsGroupBox.Left = cachedPermissionDetailsGroupBoxLeft;
                permissionDetailsGroupBox.Width = cachedPermissionDetailsGroupBoxWidth;

                if (roleFilterCheckBox.Checked)
                {
                    // Unchecking the role filter fires roleFilterCheckBox_CheckedChanged. That
                    // handler finds the role filter unchecked and calls UpdatePermissionList
                    // itself, with the group filter now on. Returning here avoids building the
                    // list twice, and layout and cursor are restored first because this path skips
                    // the common tail.
                    roleFilterCheckBox.Checked = false;
                    permissionsListBox.ResumeLayout();
                    permissionGroupsListBox.ResumeLayout();
                    Cursor = originalCursor;
                    return;
                }
            }
            else
            {
                cachedPermissionsListBoxLeft = permissionsListBox.Left;
                cachedPermissionsListBoxWidth = permissionsListBox.Width;
                cachedPermissionDetailsGroupBoxLeft = permissionDetailsGroupBox.Left;
                cachedPermissionDetailsGroupBoxWidth = permissionDetailsGroupBox.Width;
                permissionGroupsListBox.Visible = false;
                permissionsListBox.Left = rolesListBox.Left;
                permissionsListBox.Width = rolesListBox.Width;
                permissionDetailsGroupBox.Left = roleDetailsGroupBox.Left;
                permissionDetailsGroupBox.Width = roleDetailsGroupBox.Width;
            }
            // Runs in both directions except on the early return. UpdatePermissionList picks its
            // mode from the two check boxes as they stand now.
            UpdatePermissionList();
            permissionGroupsListBox.ResumeLayout();
            permissionsListBox.ResumeLayout();
            Cursor = originalCursor;
        }

        private void roleFilterCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Turning the role filter on while the group filter is on only unchecks the group
            // filter. That handler's uncheck branch then calls UpdatePermissionList, which sees
            // the role filter checked and lists selectedRole's permissions. Every other change
            // rebuilds the list directly.
            if (roleFilterCheckBox.Checked && permissionsFilterCheckBox.Checked)
            {
                permissionsFilterCheckBox.Checked = false;
            }
            else
            {
                UpdatePermissionList();
            }
        }

        private void permissionsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdatePermissionDetails((ListBox)sender);
        }

        private void permissionsAddAllButton_Click(object sender, EventArgs e)
        {
            Program.AddChemStationPermissions();
            // Only the group list is refreshed here. Its new selection fires
            // permissionGroupsListBox_SelectedIndexChanged, which rebuilds the permission list
            // only while the group filter is on.
            UpdatePermissionGroupList();
        }

        private void permissionsRemoveButton_Click(object sender, EventArgs e)
        {
            RemoveSelectedPermission(permissionsListBox);
        }

        private void permissionsRemoveAllButton_Click(object sender, EventArgs e)
        {
            Program.RemoveAllChemStationPermissions();
            // The list is rebuilt in whatever filter mode is active, so a filtered view shows only
            // the remaining permissions of the selected group or role.
            UpdatePermissionList();
        }

        private void usersListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateUserDetails((ListBox)sender);
        }

        private void usersRemoveButton_Click(object sender, EventArgs e)
        {
            RemoveSelectedUser(usersListBox);
        }

        private void projectsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateProjectDetails((ListBox)sender);
        }

        private void projectsRemoveButton_Click(object sender, EventArgs e)
        {
            RemoveSelectedProject(projectsListBox);
        }

        /// <summary>
        /// Shared by the entity detail grids. Any selection, including the default one a grid makes
        /// when rows appear, is cleared at once, so these grids act as display-only tables with no
        /// highlighted row.
        /// </summary>
        private void DataGridView_SelectionChanged(object sender, EventArgs e)
        {
            ((DataGridView)sender).ClearSelection();
        }

        /// <summary>
        /// Cached tree node; null means it has not been built yet. The getter builds it from the
        /// connection's applications on first read and returns the same instance afterwards, so the
        /// tree keeps the contents it had when first read.
        /// </summary>
        private TreeNode applicationsNode;
        private TreeNode ApplicationsNode
        {
            get
            {
                if (applicationsNode == null)
                {
                    applicationsNode = new TreeNode("Applications");

                    var nodes = GetAllApplicationNodes();
                    if (nodes != null)
                    {
                        applicationsNode.Nodes.AddRange(nodes);
                    }
                }
                return applicationsNode;
            }
        }

        /// <summary>
        /// Builds one node per application, tagged with its Application object. Each node holds
        /// three fixed child labels that carry no tag. Nodes are sorted by text, and an empty
        /// result is returned as null, which the caller checks before AddRange.
        /// </summary>
        private TreeNode[] GetAllApplicationNodes()
        {
            List<TreeNode> nodeList = new List<TreeNode>();

            List<Application> applications = new List<Application>(Program.Connection.Applications.All);
            if (applications != null)
            {
                foreach (var application in applications)
                {
                    var node = new TreeNode(application.Name, new TreeNode[] { new TreeNode("Instrument Types"), new TreeNode("Privileges"), new TreeNode("Instrument Controllers") });
                    node.Tag = application;
                    nodeList.Add(node);
                }
            }

            if (nodeList.Count > 0)
            {
                return nodeList.OrderBy(a => a.Text).ToArray();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Lazily built and cached like ApplicationsNode. Its children come from
        /// GetAllInstrumentNodes.
        /// </summary>
        private TreeNode instrumentsNode;
        private TreeNode InstrumentsNode
        {
            get
            {
                if (instrumentsNode == null)
                {
                    instrumentsNode = new TreeNode("Instruments");

                    var nodes = GetAllInstrumentNodes();
                    if (nodes != null)
                    {
                        instrumentsNode.Nodes.AddRange(nodes);
                    }
                }
                return instrumentsNode;
            }
        }

        private TreeNode[] GetAllInstrumentNodes()
        {
            List<TreeNode> nodeList = new List<TreeNode>();

            // Instruments come from GetAllInstruments, which fetches each one with a separate
            // call. A node's text puts the parent name and a backslash before the instrument name
            // when there is a parent. Parent "Lab1" with instrument "LC2" gives "Lab1\LC2", and a
            // parentless "LC3" gives "LC3", so sorting keeps instruments of one parent together.
            IEnumerable<Instrument> instruments = new List<Instrument>(GetAllInstruments());
            if (instruments != null)
            {
                foreach (Instrument instrument in instruments)
                {
                    var node = new TreeNode((instrument.Parent != null ? instrument.Parent.Name + @"\" : "") + instrument.Name);
                    node.Tag = instrument;
                    nodeList.Add(node);
                }
            }

            if (nodeList.Count > 0)
            {
                return nodeList.OrderBy(a => a.Text).ToArray();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Lazily built and cached. Its children are the controllers from GetAllControllers,
        /// labelled by name and tagged with the controller.
        /// </summary>
        private TreeNode instrumentControllersNode;
        private TreeNode InstrumentControllersNode
        {
            get
            {
                if (instrumentControllersNode == null)
                {
                    instrumentControllersNode = new TreeNode("Instrument Controllers");

                    var nodes = GetAllInstrumentControllerNodes();
                    if (nodes != null)
                    {
                        instrumentControllersNode.Nodes.AddRange(nodes);
                    }
                }
                return instrumentControllersNode;
            }
        }

        private TreeNode[] GetAllInstrumentControllerNodes()
        {
            List<TreeNode> nodeList = new List<TreeNode>();

            var controllers = new List<InstrumentController>(Program.Connection.Controllers.GetAllControllers());
            if (controllers != null)
            {
                foreach (InstrumentController controller in controllers)
                {
                    var node = new TreeNode(controller.Name);
                    node.Tag = controller;
                    nodeList.Add(node);
                }
            }

            if (nodeList.Count > 0)
            {
                return nodeList.OrderBy(a => a.Text).ToArray();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Lazily built and cached. It is not added to the tree directly; AuthorizationNode nests
        /// it under the authorization branch.
        /// </summary>
        private TreeNode privilegesNode;
        private TreeNode PrivilegesNode
        {
            get
            {
                if (privilegesNode == null)
                {
                    privilegesNode = new TreeNode("Privileges");

                    var nodes = GetAllPermissionNodes();
                    if (nodes != null)
                    {
                        privilegesNode.Nodes.AddRange(nodes);
                    }
                }
                return privilegesNode;
            }
        }

        private TreeNode[] GetAllPermissionNodes()
        {
            List<TreeNode> nodeList = new List<TreeNode>();

            var permissions = new List<Permission>(Program.Connection.Security.GetAllPermissions());
            if (permissions != null)
            {
                foreach (Permission permission in permissions)
                {
                    // Uses the same prefix pattern as instruments. Permission "P1" in group "G1"
                    // reads "G1\P1", and a permission without a group shows its bare name.
                    var node = new TreeNode((permission.Group != null ? permission.Group.Name + @"\" : "") + permission.Name);
                    node.Tag = permission;
                    nodeList.Add(node);
                }
            }

            if (nodeList.Count > 0)
            {
                return nodeList.OrderBy(a => a.Text).ToArray();
            }
            else
            {
                return null;
            }
        }

        private TreeNode projectsNode;
        private TreeNode ProjectsNode
        {
            get
            {
                if (projectsNode == null)
                {
                    projectsNode = new TreeNode("Projects");

                    var nodes = GetAllProjectNodes();
                    if (nodes != null)
                    {
                        projectsNode.Nodes.AddRange(nodes);
                    }
                }
                return projectsNode;
            }
        }

        private TreeNode[] GetAllProjectNodes()
        {
            List<TreeNode> nodeList = new List<TreeNode>();

            // Projects come from GetAllProjects, one fetch per project. The text is the parent
            // project name and a backslash before the project name, when there is a parent.
            var projects = new List<Project>(GetAllProjects());
            if (projects != null)
            {
                foreach (Project project in projects)
                {
                    var node = new TreeNode((project.Parent != null ? project.Parent.Name + @"\" : "") + project.Name);
                    node.Tag = project;
                    nodeList.Add(node);
                }
            }

            if (nodeList.Count > 0)
            {
                return nodeList.OrderBy(a => a.Text).ToArray();
            }
            else
            {
                return null;
            }
        }

        private TreeNode rolesNode;
        private TreeNode RolesNode
        {
            get
            {
                if (rolesNode == null)
                {
                    rolesNode = new TreeNode("Roles");

                    var nodes = GetAllRoleNodes();
                    if (nodes != null)
                    {
                        rolesNode.Nodes.AddRange(nodes);
                    }
                }
                return rolesNode;
            }
        }

        private TreeNode[] GetAllRoleNodes()
        {
            List<TreeNode> nodeList = new List<TreeNode>();

            // Roles have no prefix, so nodes are the role names sorted alphabetically and tagged
            // with the Role objects.
            var roles = new List<Role>(Program.Connection.Security.GetAllRoles());
            if (roles != null)
            {
                foreach (Role role in roles)
                {
                    var node = new TreeNode(role.Name);
                    node.Tag = role;
                    nodeList.Add(node);
                }
            }

            if (nodeList.Count > 0)
            {
                return nodeList.OrderBy(a => a.Text).ToArray();
            }
            else
            {
                return null;
            }
        }

        private TreeNode usersNode;
        private TreeNode UsersNode
        {
            get
            {
                if (usersNode == null)
                {
                    usersNode = new TreeNode("Users");

                    var nodes = GetAllUserNodes();
                    if (nodes != null)
                    {
                        usersNode.Nodes.AddRange(nodes);
                    }
                }
                return usersNode;
            }
        }

        private TreeNode[] GetAllUserNodes()
        {
            List<TreeNode> nodeList = new List<TreeNode>();

            var users = new List<User>(Program.Connection.Security.GetAllMappedUsers());
            if (users != null)
            {
                foreach (User user in users)
                {
                    var node = new TreeNode((string.IsNullOrEmpty(user.Domain) ? "" : user.Domain + @"\") + user.Name);
                    node.Tag = user;
                    nodeList.Add(node);
                }
            }

            if (nodeList.Count > 0)
            {
                return nodeList.OrderBy(a => a.Text).ToArray();
            }
            else
            {
                return null;
            }
        }

        private TreeNode authorizationNode;
        private TreeNode AuthorizationNode
        {
            get
            {
                if (authorizationNode == null)
                {
                    // Reading this property builds the users, roles and privileges nodes through
                    // their lazy getters and nests those cached instances as its children.
                    authorizationNode =
                        new TreeNode("Authorization", new TreeNode[]
                        {
                            UsersNode,
                            RolesNode,
                            PrivilegesNode,
                        });
                }
                return authorizationNode;
            }
        }

        private void UpdateApplicationList()
        {
            // Data.Applications is re-initialised with the connection's current applications
            // before the list box is filled from its display names. The details and removal code
            // later look items up by those same display names.
            Data.Applications.InitDictionary(Program.Connection.Applications.All);
            var comboItemArray = Data.Applications.GetDisplayNameArray();

            var listBox = applicationsListBox;
            listBox.Items.Clear();
            listBox.Items.AddRange(comboItemArray);

            // Prefers the entry whose display name matches the literal here and stores its
            // Application in Program.Application. If there is no such entry, the first entry is
            // selected instead. Setting Text or SelectedIndex fires
            // applicationsListBox_SelectedIndexChanged, which fills the details grid and refreshes
            // the driver list.
            Program.Application = Data.Applications.GetItemByDisplayName("ChemStation");
            if (Program.Application != null)
            {
                UpdateApplicationVersion();
                listBox.Text = "ChemStation";
            }
            else if (listBox.Items.Count > 0)
            {
                listBox.SelectedIndex = 0;
            }
        }

        private void UpdateDriverList()
        {
            Data.InstrumentTypes.InitDictionary(Program.Connection.Drivers.GetAllDrivers());
            var listBox = driversListBox;
            listBox.Items.Clear();
            // With the filter checked, only drivers tied to the application named in
            // applicationsListBox.Text are shown; unchecked, all drivers are shown.
            if (instrumentTypesFilterCheckBox.Checked)
            {
                listBox.Items.AddRange(Data.InstrumentTypes.GetDisplayNameArrayForApplication(applicationsListBox.Text));
            }
            else
            {
                listBox.Items.AddRange(Data.InstrumentTypes.GetDisplayNameArray());
            }

            // Selecting index 0 fires driversListBox_SelectedIndexChanged, which fills the
            // details. An empty list raises no selection event, so the grid is cleared by an
            // explicit call instead; UpdateDriverDetails clears its rows and adds nothing when the
            // list is empty.
            if (listBox.Items.Count > 0)
            {
                listBox.SelectedIndex = 0;
            }
            else
            {
                UpdateDriverDetails(listBox);
            }
        }

        private void UpdateControllerList()
        {
            Data.InstrumentControllers.InitDictionary(Program.Connection.Controllers.GetAllControllers());

            var listBox = controllersListBox;
            // The text shown before the refresh is saved so the same controller can be selected
            // again after Items.Clear.
            string userText = listBox.Text;
            listBox.Items.Clear();
            listBox.Items.AddRange(Data.InstrumentControllers.GetDisplayNameArray());

            if (listBox.Items.Count > 0)
            {
                if (!string.IsNullOrEmpty(userText))
                {
                    listBox.Text = userText;
                }
                // Setting Text to a name with no exact match leaves the selection at -1, so two
                // fallbacks follow. If "PC-A" was removed, this machine's name is tried next, and
                // index 0 is selected only if that name is not listed either.
                if (listBox.SelectedIndex < 0)
                {
                    listBox.Text = Environment.MachineName;
                }
                if (listBox.SelectedIndex < 0)
                {
                    listBox.SelectedIndex = 0;
                }
            }
        }

        private void UpdateInstrumentList()
        {
            Data.Instruments.InitDictionary(GetAllInstruments());
            var listBox = instrumentsListBox;
            listBox.Items.Clear();
            // With the filter checked, only instruments of the controller named in
            // controllersListBox.Text are shown; an empty result clears the instrument grid
            // through the explicit call below.
            if (instrumentsFilterCheckBox.Checked)
            {
                listBox.Items.AddRange(Data.Instruments.GetDisplayNameArrayForController(controllersListBox.Text));
            }
            else
            {
                listBox.Items.AddRange(Data.Instruments.GetDisplayNameArray());
            }

            if (listBox.Items.Count > 0)
            {
                listBox.SelectedIndex = 0;
            }
            else
            {
                UpdateInstrumentDetails(listBox);
            }
        }

        private void UpdateRoleList()
        {
            Data.Roles.InitDictionary(Program.Connection.Security.GetAllRoles());
            var listBox = rolesListBox;
            listBox.Items.Clear();
            listBox.Items.AddRange(Data.Roles.GetDisplayNameArray());

            // Selecting the first role fires rolesListBox_SelectedIndexChanged, which updates
            // selectedRole and, with the role filter on, the permission list.
            if (listBox.Items.Count > 0)
            {
                listBox.SelectedIndex = 0;
            }
        }

        private void UpdatePermissionGroupList()
        {
            // The group collection from the connection goes straight into Data.PermissionGroups.
            // Selecting the first group fires the group handler, which rebuilds permissions only
            // while the group filter is on.
            var permissionGroupDictionary = Program.Connection.Security.GetPermissionGroups();

            Data.PermissionGroups.InitDictionary(permissionGroupDictionary);
            var listBox = permissionGroupsListBox;
            listBox.Items.Clear();
            listBox.Items.AddRange(Data.PermissionGroups.GetDisplayNameArray());

            if (listBox.Items.Count > 0)
            {
                listBox.SelectedIndex = 0;
            }
        }

        private void UpdatePermissionList()
        {
            // The guard lets this method run from the constructor's filter change before logon.
            // Modes take precedence in this order: group filter, then role filter, then all
            // permissions. The two filter handlers keep the filters exclusive, so at most one
            // applies, and with no role shown yet, the null selectedRole is passed as is.
            if (Program.Connection != null)
            {
                Data.Permissions.InitDictionary(Program.Connection.Security.GetAllPermissions());
                var listBox = permissionsListBox;
                listBox.Items.Clear();
                if (permissionsFilterCheckBox.Checked)
                {
                    listBox.Items.AddRange(Data.Permissions.GetDisplayNameArrayForPermissionGroup(permissionGroupsListBox.Text));
                }
                else if (roleFilterCheckBox.Checked)
                {
                    listBox.Items.AddRange(Data.Permissions.GetDisplayNameArrayForRole(selectedRole));
                }
                else
                {
                    listBox.Items.AddRange(Data.Permissions.GetDisplayNameArray());
                }

                if (listBox.Items.Count > 0)
                {
                    listBox.SelectedIndex = 0;
                }
            }
        }

        private void UpdateUserList()
        {
            Data.Users.InitDictionary(Program.Connection.Security.GetAllMappedUsers());
            var listBox = usersListBox;
            listBox.Items.Clear();
            // Users come from GetAllMappedUsers; the first one is selected so its details fill the
            // user grid.
            listBox.Items.AddRange(Data.Users.GetDisplayNameArray());

            if (listBox.Items.Count > 0)
            {
                listBox.SelectedIndex = 0;
            }
        }

        private void UpdateProjectList()
        {
            Data.Projects.InitDictionary(GetAllProjects());
            var listBox = projectsListBox;
            listBox.Items.Clear();
            // Projects are fetched one by one through GetAllProjects before the list is filled,
            // and the first one is selected.
            listBox.Items.AddRange(Data.Projects.GetDisplayNameArray());

            if (listBox.Items.Count > 0)
            {
                listBox.SelectedIndex = 0;
            }
        }

        private void UpdateApplicationDetails(ListBox listBox)
        {
            // Rebuilds the application grid from scratch: the entity rows with ID and unique key,
            // the controlling and project-support flags, then attributes in blue, attachments in
            // green and user settings in aquamarine.
            var dataGridView = applicationDataGridView;
            dataGridView.SuspendLayout();
            dataGridView.Rows.Clear();

            Application application = Data.Applications.GetItemByDisplayName(listBox.Text);
            if (application != null)
            {
                AddEntityDataToDataGridView(dataGridView, application, application.UniqueKey);
                AddDataGridViewRow(dataGridView, Properties.Resources.IsControllingApplication_RowName, application.Controlling ? Properties.Resources.Yes : Properties.Resources.No);
                AddDataGridViewRow(dataGridView, Properties.Resources.AreProjectsSupported_RowName, application.AreProjectsSupported ? Properties.Resources.Yes : Properties.Resources.No);
                // Cleared before the dictionaries are added, so it never points at a row of a
                // previously shown application. AddIMixedDictionaryToDataGridView sets it again if
                // this application has the version key.
                this.csVersionCell = null;
                AddIMixedDictionaryToDataGridView(dataGridView, application.Attributes, Color.Blue);
                AddIMixedDictionaryToDataGridView(dataGridView, application.Attachments, Color.Green);
                AddIMixedDictionaryToDataGridView(dataGridView, application.UserSettings, Color.Aquamarine);
            }
            dataGridView.ResumeLayout();
        }

        private void UpdateDriverDetails(ListBox listBox)
        {
            var dataGridView = driverDataGridView;
            dataGridView.SuspendLayout();
            dataGridView.Rows.Clear();

            // With an empty list, no lookup is made and the grid stays empty after Clear.
            if (listBox.Items.Count > 0)
            {
                Agilent.OpenLab.SharedServices.InstrumentDriver driver = Data.InstrumentTypes.GetItemByDisplayName(listBox.Text);
                if (driver != null)
                {
                    AddEntityDataToDataGridView(dataGridView, driver, driver.UniqueKey);
                    AddDataGridViewRow(dataGridView, Properties.Resources.Application_RowName, driver.Application != null ? driver.Application.Name : Properties.Resources.DetailsNone);
                    // Icons are shown only by size: a 1024-byte SmallIcon reads "1024 Bytes", and
                    // a null icon reads as the none text.
                    AddDataGridViewRow(dataGridView, Properties.Resources.SmallIcon_RowName, driver.SmallIcon != null ? driver.SmallIcon.Length + " Bytes" : Properties.Resources.DetailsNone);
                    AddDataGridViewRow(dataGridView, Properties.Resources.LargeIcon_RowName, driver.LargeIcon != null ? driver.LargeIcon.Length + " Bytes" : Properties.Resources.DetailsNone);
                    AddIMixedDictionaryToDataGridView(dataGridView, driver.Attributes, Color.Blue);
                    AddIMixedDictionaryToDataGridView(dataGridView, driver.Attachments, Color.Green);
                    AddIMixedDictionaryToDataGridView(dataGridView, driver.UserSettings, Color.Aquamarine);
                }
            }
            dataGridView.ResumeLayout();
        }

        private void UpdateControllerDetails(ListBox listBox)
        {
            var dataGridView = controllerDataGridView;

            dataGridView.SuspendLayout();
            dataGridView.Rows.Clear();

            var controller = Data.InstrumentControllers.GetItemByDisplayName(listBox.Text);
            if (controller != null)
            {
                // Controllers get an ID-only first row, because the two-argument overload passes a
                // null unique key.
                AddEntityDataToDataGridView(dataGridView, controller);
                string networkLocationShorthand = null;
                if (controller.NetworkLocation != null)
                {
                    try
                    {
                        if (controller.NetworkLocation.IsLocal)
                        {
                            networkLocationShorthand = "   (local";
                        }
                        else
                        {
                            networkLocationShorthand = "   (remote";
                        }
                    }
                    // This handles case where computer is unavailable on network, but we still
                    // want to display a name for it.
                    // Though usually we can get the IpHostEntry OK, we sometimes don't (e.g. if the remote PC is off).
                    catch (System.Net.Sockets.SocketException)
                    {
                        networkLocationShorthand = "   (remote";
                    }
                    // The closing part depends on CanBeControlledRemotely. A local controller that
                    // can be controlled remotely gets "   (local AIC)", and a remote or
                    // unreachable one that cannot gets "   (remote WS)". The suffix is appended to
                    // the GetNetworkLocationString text in the row below.
                    if (controller.CanBeControlledRemotely)
                    {
                        networkLocationShorthand += " AIC)";
                    }
                    else
                    {
                        networkLocationShorthand += " WS)";
                    }
                }
                else
                {
                    // Without a network location, the suffix is empty, so the row shows only the
                    // none text from GetNetworkLocationString.
                    networkLocationShorthand = "";
                }
                AddDataGridViewRow(dataGridView, Properties.Resources.NetworkLocation_RowName, GetNetworkLocationString(controller.NetworkLocation) + networkLocationShorthand);
                AddDataGridViewRow(dataGridView, Properties.Resources.Applications_RowName, GetApplicationsString(controller.InstalledApplications));
                AddDataGridViewRow(dataGridView, Properties.Resources.Drivers_RowName, GetDriversString(controller.InstalledDrivers));
                AddIMixedDictionaryToDataGridView(dataGridView, controller.Attributes, Color.Blue);
                AddIMixedDictionaryToDataGridView(dataGridView, controller.Attachments, Color.Green);
                AddIMixedDictionaryToDataGridView(dataGridView, controller.UserSettings, Color.Aquamarine);
            }
            dataGridView.ResumeLayout();
        }

        private void UpdateInstrumentDetails(ListBox listBox)
        {
            var dataGridView = instrumentDataGridView;
            dataGridView.SuspendLayout();
            dataGridView.Rows.Clear();

            if (listBox.Items.Count > 0)
            {
                Instrument instrument = Data.Instruments.GetItemByDisplayName(listBox.Text);
                if (instrument != null)
                {
                    AddEntityDataToDataGridView(dataGridView, instrument, instrument.UniqueKey);
                    AddDataGridViewRow(dataGridView, Properties.Resources.InstrumentLocation_RowName, instrument.Parent != null ? instrument.Parent.Name : Properties.Resources.DetailsNone);
                    AddDataGridViewRow(dataGridView, Properties.Resources.Controller_RowName, instrument.Controller != null ? instrument.Controller.Name : Properties.Resources.DetailsNone);
                    AddDataGridViewRow(dataGridView, Properties.Resources.Application_RowName, instrument.Application != null ? instrument.Application.Name : Properties.Resources.DetailsNone);
                    // The driver row combines the driver's name and unique key through
                    // Driver_FormatString. A null driver shows the none text.
                    AddDataGridViewRow(dataGridView, Properties.Resources.Driver_RowName, instrument.Driver != null ? string.Format(CultureInfo.CurrentUICulture, Properties.Resources.Driver_FormatString, instrument.Driver.Name, instrument.Driver.UniqueKey) : Properties.Resources.DetailsNone);
                    AddDataGridViewRow(dataGridView, Properties.Resources.Owner_RowName, instrument.OwnerContactInformation != null ? instrument.OwnerContactInformation : Properties.Resources.DetailsNone);
                    AddDataGridViewRow(dataGridView, Properties.Resources.Printer_RowName, instrument.Printer != null ? instrument.Printer.Name : Properties.Resources.DetailsNone);
                    // LastConfigurationTimeUtc and LastConfiguredBy are read only when Configured
                    // is true; otherwise the row shows No.
                    AddDataGridViewRow(dataGridView, Properties.Resources.Configured_RowName, instrument.Configured ? string.Format(CultureInfo.CurrentUICulture, Properties.Resources.Configured_FormatString, instrument.LastConfigurationTimeUtc, instrument.LastConfiguredBy.Name) : Properties.Resources.No);
                    AddDataGridViewRow(dataGridView, Properties.Resources.IsLocked_RowName, instrument.IsLocked ? Properties.Resources.Yes : Properties.Resources.No);
                    // The status row is built by GetStatusString, which adds the current run's
                    // title when a run is in progress.
                    AddDataGridViewRow(dataGridView, Properties.Resources.Status_RowName, instrument.Status != null ? GetStatusString(instrument.Status) : Properties.Resources.DetailsNone);
                    AddIMixedDictionaryToDataGridView(dataGridView, instrument.Attributes, Color.Blue);
                    AddIMixedDictionaryToDataGridView(dataGridView, instrument.Attachments, Color.Green);
                    AddIMixedDictionaryToDataGridView(dataGridView, instrument.UserSettings, Color.Aquamarine);
                }
            }
            dataGridView.ResumeLayout();
        }

        private void UpdateRoleDetails(ListBox listBox)
        {
            var dataGridView = roleDataGridView;
            dataGridView.SuspendLayout();
            dataGridView.Rows.Clear();

            var role = Data.Roles.GetItemByDisplayName(listBox.Text);
            if (role != null)
            {
                // Role rows are built here rather than through AddEntityDataToDataGridView. The
                // role's Permissions are joined into a single row by GetPermissionsString.
                AddDataGridViewRow(dataGridView, Properties.Resources.ID_RowName, role.Id.ToString(CultureInfo.InvariantCulture));
                AddDataGridViewRow(dataGridView, Properties.Resources.Name_RowName, role.Name);
                AddDataGridViewRow(dataGridView, Properties.Resources.Description_RowName, role.Description != null ? role.Description : Properties.Resources.DetailsNone);
                AddDataGridViewRow(dataGridView, Properties.Resources.IsReadOnly_RowName, role.IsReadOnly ? Properties.Resources.Yes : Properties.Resources.No);
                AddDataGridViewRow(dataGridView, Properties.Resources.Type_RowName, role.Type.ToString());
                AddDataGridViewRow(dataGridView, Properties.Resources.Permissions_RowName, GetPermissionsString(role.Permissions));

                // Updated only when the lookup succeeds, so the role filter keeps using the last
                // role that was found.
                selectedRole = role;
            }
            dataGridView.ResumeLayout();
        }

        private void UpdatePermissionDetails(ListBox listBox)
        {
            var dataGridView = permissionDataGridView;
            dataGridView.SuspendLayout();
            dataGridView.Rows.Clear();

            var permission = Data.Permissions.GetItemByDisplayName(listBox.Text);
            if (permission != null)
            {
                // Permissions show key, name, description, group and type, with no creation or
                // assignment rows. An empty description and a null group both read as the none
                // text.
                AddDataGridViewRow(dataGridView, Properties.Resources.Key_RowName, permission.Key);
                AddDataGridViewRow(dataGridView, Properties.Resources.Name_RowName, permission.Name);
                AddDataGridViewRow(dataGridView, Properties.Resources.Description_RowName, string.IsNullOrEmpty(permission.Description) ? Properties.Resources.DetailsNone : permission.Description);
                AddDataGridViewRow(dataGridView, Properties.Resources.Group_RowName, permission.Group != null ? permission.Group.Name : Properties.Resources.DetailsNone);
                AddDataGridViewRow(dataGridView, Properties.Resources.Type_RowName, permission.Type.ToString());
            }
            dataGridView.ResumeLayout();
        }

        private void UpdateUserDetails(ListBox listBox)
        {
            var dataGridView = userDataGridView;
            dataGridView.SuspendLayout();
            dataGridView.Rows.Clear();

            var user = Data.Users.GetItemByDisplayName(listBox.Text);
            if (user != null)
            {
                // The first row combines the user's Id and PrincipalId through
                // IDandKey_FormatString.
                AddDataGridViewRow(dataGridView, Properties.Resources.IDandKey_RowName, string.Format(CultureInfo.CurrentUICulture, Properties.Resources.IDandKey_FormatString, user.Id, user.PrincipalId));
                AddDataGridViewRow(dataGridView, Properties.Resources.Name_RowName, user.Name);
                AddDataGridViewRow(dataGridView, Properties.Resources.Description_RowName, string.IsNullOrEmpty(user.Description) ? Properties.Resources.DetailsNone : user.Description);
                AddDataGridViewRow(dataGridView, Properties.Resources.FullName_RowName, user.FullName);
                AddDataGridViewRow(dataGridView, Properties.Resources.Domain_RowName, string.IsNullOrEmpty(user.Domain) ? Properties.Resources.DetailsNone : user.Domain);
            }
            dataGridView.ResumeLayout();
        }

        private void UpdateProjectDetails(ListBox listBox)
        {
            var dataGridView = projectDataGridView;
            dataGridView.SuspendLayout();
            dataGridView.Rows.Clear();

            var project = Data.Projects.GetItemByDisplayName(listBox.Text);
            if (project != null)
            {
                // Project rows include the parent project and the application names from the
                // project's repository. Only attributes and attachments follow; no user-settings
                // rows are added.
                AddEntityDataToDataGridView(dataGridView, project, project.UniqueKey);
                AddDataGridViewRow(dataGridView, Properties.Resources.Group_RowName, project.Parent != null ? project.Parent.Name : Properties.Resources.DetailsNone);
                AddDataGridViewRow(dataGridView, Properties.Resources.Applications_RowName, GetApplicationsString(project.Applications));
                AddIMixedDictionaryToDataGridView(dataGridView, project.Attributes, Color.Blue);
                AddIMixedDictionaryToDataGridView(dataGridView, project.Attachments, Color.Green);
            }
            dataGridView.ResumeLayout();
        }

        /// <summary>
        /// Friendly labels filled in the constructor and read only by AttributeColumnName.
        /// </summary>
        Dictionary<String, String> attributeColumnNameMappingDict;
        /// <summary>
        /// Value cell of the version row in the application grid, recorded while that grid is
        /// filled and cleared at the start of UpdateApplicationDetails. UpdateApplicationVersion
        /// writes into it. It stays null when the shown application has no such key.
        /// </summary>
        private System.Windows.Forms.DataGridViewCell csVersionCell = null;
        private void AddIMixedDictionaryToDataGridView(DataGridView dataGridView, IMixedDictionary dictionary, Color color)
        {
            // Adds one row per key. It tries string, bool, int, DateTime and byte[] in that order
            // and uses the first TryGet that succeeds, so a key readable as more than one type
            // shows as the earliest. Each row gets the given text color, a grey name cell and the
            // raw key as its tooltip, while the name text comes from AttributeColumnName.
            if (dictionary != null)
            {
                foreach (var key in dictionary.Keys)
                {
                    string stringValue;
                    bool booleanValue;
                    int integerValue;
                    DateTime dateTimeValue;
                    byte[] bytesValue;

                    if (dictionary.TryGet<String>(key, out stringValue))
                    {
                        // Null and empty strings both show as the none text.
                        if (string.IsNullOrEmpty(stringValue))
                        {
                            stringValue = Properties.Resources.DetailsNone;
                        }
                        int rowIndex = dataGridView.Rows.Add(AttributeColumnName(key), stringValue);
                        dataGridView.Rows[rowIndex].DefaultCellStyle.ForeColor = color;
                        dataGridView.Rows[rowIndex].Cells[0].Style.BackColor = SystemColors.Control;
                        dataGridView.Rows[rowIndex].Cells[0].ToolTipText = key;
                        // The grid is identified by its Name, so only rows in the application grid
                        // can set csVersionCell. When attributes, attachments and user settings
                        // all hold the key, the last dictionary added wins.
                        if (dataGridView.Name == applicationDataGridView.Name)
                        {
                            if (key == "ChemStationInstrumentTypesVersion")
                            {
                                csVersionCell = applicationDataGridView.Rows[rowIndex].Cells[1];
                            }
                        }
                    }
                    else if (dictionary.TryGet<bool>(key, out booleanValue))
                    {
                        int rowIndex = dataGridView.Rows.Add(AttributeColumnName(key), booleanValue.ToString(CultureInfo.CurrentUICulture));
                        dataGridView.Rows[rowIndex].DefaultCellStyle.ForeColor = color;
                        dataGridView.Rows[rowIndex].Cells[0].Style.BackColor = SystemColors.Control;
                        dataGridView.Rows[rowIndex].Cells[0].ToolTipText = key;
                        if (dataGridView.Name == applicationDataGridView.Name)
                        {
                            if (key == "ChemStationInstrumentTypesVersion")
                            {
                                csVersionCell = applicationDataGridView.Rows[rowIndex].Cells[1];
                            }
                        }
                    }
                    else if (dictionary.TryGet<Int32>(key, out integerValue))
                    {
                        int rowIndex = dataGridView.Rows.Add(AttributeColumnName(key), integerValue.ToString(CultureInfo.CurrentUICulture));
                        dataGridView.Rows[rowIndex].DefaultCellStyle.ForeColor = color;
                        dataGridView.Rows[rowIndex].Cells[0].Style.BackColor = SystemColors.Control;
                        dataGridView.Rows[rowIndex].Cells[0].ToolTipText = key;
                        if (dataGridView.Name == applicationDataGridView.Name)
                        {
                            if (key == "ChemStationInstrumentTypesVersion")
                            {
                                csVersionCell = applicationDataGridView.Rows[rowIndex].Cells[1];
                            }
                        }
                    }
                    else if (dictionary.TryGet<DateTime>(key, out dateTimeValue))
                    {
                        int rowIndex = dataGridView.Rows.Add(AttributeColumnName(key), dateTimeValue.ToString(CultureInfo.CurrentUICulture));
                        dataGridView.Rows[rowIndex].DefaultCellStyle.ForeColor = color;
                        dataGridView.Rows[rowIndex].Cells[0].Style.BackColor = SystemColors.Control;
                        dataGridView.Rows[rowIndex].Cells[0].ToolTipText = key;
                        if (dataGridView.Name == applicationDataGridView.Name)
                        {
                            if (key == "ChemStationInstrumentTypesVersion")
                            {
                                csVersionCell = applicationDataGridView.Rows[rowIndex].Cells[1];
                            }
                        }
                    }
                    else if (dictionary.TryGet<byte[]>(key, out bytesValue))
                    {
                        // Byte arrays show only their length: 16 bytes read "byte[16]".
                        int rowIndex = dataGridView.Rows.Add(AttributeColumnName(key), "byte[" + bytesValue.Length + "]");
                        dataGridView.Rows[rowIndex].DefaultCellStyle.ForeColor = color;
                        dataGridView.Rows[rowIndex].Cells[0].Style.BackColor = SystemColors.Control;
                        dataGridView.Rows[rowIndex].Cells[0].ToolTipText = key;
                        if (dataGridView.Name == applicationDataGridView.Name)
                        {
                            if (key == "ChemStationInstrumentTypesVersion")
                            {
                                csVersionCell = applicationDataGridView.Rows[rowIndex].Cells[1];
                            }
                        }
                    }
                    else
                    {
                        // Values of any other type get a red value cell. This branch sets no
                        // tooltip and never records csVersionCell.
                        int rowIndex = dataGridView.Rows.Add(AttributeColumnName(key), Properties.Resources.DetailsUnsupportedType);
                        dataGridView.Rows[rowIndex].DefaultCellStyle.ForeColor = color;
                        dataGridView.Rows[rowIndex].Cells[0].Style.BackColor = SystemColors.Control;
                        dataGridView.Rows[rowIndex].Cells[1].Style.ForeColor = Color.Red;
                    }
                }
            }
            else
            {
                // A null dictionary adds no rows and only writes a line to the console.
                Console.WriteLine("no attachments found");
            }
        }

        private string AttributeColumnName(String key)
        {
            // The program-path key maps to "CS Program Path". An unmapped key such as "Foo" is
            // passed to Attribute_FormatString, so its label still shows the raw key.
            if (attributeColumnNameMappingDict.ContainsKey(key))
            {
                return attributeColumnNameMappingDict[key];
            }
            else
            {
                return string.Format(CultureInfo.CurrentUICulture, Properties.Resources.Attribute_FormatString, key);
            }
        }

        private void RemoveSelectedApplication(ListBox listBox)
        {
            // The application is removed by its displayed name, then the list is read again and
            // the default entry is reselected.
            Program.RemoveApplication(listBox.Text);
            UpdateApplicationList();
        }

        private void RemoveSelectedController(ListBox listBox)
        {
            // The controller is removed by its displayed name. The refresh then keeps the same
            // name selected if it still exists, or falls back.
            Program.RemoveController(listBox.Text);
            UpdateControllerList();
        }

        private void RemoveSelectedDriver(ListBox listBox)
        {
            // Looks up the driver by its displayed name and deletes it through the entity itself;
            // an unknown name deletes nothing. The list is refreshed either way, which selects the
            // first entry.
            InstrumentDriver driver = Data.InstrumentTypes.GetItemByDisplayName(listBox.Text);
            if (driver != null)
            {
                Console.WriteLine("...removing instrument type \"" + driver.Name + "\"...");
                driver.Delete();
            }
            UpdateDriverList();
        }

        private static void RemoveSelectedInstrument(ListBox listBox)
        {
            MessageBox.Show("Instrument \"" + listBox.Text + "\" not removed. Feature not implemented yet.", Properties.Resources.Error_MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private static void RemoveSelectedRole(ListBox listBox)
        {
            MessageBox.Show("Role \"" + listBox.Text + "\" not removed. Feature not implemented yet.", Properties.Resources.Error_MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private static void RemoveSelectedPermission(ListBox listBox)
        {
            MessageBox.Show("Permission \"" + listBox.Text + "\" not removed. Feature not implemented yet.", Properties.Resources.Error_MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private static void RemoveSelectedUser(ListBox listBox)
        {
            MessageBox.Show("User \"" + listBox.Text + "\" not removed. Feature not implemented yet.", Properties.Resources.Error_MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private static void RemoveSelectedProject(ListBox listBox)
        {
            MessageBox.Show("Project \"" + listBox.Text + "\" not removed. Feature not implemented yet.", Properties.Resources.Error_MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        internal void UpdateApplicationVersion()
        {
            // Writes only when Program.Application is the application now shown and its grid has a
            // version cell; otherwise nothing changes. A null or empty version shows the none
            // text.
            if (Program.Application != null && Program.Application.Name == applicationsListBox.Text && this.csVersionCell != null)
            {
                this.csVersionCell.Value = string.IsNullOrEmpty(Program.ApplicationVersion) ? Properties.Resources.DetailsNone : Program.ApplicationVersion;
            }
        }

        private static void AddEntityDataToDataGridView(DataGridView dataGridView, Entity item)
        {
            // For entities without a unique key, such as controllers here. Passing null makes the
            // grid show an ID-only row.
            AddEntityDataToDataGridView(dataGridView, item, null);
        }

        private static void AddEntityDataToDataGridView(DataGridView dataGridView, Entity item, string uniqueKey)
        {
            // Fills the rows shared by the entity detail grids. A null or empty key gives an ID
            // row; otherwise ID and key are combined through IDandKey_FormatString.
            if (string.IsNullOrEmpty(uniqueKey))
            {
                AddDataGridViewRow(dataGridView, Properties.Resources.ID_RowName, item.Id.ToString(CultureInfo.InvariantCulture));
            }
            else
            {
                AddDataGridViewRow(dataGridView, Properties.Resources.IDandKey_RowName, string.Format(CultureInfo.CurrentUICulture, Properties.Resources.IDandKey_FormatString, item.Id, uniqueKey));
            }
            AddDataGridViewRow(dataGridView, Properties.Resources.Name_RowName, item.Name);
            AddDataGridViewRow(dataGridView, Properties.Resources.Description_RowName, string.IsNullOrEmpty(item.Description) ? Properties.Resources.DetailsNone : item.Description);
            // Created and last-modified both use Created_FormatString with a UTC time and a user
            // name. CreatedBy and LastModifiedBy are dereferenced without a null check, so both
            // must be set.
            AddDataGridViewRow(dataGridView, Properties.Resources.Created_RowName, string.Format(CultureInfo.CurrentUICulture, Properties.Resources.Created_FormatString, item.CreationTimeUtc, item.CreatedBy.Name));
            AddDataGridViewRow(dataGridView, Properties.Resources.LastModified_RowName, string.Format(CultureInfo.CurrentUICulture, Properties.Resources.Created_FormatString, item.LastModificationTimeUtc, item.LastModifiedBy.Name));
            // Role assignments and effective permissions are each flattened into one text row by
            // the helpers below.
            AddDataGridViewRow(dataGridView, Properties.Resources.RoleAssignments_RowName, GetRoleAssignmentsString(item.RoleAssignments));
            AddDataGridViewRow(dataGridView, Properties.Resources.EffectivePermissions_RowName, GetPermissionsString(item.EffectivePermissions));
        }

        private static string GetNetworkLocationString(NetworkLocation networkLocation)
        {
            // A null location shows the none text. Otherwise the result is the machine name, or
            // the none text when that name is empty.
            if (networkLocation == null)
            {
                return Properties.Resources.DetailsNone;
            }

            var displayString = string.Empty;
            if (!string.IsNullOrEmpty(networkLocation.MachineName))
            {
                displayString += networkLocation.MachineName;
            }
            else if (networkLocation.IPAddressList == null)
            {
                displayString += Properties.Resources.DetailsNone;
            }
            else
            {
                if (string.IsNullOrEmpty(networkLocation.MachineName))
                {
                    displayString += Properties.Resources.DetailsNone;
                }
                else
                {
                    displayString += networkLocation.MachineName;
                }
            }

            // A port of 0 adds nothing. A non-zero port wraps the text with
            // IPwithPort_FormatString: machine "PC-B" with port 9000 becomes that format applied
            // to "PC-B" and 9000.
            if (networkLocation.Port != 0)
            {
                displayString = string.Format(CultureInfo.CurrentUICulture, Properties.Resources.IPwithPort_FormatString, displayString, networkLocation.Port);
            }

            return displayString;
        }

        private static string GetApplicationsString(ICollection<Application> applications)
        {
            // Joins the application names with ListSeparator. An empty collection yields an empty
            // string rather than the none text. A NotImplementedException thrown while enumerating
            // becomes the "<Not implemented>" text.
            try
            {
                if (applications == null)
                {
                    return Properties.Resources.DetailsNone;
                }
                var list = new List<string>();
                foreach (var application in applications)
                {
                    list.Add(application.Name);
                }
                return string.Join(Properties.Resources.ListSeparator, list.ToArray());
            }
            catch (NotImplementedException)
            {
                return "<Not implemented>";
            }
        }

        private static string GetApplicationsString(ProjectApplicationRepository applications)
        {
            try
            {
                if (applications == null)
                {
                    return Properties.Resources.DetailsNone;
                }
                var list = new List<string>();
                // The repository's keys are application IDs, and each is resolved to a name
                // through Applications.Find. Unlike the collection overload, an empty repository
                // shows the none text.
                foreach (string id in applications.Keys)
                {
                    list.Add(Program.Connection.Applications.Find(id).Name);
                }
                if (list.Count == 0)
                {
                    return Properties.Resources.DetailsNone;
                }
                return string.Join(Properties.Resources.ListSeparator, list.ToArray());
            }
            catch (NotImplementedException)
            {
                return "<Not implemented>";
            }
        }

        private static string GetPermissionsString(ICollection<Permission> permissions)
        {
            // Used for a role's permissions and for an entity's effective permissions. The names
            // are joined with ListSeparator, and empty input gives an empty string.
            try
            {
                if (permissions == null)
                {
                    return Properties.Resources.DetailsNone;
                }
                var list = new List<string>();
                foreach (var permission in permissions)
                {
                    list.Add(permission.Name);
                }
                return string.Join(Properties.Resources.ListSeparator, list.ToArray());
            }
            catch (NotImplementedException)
            {
                return "<Not implemented>";
            }
        }

        private static string GetRoleAssignmentsString(ICollection<RoleAssignment> roleAssignments)
        {
            try
            {
                if (roleAssignments == null)
                {
                    return Properties.Resources.DetailsNone;
                }
                // Each assignment becomes one entry: its role names are joined with ListSeparator
                // and passed, with the member name, to RoleAndPermission_FormatString. Member
                // "Group1" holding "Reader" and "Writer" gives one formatted entry, and the
                // entries are then joined with ListSeparator2.
                var list = new List<string>();
                foreach (RoleAssignment roleAssignment in roleAssignments)
                {
                    var list2 = new List<string>();
                    foreach (Role role in roleAssignment.Roles)
                    {
                        list2.Add(role.Name);
                    }
                    list.Add(string.Format(CultureInfo.CurrentUICulture, Properties.Resources.RoleAndPermission_FormatString, roleAssignment.Member.Name,
                    string.Join(Properties.Resources.ListSeparator, list2.ToArray())))
                    ;
                }
                return string.Join(Properties.Resources.ListSeparator2, list.ToArray());
            }
            catch (NotImplementedException)
            {
                return "<Not implemented>";
            }
        }

        private static string GetDriversString(ICollection<InstrumentDriver> drivers)
        {
            // Joins the installed drivers' names the same way as the application names; null shows
            // the none text.
            try
            {
                if (drivers == null)
                {
                    return Properties.Resources.DetailsNone;
                }
                var list = new List<string>();
                foreach (var driver in drivers)
                {
                    list.Add(driver.Name);
                }
                return string.Join(Properties.Resources.ListSeparator, list.ToArray());
            }
            catch (NotImplementedException)
            {
                return "<Not implemented>";
            }
        }

        private static string GetStatusString(InstrumentStatus status)
        {
            // With a run in progress, the state and the run title go through Status_FormatString;
            // otherwise only the state's own text is shown.
            if (status.CurrentRun != null)
            {
                return string.Format(CultureInfo.CurrentUICulture, Properties.Resources.Status_FormatString, status.State, status.CurrentRun.Title);
            }
            else
            {
                return status.State.ToString();
            }
        }

        private static IEnumerable<Instrument> GetAllInstruments()
        {
            // Fetches in two steps: first the info list, then each full instrument by Id, one call
            // per instrument. The result follows the order of the info list and feeds both the
            // instrument list and the tree.
            var instruments = new List<Instrument>();
            foreach (var instrumentInfo in Program.Connection.Instruments.GetAllInstrumentsInfo())
            {
                instruments.Add(Program.Connection.Instruments.GetInstrument(instrumentInfo.Id));
            }
            return instruments;
        }

        private static IEnumerable<Project> GetAllProjects()
        {
            // Same two-step fetch for projects: one GetProject call per ProjectInfo.
            var projects = new List<Project>();
            foreach (ProjectInfo projectInfo in Program.Connection.Projects.GetAllProjectsInfo())
            {
                projects.Add(Program.Connection.Projects.GetProject(projectInfo.Id));
            }
            return projects;
        }

        private static void AddDataGridViewRow(DataGridView dataGridView, string name, string value)
        {
            // Every fixed detail row goes through here. The grey name cell matches the attribute
            // rows, so names read like row headers.
            int rowIndex = dataGridView.Rows.Add(name, value);
            dataGridView.Rows[rowIndex].Cells[0].Style.BackColor = SystemColors.Control;
        }

        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            // Moving to either cell of the logon grid switches the URL between the local and
            // remote forms.
            UpdateLogonURL();
        }

        private void UpdateLogonURL()
        {
            Point p = dataGridView1.CurrentCellAddress;
            switch (p.X)
            {
                case 0:
                    {
                        logonUrlTextBox.Text = "net.pipe://localhost/Agilent/OpenLAB/";
                    }
                    break;
                case 1:
                    {
                        logonUrlTextBox.Text = "net.tcp://" + textBox1.Text + ":" + portTextBox.Text + "/Agilent/OpenLAB/";
                    }
                    break;
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke in the host box re-runs UpdateLogonURL. While the local cell is
            // current, that only rewrites the named-pipe URL, so typed values take effect once
            // column 1 is current.
            UpdateLogonURL();
        }

        private void portTextBox_TextChanged(object sender, EventArgs e)
        {
            // Same as the host box: each port edit rebuilds the URL from the current cell.
            UpdateLogonURL();
        }
    }
}
