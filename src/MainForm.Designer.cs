namespace Agilent.ChemStation.Tools.OLDataManager
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.driversTabPage = new System.Windows.Forms.TabPage();
            this.driversGroupBox = new System.Windows.Forms.GroupBox();
            this.instrumentTypesFilterCheckBox = new System.Windows.Forms.CheckBox();
            this.driversRemoveAllButton = new System.Windows.Forms.Button();
            this.driversListBox = new System.Windows.Forms.ListBox();
            this.driversRemoveButton = new System.Windows.Forms.Button();
            this.driversAddAllButton = new System.Windows.Forms.Button();
            this.driverDetailsGroupBox = new System.Windows.Forms.GroupBox();
            this.driverDataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.applicationsGroupBox = new System.Windows.Forms.GroupBox();
            this.applicationsListBox = new System.Windows.Forms.ListBox();
            this.applicationsAddButton = new System.Windows.Forms.Button();
            this.applicationDetailsGroupBox = new System.Windows.Forms.GroupBox();
            this.applicationDataGridView = new System.Windows.Forms.DataGridView();
            this.NameColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValueColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.applicationsRemoveButton = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button16 = new System.Windows.Forms.Button();
            this.instrumentsTabPage = new System.Windows.Forms.TabPage();
            this.instrumentsGroupBox = new System.Windows.Forms.GroupBox();
            this.instrumentsFilterCheckBox = new System.Windows.Forms.CheckBox();
            this.instrumentsListBox = new System.Windows.Forms.ListBox();
            this.instrumentsRemoveButton = new System.Windows.Forms.Button();
            this.instrumentDetailsGroupBox = new System.Windows.Forms.GroupBox();
            this.instrumentDataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.instrumentsAddButton = new System.Windows.Forms.Button();
            this.controllersGroupBox = new System.Windows.Forms.GroupBox();
            this.controllersAddPCButton = new System.Windows.Forms.Button();
            this.controllersRemoveAllButton = new System.Windows.Forms.Button();
            this.controllersListBox = new System.Windows.Forms.ListBox();
            this.button1 = new System.Windows.Forms.Button();
            this.controllersRemoveButton = new System.Windows.Forms.Button();
            this.controllerDetailsGroupBox = new System.Windows.Forms.GroupBox();
            this.controllerDataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.permissionsTabPage = new System.Windows.Forms.TabPage();
            this.permissionsGroupBox = new System.Windows.Forms.GroupBox();
            this.roleFilterCheckBox = new System.Windows.Forms.CheckBox();
            this.permissionsFilterCheckBox = new System.Windows.Forms.CheckBox();
            this.permissionGroupsListBox = new System.Windows.Forms.ListBox();
            this.permissionsListBox = new System.Windows.Forms.ListBox();
            this.permissionsRemoveButton = new System.Windows.Forms.Button();
            this.permissionsAddAllButton = new System.Windows.Forms.Button();
            this.permissionsRemoveAllButton = new System.Windows.Forms.Button();
            this.permissionDetailsGroupBox = new System.Windows.Forms.GroupBox();
            this.permissionDataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rolesGroupBox = new System.Windows.Forms.GroupBox();
            this.rolesRemoveAllButton = new System.Windows.Forms.Button();
            this.rolesListBox = new System.Windows.Forms.ListBox();
            this.rolesRemoveButton = new System.Windows.Forms.Button();
            this.roleDetailsGroupBox = new System.Windows.Forms.GroupBox();
            this.roleDataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rolesAddAllButton = new System.Windows.Forms.Button();
            this.usersTabPage = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.projectDetailsGroupBox = new System.Windows.Forms.GroupBox();
            this.projectDataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.projectsRemoveButton = new System.Windows.Forms.Button();
            this.projectsListBox = new System.Windows.Forms.ListBox();
            this.projectsAddButton = new System.Windows.Forms.Button();
            this.usersGroupBox = new System.Windows.Forms.GroupBox();
            this.userDetailsGroupBox = new System.Windows.Forms.GroupBox();
            this.userDataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.usersRemoveButton = new System.Windows.Forms.Button();
            this.usersListBox = new System.Windows.Forms.ListBox();
            this.usersAddButton = new System.Windows.Forms.Button();
            this.logonGroupBox = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.portTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.logonUrlTextBox = new System.Windows.Forms.TextBox();
            this.logonPasswordTextBox = new System.Windows.Forms.TextBox();
            this.logonButton = new System.Windows.Forms.Button();
            this.logonUserLabel = new System.Windows.Forms.Label();
            this.logonPasswordLabel = new System.Windows.Forms.Label();
            this.logonUserTextBox = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.allToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.instrumentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.authorizationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.usersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rolesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.privilegesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.applicationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.instrumentControllersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.effectivePermissionsTabPage = new System.Windows.Forms.TabPage();
            this.effectivePermissionsDataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.roleAssignmentsTabPage = new System.Windows.Forms.TabPage();
            this.roleAssignmentsDataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.attributesTabPage = new System.Windows.Forms.TabPage();
            this.attributesDataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.attachmentsTabPage = new System.Windows.Forms.TabPage();
            this.attachmentsDataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userSettingsTabPage = new System.Windows.Forms.TabPage();
            this.userSettingsDataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.logonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.logonDetailsPanel = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tabControl.SuspendLayout();
            this.driversTabPage.SuspendLayout();
            this.driversGroupBox.SuspendLayout();
            this.driverDetailsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.driverDataGridView)).BeginInit();
            this.applicationsGroupBox.SuspendLayout();
            this.applicationDetailsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.applicationDataGridView)).BeginInit();
            this.instrumentsTabPage.SuspendLayout();
            this.instrumentsGroupBox.SuspendLayout();
            this.instrumentDetailsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.instrumentDataGridView)).BeginInit();
            this.controllersGroupBox.SuspendLayout();
            this.controllerDetailsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.controllerDataGridView)).BeginInit();
            this.permissionsTabPage.SuspendLayout();
            this.permissionsGroupBox.SuspendLayout();
            this.permissionDetailsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.permissionDataGridView)).BeginInit();
            this.rolesGroupBox.SuspendLayout();
            this.roleDetailsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.roleDataGridView)).BeginInit();
            this.usersTabPage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.projectDetailsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.projectDataGridView)).BeginInit();
            this.usersGroupBox.SuspendLayout();
            this.userDetailsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.userDataGridView)).BeginInit();
            this.logonGroupBox.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.effectivePermissionsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.effectivePermissionsDataGridView)).BeginInit();
            this.roleAssignmentsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.roleAssignmentsDataGridView)).BeginInit();
            this.attributesTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.attributesDataGridView)).BeginInit();
            this.attachmentsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.attachmentsDataGridView)).BeginInit();
            this.userSettingsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.userSettingsDataGridView)).BeginInit();
            this.logonTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.logonDetailsPanel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.driversTabPage);
            this.tabControl.Controls.Add(this.instrumentsTabPage);
            this.tabControl.Controls.Add(this.permissionsTabPage);
            this.tabControl.Controls.Add(this.usersTabPage);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // driversTabPage
            // 
            this.driversTabPage.Controls.Add(this.driversGroupBox);
            this.driversTabPage.Controls.Add(this.applicationsGroupBox);
            this.driversTabPage.Controls.Add(this.button4);
            this.driversTabPage.Controls.Add(this.button16);
            resources.ApplyResources(this.driversTabPage, "driversTabPage");
            this.driversTabPage.Name = "driversTabPage";
            this.driversTabPage.UseVisualStyleBackColor = true;
            // 
            // driversGroupBox
            // 
            this.driversGroupBox.Controls.Add(this.instrumentTypesFilterCheckBox);
            this.driversGroupBox.Controls.Add(this.driversRemoveAllButton);
            this.driversGroupBox.Controls.Add(this.driversListBox);
            this.driversGroupBox.Controls.Add(this.driversRemoveButton);
            this.driversGroupBox.Controls.Add(this.driversAddAllButton);
            this.driversGroupBox.Controls.Add(this.driverDetailsGroupBox);
            resources.ApplyResources(this.driversGroupBox, "driversGroupBox");
            this.driversGroupBox.Name = "driversGroupBox";
            this.driversGroupBox.TabStop = false;
            // 
            // instrumentTypesFilterCheckBox
            // 
            resources.ApplyResources(this.instrumentTypesFilterCheckBox, "instrumentTypesFilterCheckBox");
            this.instrumentTypesFilterCheckBox.Checked = true;
            this.instrumentTypesFilterCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.instrumentTypesFilterCheckBox.Name = "instrumentTypesFilterCheckBox";
            this.instrumentTypesFilterCheckBox.UseVisualStyleBackColor = true;
            this.instrumentTypesFilterCheckBox.CheckedChanged += new System.EventHandler(this.driversFilterCheckBox_CheckedChanged);
            // 
            // driversRemoveAllButton
            // 
            resources.ApplyResources(this.driversRemoveAllButton, "driversRemoveAllButton");
            this.driversRemoveAllButton.Name = "driversRemoveAllButton";
            this.driversRemoveAllButton.UseVisualStyleBackColor = true;
            this.driversRemoveAllButton.Click += new System.EventHandler(this.driversRemoveAllButton_Click);
            // 
            // driversListBox
            // 
            this.driversListBox.FormattingEnabled = true;
            resources.ApplyResources(this.driversListBox, "driversListBox");
            this.driversListBox.Name = "driversListBox";
            this.driversListBox.Sorted = true;
            this.driversListBox.SelectedIndexChanged += new System.EventHandler(this.driversListBox_SelectedIndexChanged);
            // 
            // driversRemoveButton
            // 
            resources.ApplyResources(this.driversRemoveButton, "driversRemoveButton");
            this.driversRemoveButton.Name = "driversRemoveButton";
            this.driversRemoveButton.UseVisualStyleBackColor = true;
            this.driversRemoveButton.Click += new System.EventHandler(this.driversRemoveButton_Click);
            // 
            // driversAddAllButton
            // 
            resources.ApplyResources(this.driversAddAllButton, "driversAddAllButton");
            this.driversAddAllButton.Name = "driversAddAllButton";
            this.driversAddAllButton.UseVisualStyleBackColor = true;
            this.driversAddAllButton.Click += new System.EventHandler(this.driversAddAllButton_Click);
            // 
            // driverDetailsGroupBox
            // 
            this.driverDetailsGroupBox.Controls.Add(this.driverDataGridView);
            resources.ApplyResources(this.driverDetailsGroupBox, "driverDetailsGroupBox");
            this.driverDetailsGroupBox.Name = "driverDetailsGroupBox";
            this.driverDetailsGroupBox.TabStop = false;
            // 
            // driverDataGridView
            // 
            this.driverDataGridView.AllowUserToAddRows = false;
            this.driverDataGridView.AllowUserToDeleteRows = false;
            this.driverDataGridView.AllowUserToResizeColumns = false;
            this.driverDataGridView.AllowUserToResizeRows = false;
            this.driverDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
            this.driverDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.driverDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.driverDataGridView.ColumnHeadersVisible = false;
            this.driverDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            resources.ApplyResources(this.driverDataGridView, "driverDataGridView");
            this.driverDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.driverDataGridView.MultiSelect = false;
            this.driverDataGridView.Name = "driverDataGridView";
            this.driverDataGridView.ReadOnly = true;
            this.driverDataGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.driverDataGridView.RowHeadersVisible = false;
            this.driverDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.driverDataGridView.RowTemplate.Height = 20;
            this.driverDataGridView.RowTemplate.ReadOnly = true;
            this.driverDataGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.driverDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.driverDataGridView.ShowEditingIcon = false;
            this.driverDataGridView.SelectionChanged += new System.EventHandler(this.DataGridView_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // applicationsGroupBox
            // 
            this.applicationsGroupBox.Controls.Add(this.applicationsListBox);
            this.applicationsGroupBox.Controls.Add(this.applicationsAddButton);
            this.applicationsGroupBox.Controls.Add(this.applicationDetailsGroupBox);
            this.applicationsGroupBox.Controls.Add(this.applicationsRemoveButton);
            resources.ApplyResources(this.applicationsGroupBox, "applicationsGroupBox");
            this.applicationsGroupBox.Name = "applicationsGroupBox";
            this.applicationsGroupBox.TabStop = false;
            // 
            // applicationsListBox
            // 
            this.applicationsListBox.FormattingEnabled = true;
            resources.ApplyResources(this.applicationsListBox, "applicationsListBox");
            this.applicationsListBox.Name = "applicationsListBox";
            this.applicationsListBox.Sorted = true;
            this.applicationsListBox.SelectedIndexChanged += new System.EventHandler(this.applicationsListBox_SelectedIndexChanged);
            // 
            // applicationsAddButton
            // 
            resources.ApplyResources(this.applicationsAddButton, "applicationsAddButton");
            this.applicationsAddButton.Name = "applicationsAddButton";
            this.applicationsAddButton.UseVisualStyleBackColor = true;
            // 
            // applicationDetailsGroupBox
            // 
            this.applicationDetailsGroupBox.Controls.Add(this.applicationDataGridView);
            resources.ApplyResources(this.applicationDetailsGroupBox, "applicationDetailsGroupBox");
            this.applicationDetailsGroupBox.Name = "applicationDetailsGroupBox";
            this.applicationDetailsGroupBox.TabStop = false;
            // 
            // applicationDataGridView
            // 
            this.applicationDataGridView.AllowUserToAddRows = false;
            this.applicationDataGridView.AllowUserToDeleteRows = false;
            this.applicationDataGridView.AllowUserToResizeColumns = false;
            this.applicationDataGridView.AllowUserToResizeRows = false;
            this.applicationDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
            this.applicationDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.applicationDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.applicationDataGridView.ColumnHeadersVisible = false;
            this.applicationDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NameColumn1,
            this.ValueColumn1});
            resources.ApplyResources(this.applicationDataGridView, "applicationDataGridView");
            this.applicationDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.applicationDataGridView.MultiSelect = false;
            this.applicationDataGridView.Name = "applicationDataGridView";
            this.applicationDataGridView.ReadOnly = true;
            this.applicationDataGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.applicationDataGridView.RowHeadersVisible = false;
            this.applicationDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.applicationDataGridView.RowTemplate.Height = 20;
            this.applicationDataGridView.RowTemplate.ReadOnly = true;
            this.applicationDataGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.applicationDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.applicationDataGridView.ShowEditingIcon = false;
            this.applicationDataGridView.SelectionChanged += new System.EventHandler(this.DataGridView_SelectionChanged);
            // 
            // NameColumn1
            // 
            resources.ApplyResources(this.NameColumn1, "NameColumn1");
            this.NameColumn1.Name = "NameColumn1";
            this.NameColumn1.ReadOnly = true;
            // 
            // ValueColumn1
            // 
            resources.ApplyResources(this.ValueColumn1, "ValueColumn1");
            this.ValueColumn1.Name = "ValueColumn1";
            this.ValueColumn1.ReadOnly = true;
            // 
            // applicationsRemoveButton
            // 
            resources.ApplyResources(this.applicationsRemoveButton, "applicationsRemoveButton");
            this.applicationsRemoveButton.Name = "applicationsRemoveButton";
            this.applicationsRemoveButton.UseVisualStyleBackColor = true;
            this.applicationsRemoveButton.Click += new System.EventHandler(this.applicationRemoveButton_Click);
            // 
            // button4
            // 
            resources.ApplyResources(this.button4, "button4");
            this.button4.Name = "button4";
            this.button4.UseVisualStyleBackColor = true;
            // 
            // button16
            // 
            resources.ApplyResources(this.button16, "button16");
            this.button16.Name = "button16";
            this.button16.UseVisualStyleBackColor = true;
            // 
            // instrumentsTabPage
            // 
            this.instrumentsTabPage.Controls.Add(this.instrumentsGroupBox);
            this.instrumentsTabPage.Controls.Add(this.controllersGroupBox);
            this.instrumentsTabPage.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.instrumentsTabPage, "instrumentsTabPage");
            this.instrumentsTabPage.Name = "instrumentsTabPage";
            this.instrumentsTabPage.UseVisualStyleBackColor = true;
            // 
            // instrumentsGroupBox
            // 
            this.instrumentsGroupBox.Controls.Add(this.instrumentsFilterCheckBox);
            this.instrumentsGroupBox.Controls.Add(this.instrumentsListBox);
            this.instrumentsGroupBox.Controls.Add(this.instrumentsRemoveButton);
            this.instrumentsGroupBox.Controls.Add(this.instrumentDetailsGroupBox);
            this.instrumentsGroupBox.Controls.Add(this.instrumentsAddButton);
            resources.ApplyResources(this.instrumentsGroupBox, "instrumentsGroupBox");
            this.instrumentsGroupBox.Name = "instrumentsGroupBox";
            this.instrumentsGroupBox.TabStop = false;
            // 
            // instrumentsFilterCheckBox
            // 
            resources.ApplyResources(this.instrumentsFilterCheckBox, "instrumentsFilterCheckBox");
            this.instrumentsFilterCheckBox.Checked = true;
            this.instrumentsFilterCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.instrumentsFilterCheckBox.Name = "instrumentsFilterCheckBox";
            this.instrumentsFilterCheckBox.UseVisualStyleBackColor = true;
            this.instrumentsFilterCheckBox.CheckedChanged += new System.EventHandler(this.instrumentsFilterCheckBox_CheckedChanged);
            // 
            // instrumentsListBox
            // 
            this.instrumentsListBox.FormattingEnabled = true;
            resources.ApplyResources(this.instrumentsListBox, "instrumentsListBox");
            this.instrumentsListBox.Name = "instrumentsListBox";
            this.instrumentsListBox.Sorted = true;
            this.instrumentsListBox.SelectedIndexChanged += new System.EventHandler(this.instrumentsListBox_SelectedIndexChanged);
            // 
            // instrumentsRemoveButton
            // 
            resources.ApplyResources(this.instrumentsRemoveButton, "instrumentsRemoveButton");
            this.instrumentsRemoveButton.Name = "instrumentsRemoveButton";
            this.instrumentsRemoveButton.UseVisualStyleBackColor = true;
            this.instrumentsRemoveButton.Click += new System.EventHandler(this.instrumentsRemoveButton_Click);
            // 
            // instrumentDetailsGroupBox
            // 
            this.instrumentDetailsGroupBox.Controls.Add(this.instrumentDataGridView);
            resources.ApplyResources(this.instrumentDetailsGroupBox, "instrumentDetailsGroupBox");
            this.instrumentDetailsGroupBox.Name = "instrumentDetailsGroupBox";
            this.instrumentDetailsGroupBox.TabStop = false;
            // 
            // instrumentDataGridView
            // 
            this.instrumentDataGridView.AllowUserToAddRows = false;
            this.instrumentDataGridView.AllowUserToDeleteRows = false;
            this.instrumentDataGridView.AllowUserToResizeColumns = false;
            this.instrumentDataGridView.AllowUserToResizeRows = false;
            this.instrumentDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
            this.instrumentDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.instrumentDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.instrumentDataGridView.ColumnHeadersVisible = false;
            this.instrumentDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6});
            resources.ApplyResources(this.instrumentDataGridView, "instrumentDataGridView");
            this.instrumentDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.instrumentDataGridView.MultiSelect = false;
            this.instrumentDataGridView.Name = "instrumentDataGridView";
            this.instrumentDataGridView.ReadOnly = true;
            this.instrumentDataGridView.RowHeadersVisible = false;
            this.instrumentDataGridView.RowTemplate.Height = 20;
            this.instrumentDataGridView.RowTemplate.ReadOnly = true;
            this.instrumentDataGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.instrumentDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.instrumentDataGridView.ShowEditingIcon = false;
            this.instrumentDataGridView.SelectionChanged += new System.EventHandler(this.DataGridView_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn5
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn6
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn6, "dataGridViewTextBoxColumn6");
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // instrumentsAddButton
            // 
            resources.ApplyResources(this.instrumentsAddButton, "instrumentsAddButton");
            this.instrumentsAddButton.Name = "instrumentsAddButton";
            this.instrumentsAddButton.UseVisualStyleBackColor = true;
            // 
            // controllersGroupBox
            // 
            this.controllersGroupBox.Controls.Add(this.controllersAddPCButton);
            this.controllersGroupBox.Controls.Add(this.controllersRemoveAllButton);
            this.controllersGroupBox.Controls.Add(this.controllersListBox);
            this.controllersGroupBox.Controls.Add(this.button1);
            this.controllersGroupBox.Controls.Add(this.controllersRemoveButton);
            this.controllersGroupBox.Controls.Add(this.controllerDetailsGroupBox);
            resources.ApplyResources(this.controllersGroupBox, "controllersGroupBox");
            this.controllersGroupBox.Name = "controllersGroupBox";
            this.controllersGroupBox.TabStop = false;
            // 
            // controllersAddPCButton
            // 
            resources.ApplyResources(this.controllersAddPCButton, "controllersAddPCButton");
            this.controllersAddPCButton.Name = "controllersAddPCButton";
            this.controllersAddPCButton.UseVisualStyleBackColor = true;
            this.controllersAddPCButton.Click += new System.EventHandler(this.controllersAddPCButton_Click);
            // 
            // controllersRemoveAllButton
            // 
            resources.ApplyResources(this.controllersRemoveAllButton, "controllersRemoveAllButton");
            this.controllersRemoveAllButton.Name = "controllersRemoveAllButton";
            this.controllersRemoveAllButton.UseVisualStyleBackColor = true;
            this.controllersRemoveAllButton.Click += new System.EventHandler(this.controllersRemoveAllButton_Click);
            // 
            // controllersListBox
            // 
            this.controllersListBox.FormattingEnabled = true;
            resources.ApplyResources(this.controllersListBox, "controllersListBox");
            this.controllersListBox.Name = "controllersListBox";
            this.controllersListBox.Sorted = true;
            this.controllersListBox.SelectedIndexChanged += new System.EventHandler(this.controllersListBox_SelectedIndexChanged);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // controllersRemoveButton
            // 
            resources.ApplyResources(this.controllersRemoveButton, "controllersRemoveButton");
            this.controllersRemoveButton.Name = "controllersRemoveButton";
            this.controllersRemoveButton.UseVisualStyleBackColor = true;
            this.controllersRemoveButton.Click += new System.EventHandler(this.controllersRemoveButton_Click);
            // 
            // controllerDetailsGroupBox
            // 
            this.controllerDetailsGroupBox.Controls.Add(this.controllerDataGridView);
            resources.ApplyResources(this.controllerDetailsGroupBox, "controllerDetailsGroupBox");
            this.controllerDetailsGroupBox.Name = "controllerDetailsGroupBox";
            this.controllerDetailsGroupBox.TabStop = false;
            // 
            // controllerDataGridView
            // 
            this.controllerDataGridView.AllowUserToAddRows = false;
            this.controllerDataGridView.AllowUserToDeleteRows = false;
            this.controllerDataGridView.AllowUserToResizeColumns = false;
            this.controllerDataGridView.AllowUserToResizeRows = false;
            this.controllerDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
            this.controllerDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.controllerDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.controllerDataGridView.ColumnHeadersVisible = false;
            this.controllerDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
            resources.ApplyResources(this.controllerDataGridView, "controllerDataGridView");
            this.controllerDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.controllerDataGridView.MultiSelect = false;
            this.controllerDataGridView.Name = "controllerDataGridView";
            this.controllerDataGridView.ReadOnly = true;
            this.controllerDataGridView.RowHeadersVisible = false;
            this.controllerDataGridView.RowTemplate.Height = 20;
            this.controllerDataGridView.RowTemplate.ReadOnly = true;
            this.controllerDataGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.controllerDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.controllerDataGridView.ShowEditingIcon = false;
            this.controllerDataGridView.SelectionChanged += new System.EventHandler(this.DataGridView_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn3
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // permissionsTabPage
            // 
            this.permissionsTabPage.Controls.Add(this.permissionsGroupBox);
            this.permissionsTabPage.Controls.Add(this.rolesGroupBox);
            resources.ApplyResources(this.permissionsTabPage, "permissionsTabPage");
            this.permissionsTabPage.Name = "permissionsTabPage";
            this.permissionsTabPage.UseVisualStyleBackColor = true;
            // 
            // permissionsGroupBox
            // 
            this.permissionsGroupBox.Controls.Add(this.roleFilterCheckBox);
            this.permissionsGroupBox.Controls.Add(this.permissionsFilterCheckBox);
            this.permissionsGroupBox.Controls.Add(this.permissionGroupsListBox);
            this.permissionsGroupBox.Controls.Add(this.permissionsListBox);
            this.permissionsGroupBox.Controls.Add(this.permissionsRemoveButton);
            this.permissionsGroupBox.Controls.Add(this.permissionsAddAllButton);
            this.permissionsGroupBox.Controls.Add(this.permissionsRemoveAllButton);
            this.permissionsGroupBox.Controls.Add(this.permissionDetailsGroupBox);
            resources.ApplyResources(this.permissionsGroupBox, "permissionsGroupBox");
            this.permissionsGroupBox.Name = "permissionsGroupBox";
            this.permissionsGroupBox.TabStop = false;
            // 
            // roleFilterCheckBox
            // 
            resources.ApplyResources(this.roleFilterCheckBox, "roleFilterCheckBox");
            this.roleFilterCheckBox.Name = "roleFilterCheckBox";
            this.roleFilterCheckBox.UseVisualStyleBackColor = true;
            this.roleFilterCheckBox.CheckedChanged += new System.EventHandler(this.roleFilterCheckBox_CheckedChanged);
            // 
            // permissionsFilterCheckBox
            // 
            resources.ApplyResources(this.permissionsFilterCheckBox, "permissionsFilterCheckBox");
            this.permissionsFilterCheckBox.Checked = true;
            this.permissionsFilterCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.permissionsFilterCheckBox.Name = "permissionsFilterCheckBox";
            this.permissionsFilterCheckBox.UseVisualStyleBackColor = true;
            this.permissionsFilterCheckBox.CheckedChanged += new System.EventHandler(this.permissionsFilterCheckBox_CheckedChanged);
            // 
            // permissionGroupsListBox
            // 
            this.permissionGroupsListBox.FormattingEnabled = true;
            resources.ApplyResources(this.permissionGroupsListBox, "permissionGroupsListBox");
            this.permissionGroupsListBox.Name = "permissionGroupsListBox";
            this.permissionGroupsListBox.Sorted = true;
            this.permissionGroupsListBox.SelectedIndexChanged += new System.EventHandler(this.permissionGroupsListBox_SelectedIndexChanged);
            // 
            // permissionsListBox
            // 
            this.permissionsListBox.FormattingEnabled = true;
            resources.ApplyResources(this.permissionsListBox, "permissionsListBox");
            this.permissionsListBox.Name = "permissionsListBox";
            this.permissionsListBox.Sorted = true;
            this.permissionsListBox.SelectedIndexChanged += new System.EventHandler(this.permissionsListBox_SelectedIndexChanged);
            // 
            // permissionsRemoveButton
            // 
            resources.ApplyResources(this.permissionsRemoveButton, "permissionsRemoveButton");
            this.permissionsRemoveButton.Name = "permissionsRemoveButton";
            this.permissionsRemoveButton.UseVisualStyleBackColor = true;
            this.permissionsRemoveButton.Click += new System.EventHandler(this.permissionsRemoveButton_Click);
            // 
            // permissionsAddAllButton
            // 
            resources.ApplyResources(this.permissionsAddAllButton, "permissionsAddAllButton");
            this.permissionsAddAllButton.Name = "permissionsAddAllButton";
            this.permissionsAddAllButton.UseVisualStyleBackColor = true;
            this.permissionsAddAllButton.Click += new System.EventHandler(this.permissionsAddAllButton_Click);
            // 
            // permissionsRemoveAllButton
            // 
            resources.ApplyResources(this.permissionsRemoveAllButton, "permissionsRemoveAllButton");
            this.permissionsRemoveAllButton.Name = "permissionsRemoveAllButton";
            this.permissionsRemoveAllButton.UseVisualStyleBackColor = true;
            this.permissionsRemoveAllButton.Click += new System.EventHandler(this.permissionsRemoveAllButton_Click);
            // 
            // permissionDetailsGroupBox
            // 
            this.permissionDetailsGroupBox.Controls.Add(this.permissionDataGridView);
            resources.ApplyResources(this.permissionDetailsGroupBox, "permissionDetailsGroupBox");
            this.permissionDetailsGroupBox.Name = "permissionDetailsGroupBox";
            this.permissionDetailsGroupBox.TabStop = false;
            // 
            // permissionDataGridView
            // 
            this.permissionDataGridView.AllowUserToAddRows = false;
            this.permissionDataGridView.AllowUserToDeleteRows = false;
            this.permissionDataGridView.AllowUserToResizeColumns = false;
            this.permissionDataGridView.AllowUserToResizeRows = false;
            this.permissionDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
            this.permissionDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.permissionDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.permissionDataGridView.ColumnHeadersVisible = false;
            this.permissionDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10});
            resources.ApplyResources(this.permissionDataGridView, "permissionDataGridView");
            this.permissionDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.permissionDataGridView.MultiSelect = false;
            this.permissionDataGridView.Name = "permissionDataGridView";
            this.permissionDataGridView.ReadOnly = true;
            this.permissionDataGridView.RowHeadersVisible = false;
            this.permissionDataGridView.RowTemplate.Height = 20;
            this.permissionDataGridView.RowTemplate.ReadOnly = true;
            this.permissionDataGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.permissionDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.permissionDataGridView.ShowEditingIcon = false;
            this.permissionDataGridView.SelectionChanged += new System.EventHandler(this.DataGridView_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn9
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn9, "dataGridViewTextBoxColumn9");
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn10
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn10, "dataGridViewTextBoxColumn10");
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            // 
            // rolesGroupBox
            // 
            this.rolesGroupBox.Controls.Add(this.rolesRemoveAllButton);
            this.rolesGroupBox.Controls.Add(this.rolesListBox);
            this.rolesGroupBox.Controls.Add(this.rolesRemoveButton);
            this.rolesGroupBox.Controls.Add(this.roleDetailsGroupBox);
            this.rolesGroupBox.Controls.Add(this.rolesAddAllButton);
            resources.ApplyResources(this.rolesGroupBox, "rolesGroupBox");
            this.rolesGroupBox.Name = "rolesGroupBox";
            this.rolesGroupBox.TabStop = false;
            // 
            // rolesRemoveAllButton
            // 
            resources.ApplyResources(this.rolesRemoveAllButton, "rolesRemoveAllButton");
            this.rolesRemoveAllButton.Name = "rolesRemoveAllButton";
            this.rolesRemoveAllButton.UseVisualStyleBackColor = true;
            this.rolesRemoveAllButton.Click += new System.EventHandler(this.rolesRemoveAllButton_Click);
            // 
            // rolesListBox
            // 
            this.rolesListBox.FormattingEnabled = true;
            resources.ApplyResources(this.rolesListBox, "rolesListBox");
            this.rolesListBox.Name = "rolesListBox";
            this.rolesListBox.Sorted = true;
            this.rolesListBox.SelectedIndexChanged += new System.EventHandler(this.rolesListBox_SelectedIndexChanged);
            // 
            // rolesRemoveButton
            // 
            resources.ApplyResources(this.rolesRemoveButton, "rolesRemoveButton");
            this.rolesRemoveButton.Name = "rolesRemoveButton";
            this.rolesRemoveButton.UseVisualStyleBackColor = true;
            this.rolesRemoveButton.Click += new System.EventHandler(this.rolesRemoveButton_Click);
            // 
            // roleDetailsGroupBox
            // 
            this.roleDetailsGroupBox.Controls.Add(this.roleDataGridView);
            resources.ApplyResources(this.roleDetailsGroupBox, "roleDetailsGroupBox");
            this.roleDetailsGroupBox.Name = "roleDetailsGroupBox";
            this.roleDetailsGroupBox.TabStop = false;
            // 
            // roleDataGridView
            // 
            this.roleDataGridView.AllowUserToAddRows = false;
            this.roleDataGridView.AllowUserToDeleteRows = false;
            this.roleDataGridView.AllowUserToResizeColumns = false;
            this.roleDataGridView.AllowUserToResizeRows = false;
            this.roleDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
            this.roleDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.roleDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.roleDataGridView.ColumnHeadersVisible = false;
            this.roleDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8});
            resources.ApplyResources(this.roleDataGridView, "roleDataGridView");
            this.roleDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.roleDataGridView.MultiSelect = false;
            this.roleDataGridView.Name = "roleDataGridView";
            this.roleDataGridView.ReadOnly = true;
            this.roleDataGridView.RowHeadersVisible = false;
            this.roleDataGridView.RowTemplate.Height = 20;
            this.roleDataGridView.RowTemplate.ReadOnly = true;
            this.roleDataGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.roleDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.roleDataGridView.ShowEditingIcon = false;
            this.roleDataGridView.SelectionChanged += new System.EventHandler(this.DataGridView_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn7
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn7, "dataGridViewTextBoxColumn7");
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn8
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn8, "dataGridViewTextBoxColumn8");
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // rolesAddAllButton
            // 
            resources.ApplyResources(this.rolesAddAllButton, "rolesAddAllButton");
            this.rolesAddAllButton.Name = "rolesAddAllButton";
            this.rolesAddAllButton.UseVisualStyleBackColor = true;
            this.rolesAddAllButton.Click += new System.EventHandler(this.rolesAddAllButton_Click);
            // 
            // usersTabPage
            // 
            this.usersTabPage.Controls.Add(this.groupBox1);
            this.usersTabPage.Controls.Add(this.usersGroupBox);
            resources.ApplyResources(this.usersTabPage, "usersTabPage");
            this.usersTabPage.Name = "usersTabPage";
            this.usersTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.projectDetailsGroupBox);
            this.groupBox1.Controls.Add(this.projectsRemoveButton);
            this.groupBox1.Controls.Add(this.projectsListBox);
            this.groupBox1.Controls.Add(this.projectsAddButton);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // projectDetailsGroupBox
            // 
            this.projectDetailsGroupBox.Controls.Add(this.projectDataGridView);
            resources.ApplyResources(this.projectDetailsGroupBox, "projectDetailsGroupBox");
            this.projectDetailsGroupBox.Name = "projectDetailsGroupBox";
            this.projectDetailsGroupBox.TabStop = false;
            // 
            // projectDataGridView
            // 
            this.projectDataGridView.AllowUserToAddRows = false;
            this.projectDataGridView.AllowUserToDeleteRows = false;
            this.projectDataGridView.AllowUserToResizeColumns = false;
            this.projectDataGridView.AllowUserToResizeRows = false;
            this.projectDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
            this.projectDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.projectDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.projectDataGridView.ColumnHeadersVisible = false;
            this.projectDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn13,
            this.dataGridViewTextBoxColumn14});
            resources.ApplyResources(this.projectDataGridView, "projectDataGridView");
            this.projectDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.projectDataGridView.MultiSelect = false;
            this.projectDataGridView.Name = "projectDataGridView";
            this.projectDataGridView.ReadOnly = true;
            this.projectDataGridView.RowHeadersVisible = false;
            this.projectDataGridView.RowTemplate.Height = 20;
            this.projectDataGridView.RowTemplate.ReadOnly = true;
            this.projectDataGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.projectDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.projectDataGridView.ShowEditingIcon = false;
            this.projectDataGridView.SelectionChanged += new System.EventHandler(this.DataGridView_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn13
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn13, "dataGridViewTextBoxColumn13");
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn14
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn14, "dataGridViewTextBoxColumn14");
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            // 
            // projectsRemoveButton
            // 
            resources.ApplyResources(this.projectsRemoveButton, "projectsRemoveButton");
            this.projectsRemoveButton.Name = "projectsRemoveButton";
            this.projectsRemoveButton.UseVisualStyleBackColor = true;
            this.projectsRemoveButton.Click += new System.EventHandler(this.projectsRemoveButton_Click);
            // 
            // projectsListBox
            // 
            this.projectsListBox.FormattingEnabled = true;
            resources.ApplyResources(this.projectsListBox, "projectsListBox");
            this.projectsListBox.Name = "projectsListBox";
            this.projectsListBox.Sorted = true;
            this.projectsListBox.SelectedIndexChanged += new System.EventHandler(this.projectsListBox_SelectedIndexChanged);
            // 
            // projectsAddButton
            // 
            resources.ApplyResources(this.projectsAddButton, "projectsAddButton");
            this.projectsAddButton.Name = "projectsAddButton";
            this.projectsAddButton.UseVisualStyleBackColor = true;
            // 
            // usersGroupBox
            // 
            this.usersGroupBox.Controls.Add(this.userDetailsGroupBox);
            this.usersGroupBox.Controls.Add(this.usersRemoveButton);
            this.usersGroupBox.Controls.Add(this.usersListBox);
            this.usersGroupBox.Controls.Add(this.usersAddButton);
            resources.ApplyResources(this.usersGroupBox, "usersGroupBox");
            this.usersGroupBox.Name = "usersGroupBox";
            this.usersGroupBox.TabStop = false;
            // 
            // userDetailsGroupBox
            // 
            this.userDetailsGroupBox.Controls.Add(this.userDataGridView);
            resources.ApplyResources(this.userDetailsGroupBox, "userDetailsGroupBox");
            this.userDetailsGroupBox.Name = "userDetailsGroupBox";
            this.userDetailsGroupBox.TabStop = false;
            // 
            // userDataGridView
            // 
            this.userDataGridView.AllowUserToAddRows = false;
            this.userDataGridView.AllowUserToDeleteRows = false;
            this.userDataGridView.AllowUserToResizeColumns = false;
            this.userDataGridView.AllowUserToResizeRows = false;
            this.userDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
            this.userDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.userDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.userDataGridView.ColumnHeadersVisible = false;
            this.userDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12});
            resources.ApplyResources(this.userDataGridView, "userDataGridView");
            this.userDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.userDataGridView.MultiSelect = false;
            this.userDataGridView.Name = "userDataGridView";
            this.userDataGridView.ReadOnly = true;
            this.userDataGridView.RowHeadersVisible = false;
            this.userDataGridView.RowTemplate.Height = 20;
            this.userDataGridView.RowTemplate.ReadOnly = true;
            this.userDataGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.userDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.userDataGridView.ShowEditingIcon = false;
            this.userDataGridView.SelectionChanged += new System.EventHandler(this.DataGridView_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn11
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn11, "dataGridViewTextBoxColumn11");
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn12
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn12, "dataGridViewTextBoxColumn12");
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            // 
            // usersRemoveButton
            // 
            resources.ApplyResources(this.usersRemoveButton, "usersRemoveButton");
            this.usersRemoveButton.Name = "usersRemoveButton";
            this.usersRemoveButton.UseVisualStyleBackColor = true;
            this.usersRemoveButton.Click += new System.EventHandler(this.usersRemoveButton_Click);
            // 
            // usersListBox
            // 
            this.usersListBox.FormattingEnabled = true;
            resources.ApplyResources(this.usersListBox, "usersListBox");
            this.usersListBox.Name = "usersListBox";
            this.usersListBox.Sorted = true;
            this.usersListBox.SelectedIndexChanged += new System.EventHandler(this.usersListBox_SelectedIndexChanged);
            // 
            // usersAddButton
            // 
            resources.ApplyResources(this.usersAddButton, "usersAddButton");
            this.usersAddButton.Name = "usersAddButton";
            this.usersAddButton.UseVisualStyleBackColor = true;
            // 
            // logonGroupBox
            // 
            resources.ApplyResources(this.logonGroupBox, "logonGroupBox");
            this.logonGroupBox.Controls.Add(this.label3);
            this.logonGroupBox.Controls.Add(this.portTextBox);
            this.logonGroupBox.Controls.Add(this.label2);
            this.logonGroupBox.Controls.Add(this.label1);
            this.logonGroupBox.Controls.Add(this.textBox1);
            this.logonGroupBox.Controls.Add(this.logonUrlTextBox);
            this.logonGroupBox.Name = "logonGroupBox";
            this.logonGroupBox.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // portTextBox
            // 
            resources.ApplyResources(this.portTextBox, "portTextBox");
            this.portTextBox.Name = "portTextBox";
            this.portTextBox.TextChanged += new System.EventHandler(this.portTextBox_TextChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // logonUrlTextBox
            // 
            resources.ApplyResources(this.logonUrlTextBox, "logonUrlTextBox");
            this.logonUrlTextBox.Name = "logonUrlTextBox";
            this.logonUrlTextBox.ReadOnly = true;
            // 
            // logonPasswordTextBox
            // 
            resources.ApplyResources(this.logonPasswordTextBox, "logonPasswordTextBox");
            this.logonPasswordTextBox.Name = "logonPasswordTextBox";
            // 
            // logonButton
            // 
            resources.ApplyResources(this.logonButton, "logonButton");
            this.logonButton.Name = "logonButton";
            this.logonButton.UseVisualStyleBackColor = true;
            this.logonButton.Click += new System.EventHandler(this.logonButton_Click);
            // 
            // logonUserLabel
            // 
            resources.ApplyResources(this.logonUserLabel, "logonUserLabel");
            this.logonUserLabel.Name = "logonUserLabel";
            // 
            // logonPasswordLabel
            // 
            resources.ApplyResources(this.logonPasswordLabel, "logonPasswordLabel");
            this.logonPasswordLabel.Name = "logonPasswordLabel";
            // 
            // logonUserTextBox
            // 
            resources.ApplyResources(this.logonUserTextBox, "logonUserTextBox");
            this.logonUserTextBox.Name = "logonUserTextBox";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            // 
            // treeView1
            // 
            resources.ApplyResources(this.treeView1, "treeView1");
            this.treeView1.Name = "treeView1";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.toolStrip1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.treeView1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripDropDownButton1});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allToolStripMenuItem,
            this.toolStripMenuItem1,
            this.instrumentsToolStripMenuItem,
            this.projectsToolStripMenuItem,
            this.authorizationToolStripMenuItem,
            this.toolStripMenuItem3,
            this.applicationsToolStripMenuItem,
            this.instrumentControllersToolStripMenuItem});
            resources.ApplyResources(this.toolStripDropDownButton1, "toolStripDropDownButton1");
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            // 
            // allToolStripMenuItem
            // 
            this.allToolStripMenuItem.Name = "allToolStripMenuItem";
            resources.ApplyResources(this.allToolStripMenuItem, "allToolStripMenuItem");
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // instrumentsToolStripMenuItem
            // 
            this.instrumentsToolStripMenuItem.Name = "instrumentsToolStripMenuItem";
            resources.ApplyResources(this.instrumentsToolStripMenuItem, "instrumentsToolStripMenuItem");
            // 
            // projectsToolStripMenuItem
            // 
            this.projectsToolStripMenuItem.Name = "projectsToolStripMenuItem";
            resources.ApplyResources(this.projectsToolStripMenuItem, "projectsToolStripMenuItem");
            // 
            // authorizationToolStripMenuItem
            // 
            this.authorizationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allToolStripMenuItem1,
            this.toolStripMenuItem2,
            this.usersToolStripMenuItem,
            this.rolesToolStripMenuItem,
            this.privilegesToolStripMenuItem});
            this.authorizationToolStripMenuItem.Name = "authorizationToolStripMenuItem";
            resources.ApplyResources(this.authorizationToolStripMenuItem, "authorizationToolStripMenuItem");
            // 
            // allToolStripMenuItem1
            // 
            this.allToolStripMenuItem1.Name = "allToolStripMenuItem1";
            resources.ApplyResources(this.allToolStripMenuItem1, "allToolStripMenuItem1");
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // usersToolStripMenuItem
            // 
            this.usersToolStripMenuItem.Name = "usersToolStripMenuItem";
            resources.ApplyResources(this.usersToolStripMenuItem, "usersToolStripMenuItem");
            // 
            // rolesToolStripMenuItem
            // 
            this.rolesToolStripMenuItem.Name = "rolesToolStripMenuItem";
            resources.ApplyResources(this.rolesToolStripMenuItem, "rolesToolStripMenuItem");
            // 
            // privilegesToolStripMenuItem
            // 
            this.privilegesToolStripMenuItem.Name = "privilegesToolStripMenuItem";
            resources.ApplyResources(this.privilegesToolStripMenuItem, "privilegesToolStripMenuItem");
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // applicationsToolStripMenuItem
            // 
            this.applicationsToolStripMenuItem.Name = "applicationsToolStripMenuItem";
            resources.ApplyResources(this.applicationsToolStripMenuItem, "applicationsToolStripMenuItem");
            // 
            // instrumentControllersToolStripMenuItem
            // 
            this.instrumentControllersToolStripMenuItem.Name = "instrumentControllersToolStripMenuItem";
            resources.ApplyResources(this.instrumentControllersToolStripMenuItem, "instrumentControllersToolStripMenuItem");
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.tabControl);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.tabControl1);
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.effectivePermissionsTabPage);
            this.tabControl1.Controls.Add(this.roleAssignmentsTabPage);
            this.tabControl1.Controls.Add(this.attributesTabPage);
            this.tabControl1.Controls.Add(this.attachmentsTabPage);
            this.tabControl1.Controls.Add(this.userSettingsTabPage);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // effectivePermissionsTabPage
            // 
            this.effectivePermissionsTabPage.Controls.Add(this.effectivePermissionsDataGridView);
            resources.ApplyResources(this.effectivePermissionsTabPage, "effectivePermissionsTabPage");
            this.effectivePermissionsTabPage.Name = "effectivePermissionsTabPage";
            this.effectivePermissionsTabPage.UseVisualStyleBackColor = true;
            // 
            // effectivePermissionsDataGridView
            // 
            this.effectivePermissionsDataGridView.AllowUserToAddRows = false;
            this.effectivePermissionsDataGridView.AllowUserToDeleteRows = false;
            this.effectivePermissionsDataGridView.AllowUserToResizeColumns = false;
            this.effectivePermissionsDataGridView.AllowUserToResizeRows = false;
            this.effectivePermissionsDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
            this.effectivePermissionsDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.effectivePermissionsDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.effectivePermissionsDataGridView.ColumnHeadersVisible = false;
            this.effectivePermissionsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn15,
            this.dataGridViewTextBoxColumn16});
            resources.ApplyResources(this.effectivePermissionsDataGridView, "effectivePermissionsDataGridView");
            this.effectivePermissionsDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.effectivePermissionsDataGridView.MultiSelect = false;
            this.effectivePermissionsDataGridView.Name = "effectivePermissionsDataGridView";
            this.effectivePermissionsDataGridView.ReadOnly = true;
            this.effectivePermissionsDataGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.effectivePermissionsDataGridView.RowHeadersVisible = false;
            this.effectivePermissionsDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.effectivePermissionsDataGridView.RowTemplate.Height = 17;
            this.effectivePermissionsDataGridView.RowTemplate.ReadOnly = true;
            this.effectivePermissionsDataGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.effectivePermissionsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.effectivePermissionsDataGridView.ShowEditingIcon = false;
            // 
            // dataGridViewTextBoxColumn15
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn15, "dataGridViewTextBoxColumn15");
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn16
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn16, "dataGridViewTextBoxColumn16");
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.ReadOnly = true;
            // 
            // roleAssignmentsTabPage
            // 
            this.roleAssignmentsTabPage.Controls.Add(this.roleAssignmentsDataGridView);
            resources.ApplyResources(this.roleAssignmentsTabPage, "roleAssignmentsTabPage");
            this.roleAssignmentsTabPage.Name = "roleAssignmentsTabPage";
            this.roleAssignmentsTabPage.UseVisualStyleBackColor = true;
            // 
            // roleAssignmentsDataGridView
            // 
            this.roleAssignmentsDataGridView.AllowUserToAddRows = false;
            this.roleAssignmentsDataGridView.AllowUserToDeleteRows = false;
            this.roleAssignmentsDataGridView.AllowUserToResizeColumns = false;
            this.roleAssignmentsDataGridView.AllowUserToResizeRows = false;
            this.roleAssignmentsDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
            this.roleAssignmentsDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.roleAssignmentsDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.roleAssignmentsDataGridView.ColumnHeadersVisible = false;
            this.roleAssignmentsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn21,
            this.dataGridViewTextBoxColumn22});
            resources.ApplyResources(this.roleAssignmentsDataGridView, "roleAssignmentsDataGridView");
            this.roleAssignmentsDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.roleAssignmentsDataGridView.MultiSelect = false;
            this.roleAssignmentsDataGridView.Name = "roleAssignmentsDataGridView";
            this.roleAssignmentsDataGridView.ReadOnly = true;
            this.roleAssignmentsDataGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.roleAssignmentsDataGridView.RowHeadersVisible = false;
            this.roleAssignmentsDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.roleAssignmentsDataGridView.RowTemplate.Height = 17;
            this.roleAssignmentsDataGridView.RowTemplate.ReadOnly = true;
            this.roleAssignmentsDataGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.roleAssignmentsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.roleAssignmentsDataGridView.ShowEditingIcon = false;
            // 
            // dataGridViewTextBoxColumn21
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn21, "dataGridViewTextBoxColumn21");
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            this.dataGridViewTextBoxColumn21.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn22
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn22, "dataGridViewTextBoxColumn22");
            this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            this.dataGridViewTextBoxColumn22.ReadOnly = true;
            // 
            // attributesTabPage
            // 
            this.attributesTabPage.Controls.Add(this.attributesDataGridView);
            resources.ApplyResources(this.attributesTabPage, "attributesTabPage");
            this.attributesTabPage.Name = "attributesTabPage";
            this.attributesTabPage.UseVisualStyleBackColor = true;
            // 
            // attributesDataGridView
            // 
            this.attributesDataGridView.AllowUserToAddRows = false;
            this.attributesDataGridView.AllowUserToDeleteRows = false;
            this.attributesDataGridView.AllowUserToResizeColumns = false;
            this.attributesDataGridView.AllowUserToResizeRows = false;
            this.attributesDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
            this.attributesDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.attributesDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.attributesDataGridView.ColumnHeadersVisible = false;
            this.attributesDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn19,
            this.dataGridViewTextBoxColumn20});
            resources.ApplyResources(this.attributesDataGridView, "attributesDataGridView");
            this.attributesDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.attributesDataGridView.MultiSelect = false;
            this.attributesDataGridView.Name = "attributesDataGridView";
            this.attributesDataGridView.ReadOnly = true;
            this.attributesDataGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.attributesDataGridView.RowHeadersVisible = false;
            this.attributesDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.attributesDataGridView.RowTemplate.Height = 17;
            this.attributesDataGridView.RowTemplate.ReadOnly = true;
            this.attributesDataGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.attributesDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.attributesDataGridView.ShowEditingIcon = false;
            // 
            // dataGridViewTextBoxColumn19
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn19, "dataGridViewTextBoxColumn19");
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn20
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn20, "dataGridViewTextBoxColumn20");
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            this.dataGridViewTextBoxColumn20.ReadOnly = true;
            // 
            // attachmentsTabPage
            // 
            this.attachmentsTabPage.Controls.Add(this.attachmentsDataGridView);
            resources.ApplyResources(this.attachmentsTabPage, "attachmentsTabPage");
            this.attachmentsTabPage.Name = "attachmentsTabPage";
            this.attachmentsTabPage.UseVisualStyleBackColor = true;
            // 
            // attachmentsDataGridView
            // 
            this.attachmentsDataGridView.AllowUserToAddRows = false;
            this.attachmentsDataGridView.AllowUserToDeleteRows = false;
            this.attachmentsDataGridView.AllowUserToResizeColumns = false;
            this.attachmentsDataGridView.AllowUserToResizeRows = false;
            this.attachmentsDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
            this.attachmentsDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.attachmentsDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.attachmentsDataGridView.ColumnHeadersVisible = false;
            this.attachmentsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn23,
            this.dataGridViewTextBoxColumn24});
            resources.ApplyResources(this.attachmentsDataGridView, "attachmentsDataGridView");
            this.attachmentsDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.attachmentsDataGridView.MultiSelect = false;
            this.attachmentsDataGridView.Name = "attachmentsDataGridView";
            this.attachmentsDataGridView.ReadOnly = true;
            this.attachmentsDataGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.attachmentsDataGridView.RowHeadersVisible = false;
            this.attachmentsDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.attachmentsDataGridView.RowTemplate.Height = 17;
            this.attachmentsDataGridView.RowTemplate.ReadOnly = true;
            this.attachmentsDataGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.attachmentsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.attachmentsDataGridView.ShowEditingIcon = false;
            // 
            // dataGridViewTextBoxColumn23
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn23, "dataGridViewTextBoxColumn23");
            this.dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            this.dataGridViewTextBoxColumn23.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn24
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn24, "dataGridViewTextBoxColumn24");
            this.dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
            this.dataGridViewTextBoxColumn24.ReadOnly = true;
            // 
            // userSettingsTabPage
            // 
            this.userSettingsTabPage.Controls.Add(this.userSettingsDataGridView);
            resources.ApplyResources(this.userSettingsTabPage, "userSettingsTabPage");
            this.userSettingsTabPage.Name = "userSettingsTabPage";
            this.userSettingsTabPage.UseVisualStyleBackColor = true;
            // 
            // userSettingsDataGridView
            // 
            this.userSettingsDataGridView.AllowUserToAddRows = false;
            this.userSettingsDataGridView.AllowUserToDeleteRows = false;
            this.userSettingsDataGridView.AllowUserToResizeColumns = false;
            this.userSettingsDataGridView.AllowUserToResizeRows = false;
            this.userSettingsDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
            this.userSettingsDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.userSettingsDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.userSettingsDataGridView.ColumnHeadersVisible = false;
            this.userSettingsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn17,
            this.dataGridViewTextBoxColumn18});
            resources.ApplyResources(this.userSettingsDataGridView, "userSettingsDataGridView");
            this.userSettingsDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.userSettingsDataGridView.MultiSelect = false;
            this.userSettingsDataGridView.Name = "userSettingsDataGridView";
            this.userSettingsDataGridView.ReadOnly = true;
            this.userSettingsDataGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.userSettingsDataGridView.RowHeadersVisible = false;
            this.userSettingsDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.userSettingsDataGridView.RowTemplate.Height = 17;
            this.userSettingsDataGridView.RowTemplate.ReadOnly = true;
            this.userSettingsDataGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.userSettingsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.userSettingsDataGridView.ShowEditingIcon = false;
            // 
            // dataGridViewTextBoxColumn17
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn17, "dataGridViewTextBoxColumn17");
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn18
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn18, "dataGridViewTextBoxColumn18");
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.ReadOnly = true;
            // 
            // logonTableLayoutPanel
            // 
            resources.ApplyResources(this.logonTableLayoutPanel, "logonTableLayoutPanel");
            this.logonTableLayoutPanel.Controls.Add(this.dataGridView1, 0, 0);
            this.logonTableLayoutPanel.Controls.Add(this.logonDetailsPanel, 0, 1);
            this.logonTableLayoutPanel.Name = "logonTableLayoutPanel";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            this.dataGridView1.ColumnHeadersVisible = false;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(2);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 64;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.ShowCellErrors = false;
            this.dataGridView1.ShowEditingIcon = false;
            this.dataGridView1.ShowRowErrors = false;
            this.dataGridView1.CurrentCellChanged += new System.EventHandler(this.dataGridView1_CurrentCellChanged);
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // logonDetailsPanel
            // 
            resources.ApplyResources(this.logonDetailsPanel, "logonDetailsPanel");
            this.logonDetailsPanel.Controls.Add(this.logonGroupBox);
            this.logonDetailsPanel.Controls.Add(this.groupBox2);
            this.logonDetailsPanel.Controls.Add(this.logonButton);
            this.logonDetailsPanel.Name = "logonDetailsPanel";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.logonPasswordTextBox);
            this.groupBox2.Controls.Add(this.logonUserTextBox);
            this.groupBox2.Controls.Add(this.logonPasswordLabel);
            this.groupBox2.Controls.Add(this.logonUserLabel);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.logonTableLayoutPanel);
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.tabControl.ResumeLayout(false);
            this.driversTabPage.ResumeLayout(false);
            this.driversGroupBox.ResumeLayout(false);
            this.driversGroupBox.PerformLayout();
            this.driverDetailsGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.driverDataGridView)).EndInit();
            this.applicationsGroupBox.ResumeLayout(false);
            this.applicationDetailsGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.applicationDataGridView)).EndInit();
            this.instrumentsTabPage.ResumeLayout(false);
            this.instrumentsGroupBox.ResumeLayout(false);
            this.instrumentsGroupBox.PerformLayout();
            this.instrumentDetailsGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.instrumentDataGridView)).EndInit();
            this.controllersGroupBox.ResumeLayout(false);
            this.controllerDetailsGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.controllerDataGridView)).EndInit();
            this.permissionsTabPage.ResumeLayout(false);
            this.permissionsGroupBox.ResumeLayout(false);
            this.permissionsGroupBox.PerformLayout();
            this.permissionDetailsGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.permissionDataGridView)).EndInit();
            this.rolesGroupBox.ResumeLayout(false);
            this.roleDetailsGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.roleDataGridView)).EndInit();
            this.usersTabPage.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.projectDetailsGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.projectDataGridView)).EndInit();
            this.usersGroupBox.ResumeLayout(false);
            this.userDetailsGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.userDataGridView)).EndInit();
            this.logonGroupBox.ResumeLayout(false);
            this.logonGroupBox.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.effectivePermissionsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.effectivePermissionsDataGridView)).EndInit();
            this.roleAssignmentsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.roleAssignmentsDataGridView)).EndInit();
            this.attributesTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.attributesDataGridView)).EndInit();
            this.attachmentsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.attachmentsDataGridView)).EndInit();
            this.userSettingsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.userSettingsDataGridView)).EndInit();
            this.logonTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.logonDetailsPanel.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox driversListBox;
        private System.Windows.Forms.Button logonButton;
        private System.Windows.Forms.GroupBox logonGroupBox;
        private System.Windows.Forms.TextBox logonPasswordTextBox;
        private System.Windows.Forms.Label logonUserLabel;
        private System.Windows.Forms.Label logonPasswordLabel;
        private System.Windows.Forms.TextBox logonUserTextBox;
        private System.Windows.Forms.TextBox logonUrlTextBox;
        private System.Windows.Forms.Button driversRemoveButton;
        private System.Windows.Forms.ListBox applicationsListBox;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage driversTabPage;
        private System.Windows.Forms.TabPage instrumentsTabPage;
        private System.Windows.Forms.TabPage permissionsTabPage;
        private System.Windows.Forms.ListBox controllersListBox;
        private System.Windows.Forms.ListBox instrumentsListBox;
        private System.Windows.Forms.ListBox permissionsListBox;
        private System.Windows.Forms.GroupBox applicationDetailsGroupBox;
        private System.Windows.Forms.Button applicationsRemoveButton;
        private System.Windows.Forms.Button applicationsAddButton;
        private System.Windows.Forms.GroupBox driverDetailsGroupBox;
        private System.Windows.Forms.GroupBox controllerDetailsGroupBox;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox instrumentDetailsGroupBox;
        private System.Windows.Forms.GroupBox permissionDetailsGroupBox;
        private System.Windows.Forms.Button controllersRemoveButton;
        private System.Windows.Forms.Button permissionsRemoveButton;
        private System.Windows.Forms.Button instrumentsRemoveButton;
        private System.Windows.Forms.Button instrumentsAddButton;
        private System.Windows.Forms.Button usersRemoveButton;
        private System.Windows.Forms.Button usersAddButton;
        private System.Windows.Forms.GroupBox userDetailsGroupBox;
        private System.Windows.Forms.ListBox usersListBox;
        private System.Windows.Forms.Button projectsRemoveButton;
        private System.Windows.Forms.Button projectsAddButton;
        private System.Windows.Forms.GroupBox projectDetailsGroupBox;
        private System.Windows.Forms.ListBox projectsListBox;
        private System.Windows.Forms.TabPage usersTabPage;
        private System.Windows.Forms.Button rolesRemoveButton;
        private System.Windows.Forms.Button rolesAddAllButton;
        private System.Windows.Forms.GroupBox roleDetailsGroupBox;
        private System.Windows.Forms.ListBox rolesListBox;
        private System.Windows.Forms.Button controllersAddPCButton;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.Button driversAddAllButton;
        private System.Windows.Forms.Button permissionsAddAllButton;
        private System.Windows.Forms.Button driversRemoveAllButton;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button controllersRemoveAllButton;
        private System.Windows.Forms.Button permissionsRemoveAllButton;
        private System.Windows.Forms.ListBox permissionGroupsListBox;
        private System.Windows.Forms.GroupBox permissionsGroupBox;
        private System.Windows.Forms.GroupBox instrumentsGroupBox;
        private System.Windows.Forms.GroupBox controllersGroupBox;
        private System.Windows.Forms.GroupBox driversGroupBox;
        private System.Windows.Forms.GroupBox applicationsGroupBox;
        private System.Windows.Forms.CheckBox instrumentTypesFilterCheckBox;
        private System.Windows.Forms.CheckBox instrumentsFilterCheckBox;
        private System.Windows.Forms.CheckBox permissionsFilterCheckBox;
        private System.Windows.Forms.GroupBox usersGroupBox;
        private System.Windows.Forms.GroupBox rolesGroupBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button rolesRemoveAllButton;
        private System.Windows.Forms.CheckBox roleFilterCheckBox;
        private System.Windows.Forms.DataGridView applicationDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValueColumn1;
        private System.Windows.Forms.DataGridView driverDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridView controllerDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridView instrumentDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridView permissionDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridView roleDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridView projectDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridView userDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.DataGridView userSettingsDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage effectivePermissionsTabPage;
        private System.Windows.Forms.DataGridView effectivePermissionsDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.TabPage userSettingsTabPage;
        private System.Windows.Forms.TabPage roleAssignmentsTabPage;
        private System.Windows.Forms.TabPage attributesTabPage;
        private System.Windows.Forms.DataGridView attributesDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private System.Windows.Forms.DataGridView roleAssignmentsDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private System.Windows.Forms.TabPage attachmentsTabPage;
        private System.Windows.Forms.DataGridView attachmentsDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private System.Windows.Forms.TableLayoutPanel logonTableLayoutPanel;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox portTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel logonDetailsPanel;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem allToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem instrumentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem projectsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem authorizationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem usersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rolesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem privilegesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem applicationsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem instrumentControllersToolStripMenuItem;
    }
}
