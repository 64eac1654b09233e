/*
 * Implements a borderless window for logging on to a server and importing a registration XML file
 * over the resulting connection. It reads the configured servers and lets the user pick one.
 * Picking a server writes its address into serverAddressLabel, and that label's TextChanged
 * handler decides whether user name, password and domain inputs are shown. A successful logon
 * hides the logon controls and lists the XML files in the working directory that carry no version
 * or whose version sorts after the running version; it also enables dropping one such file onto
 * the form. Selecting a file deserializes it into _selectedData, which the import button persists,
 * while the cancel button either logs off back to the logon state or exits the application.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Agilent.ChemStation.Tools.OLDataManager.Data;
using Agilent.OpenLab.SharedServices;
using Agilent.OpenLab.SharedServices.Security;
using Agilent.OpenLab.UI.Environment;
using System.ServiceModel;

namespace Agilent.ChemStation.Tools.OLDataManager
{
    public class SimpleUIForm : Form
    {
        /// <summary>
        /// Compile-time switch for the link label. Because it is false, the link is hidden on load,
        /// so the auto-logon test in SimpleUiFormLoad depends only on the server count and on
        /// whether login is required.
        /// </summary>
        private const bool OtherServerSupported = false;

        /// <summary>
        /// Servers keyed by their Id, filled by RetrieveAvailableServers.
        /// ServerNameComboBoxSelectedIndexChanged looks up a combo item's tag here to find the
        /// address to show.
        /// </summary>
        private readonly Dictionary<string, ServerAddress> _availableServers
            = new Dictionary<string, ServerAddress>();
        /// <summary>
        /// Domain names for the current server. The list is cleared on every retrieval, so a failed
        /// lookup leaves it empty rather than stale.
        /// </summary>
        private readonly List<string> _availableDomains = new List<string>();

	    /// <summary>
	    /// The file currently selected in registrationFileComboBox, already deserialized. It is
	    /// null when nothing is selected yet or the last selected file failed to load, and in
	    /// either case ImportButtonClick does nothing.
	    /// </summary>
	    private Data.SharedServices _selectedData = null;
        /// <summary>
        /// Id of the server stored in the settings. UpdateServerNameComboBoxItems preselects the
        /// combo item with this Id.
        /// </summary>
        private string _connectionId = null;

        private IContainer components = null;
        private TextBox logonUserNameTextBox;
        private TextBox logonPasswordTextBox;
        private ComboBox logonDomainComboBox;
        private Label logonUserNameLabel;
        private Label logonPasswordLabel;
        private Label logonDomainLabel;
        private ComboBox serverNameComboBox;
        private Button logonButton;
        private Button cancelButton;
        private ComboBox registrationFileComboBox;
        private ListBox instrumentTypesListBox;
        private ListBox xmlInstrumentTypesListBox;
        private LinkLabel otherServerLinkLabel;
        private Panel logonPanel;
        private Panel serverSelectionPanel;
        private Label serverAddressLabel;
        private Label noLogonLabel;
        private Panel noLogonPanel;
        private Button importButton;
        private Panel importPanel;
        private Label xmlInstrumentTypesLabel;
        private Label registrationFileLabel;
        private Label applicationVersionLabel;
        private Label noRegistrationFileLabel;
        private Panel noImportPanel;
        private Label serverNameLabel;
        
        public SimpleUIForm()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and applies their layout and text from the form's resources. It also
        /// wires the event chain the rest of the class relies on: server combo, then address label,
        /// then logon panel; and file combo, then _selectedData.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SimpleUIForm));
            this.logonUserNameTextBox = new TextBox();
            this.logonPasswordTextBox = new TextBox();
            this.logonDomainComboBox = new ComboBox();
            this.logonUserNameLabel = new Label();
            this.logonPasswordLabel = new Label();
            this.logonDomainLabel = new Label();
            this.serverNameComboBox = new ComboBox();
            this.logonButton = new Button();
            this.instrumentTypesListBox = new ListBox();
            this.xmlInstrumentTypesListBox = new ListBox();
            this.registrationFileComboBox = new ComboBox();
            this.cancelButton = new Button();
            this.otherServerLinkLabel = new LinkLabel();
            this.logonPanel = new Panel();
            this.serverSelectionPanel = new Panel();
            this.serverNameLabel = new Label();
            this.serverAddressLabel = new Label();
            this.noLogonLabel = new Label();
            this.noLogonPanel = new Panel();
            this.importButton = new Button();
            this.importPanel = new Panel();
            this.xmlInstrumentTypesLabel = new Label();
            this.registrationFileLabel = new Label();
            this.applicationVersionLabel = new Label();
            this.noRegistrationFileLabel = new Label();
            this.noImportPanel = new Panel();
            this.logonPanel.SuspendLayout();
            this.serverSelectionPanel.SuspendLayout();
            this.noLogonPanel.SuspendLayout();
            this.importPanel.SuspendLayout();
            this.noImportPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // logonUserNameTextBox
            // 
            this.logonUserNameTextBox.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.logonUserNameTextBox, "logonUserNameTextBox");
            this.logonUserNameTextBox.Name = "logonUserNameTextBox";
            // 
            // logonPasswordTextBox
            // 
            this.logonPasswordTextBox.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.logonPasswordTextBox, "logonPasswordTextBox");
            this.logonPasswordTextBox.Name = "logonPasswordTextBox";
            this.logonPasswordTextBox.UseSystemPasswordChar = true;
            // 
            // logonDomainComboBox
            // 
            this.logonDomainComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.logonDomainComboBox, "logonDomainComboBox");
            this.logonDomainComboBox.FormattingEnabled = true;
            this.logonDomainComboBox.Name = "logonDomainComboBox";
            // 
            // logonUserNameLabel
            // 
            resources.ApplyResources(this.logonUserNameLabel, "logonUserNameLabel");
            this.logonUserNameLabel.BackColor = Color.Transparent;
            this.logonUserNameLabel.ForeColor = Color.White;
            this.logonUserNameLabel.Name = "logonUserNameLabel";
            // 
            // logonPasswordLabel
            // 
            this.logonPasswordLabel.BackColor = Color.Transparent;
            resources.ApplyResources(this.logonPasswordLabel, "logonPasswordLabel");
            this.logonPasswordLabel.ForeColor = Color.White;
            this.logonPasswordLabel.Name = "logonPasswordLabel";
            // 
            // logonDomainLabel
            // 
            this.logonDomainLabel.BackColor = Color.Transparent;
            resources.ApplyResources(this.logonDomainLabel, "logonDomainLabel");
            this.logonDomainLabel.ForeColor = Color.White;
            this.logonDomainLabel.Name = "logonDomainLabel";
            // 
            // serverNameComboBox
            // 
            this.serverNameComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.serverNameComboBox, "serverNameComboBox");
            this.serverNameComboBox.FormattingEnabled = true;
            this.serverNameComboBox.Name = "serverNameComboBox";
            this.serverNameComboBox.SelectedIndexChanged += new EventHandler(this.ServerNameComboBoxSelectedIndexChanged);
            // 
            // logonButton
            // 
            this.logonButton.BackColor = Color.LightSkyBlue;
            resources.ApplyResources(this.logonButton, "logonButton");
            this.logonButton.Name = "logonButton";
            this.logonButton.UseVisualStyleBackColor = false;
            this.logonButton.Click += new EventHandler(this.LogonButtonClick);
            // 
            // instrumentTypesListBox
            // 
            this.instrumentTypesListBox.FormattingEnabled = true;
            resources.ApplyResources(this.instrumentTypesListBox, "instrumentTypesListBox");
            this.instrumentTypesListBox.Name = "instrumentTypesListBox";
            this.instrumentTypesListBox.SelectionMode = SelectionMode.None;
            this.instrumentTypesListBox.Sorted = true;
            // 
            // xmlInstrumentTypesListBox
            // 
            this.xmlInstrumentTypesListBox.BorderStyle = BorderStyle.FixedSingle;
            this.xmlInstrumentTypesListBox.FormattingEnabled = true;
            resources.ApplyResources(this.xmlInstrumentTypesListBox, "xmlInstrumentTypesListBox");
            this.xmlInstrumentTypesListBox.Name = "xmlInstrumentTypesListBox";
            this.xmlInstrumentTypesListBox.SelectionMode = SelectionMode.None;
            this.xmlInstrumentTypesListBox.Sorted = true;
            // 
            // registrationFileComboBox
            // 
            this.registrationFileComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.registrationFileComboBox, "registrationFileComboBox");
            this.registrationFileComboBox.FormattingEnabled = true;
            this.registrationFileComboBox.Name = "registrationFileComboBox";
            this.registrationFileComboBox.SelectedIndexChanged += new EventHandler(this.RegistrationFileComboBoxSelectedIndexChanged);
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = Color.LightSkyBlue;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new EventHandler(this.CancelButtonClick);
            // 
            // otherServerLinkLabel
            // 
            resources.ApplyResources(this.otherServerLinkLabel, "otherServerLinkLabel");
            this.otherServerLinkLabel.BackColor = Color.Transparent;
            this.otherServerLinkLabel.Name = "otherServerLinkLabel";
            this.otherServerLinkLabel.TabStop = true;
            // 
            // logonPanel
            // 
            this.logonPanel.BackColor = Color.Transparent;
            this.logonPanel.Controls.Add(this.logonUserNameTextBox);
            this.logonPanel.Controls.Add(this.logonPasswordTextBox);
            this.logonPanel.Controls.Add(this.logonDomainComboBox);
            this.logonPanel.Controls.Add(this.logonDomainLabel);
            this.logonPanel.Controls.Add(this.logonUserNameLabel);
            this.logonPanel.Controls.Add(this.logonPasswordLabel);
            resources.ApplyResources(this.logonPanel, "logonPanel");
            this.logonPanel.Name = "logonPanel";
            // 
            // serverSelectionPanel
            // 
            this.serverSelectionPanel.BackColor = Color.Transparent;
            this.serverSelectionPanel.Controls.Add(this.serverNameLabel);
            this.serverSelectionPanel.Controls.Add(this.otherServerLinkLabel);
            this.serverSelectionPanel.Controls.Add(this.serverAddressLabel);
            this.serverSelectionPanel.Controls.Add(this.serverNameComboBox);
            resources.ApplyResources(this.serverSelectionPanel, "serverSelectionPanel");
            this.serverSelectionPanel.Name = "serverSelectionPanel";
            // 
            // serverNameLabel
            // 
            resources.ApplyResources(this.serverNameLabel, "serverNameLabel");
            this.serverNameLabel.BackColor = Color.Transparent;
            this.serverNameLabel.ForeColor = Color.White;
            this.serverNameLabel.Name = "serverNameLabel";
            // 
            // serverAddressLabel
            // 
            this.serverAddressLabel.AutoEllipsis = true;
            this.serverAddressLabel.ForeColor = Color.LightSkyBlue;
            resources.ApplyResources(this.serverAddressLabel, "serverAddressLabel");
            this.serverAddressLabel.Name = "serverAddressLabel";
            this.serverAddressLabel.TextChanged += new EventHandler(this.ServerAddressLabelTextChanged);
            // 
            // noLogonLabel
            // 
            this.noLogonLabel.BackColor = Color.Transparent;
            this.noLogonLabel.ForeColor = Color.White;
            resources.ApplyResources(this.noLogonLabel, "noLogonLabel");
            this.noLogonLabel.Name = "noLogonLabel";
            // 
            // noLogonPanel
            // 
            this.noLogonPanel.BackColor = Color.Transparent;
            this.noLogonPanel.Controls.Add(this.noLogonLabel);
            resources.ApplyResources(this.noLogonPanel, "noLogonPanel");
            this.noLogonPanel.Name = "noLogonPanel";
            // 
            // importButton
            // 
            this.importButton.BackColor = Color.LightSkyBlue;
            resources.ApplyResources(this.importButton, "importButton");
            this.importButton.Name = "importButton";
            this.importButton.UseVisualStyleBackColor = false;
            this.importButton.Click += new EventHandler(this.ImportButtonClick);
            // 
            // importPanel
            // 
            this.importPanel.BackColor = Color.Transparent;
            this.importPanel.Controls.Add(this.xmlInstrumentTypesLabel);
            this.importPanel.Controls.Add(this.registrationFileLabel);
            this.importPanel.Controls.Add(this.xmlInstrumentTypesListBox);
            this.importPanel.Controls.Add(this.registrationFileComboBox);
            resources.ApplyResources(this.importPanel, "importPanel");
            this.importPanel.Name = "importPanel";
            // 
            // xmlInstrumentTypesLabel
            // 
            resources.ApplyResources(this.xmlInstrumentTypesLabel, "xmlInstrumentTypesLabel");
            this.xmlInstrumentTypesLabel.ForeColor = Color.White;
            this.xmlInstrumentTypesLabel.Name = "xmlInstrumentTypesLabel";
            // 
            // registrationFileLabel
            // 
            resources.ApplyResources(this.registrationFileLabel, "registrationFileLabel");
            this.registrationFileLabel.ForeColor = Color.White;
            this.registrationFileLabel.Name = "registrationFileLabel";
            // 
            // applicationVersionLabel
            // 
            this.applicationVersionLabel.AutoEllipsis = true;
            this.applicationVersionLabel.BackColor = Color.Transparent;
            this.applicationVersionLabel.ForeColor = Color.LightSkyBlue;
            resources.ApplyResources(this.applicationVersionLabel, "applicationVersionLabel");
            this.applicationVersionLabel.Name = "applicationVersionLabel";
            this.applicationVersionLabel.Click += new EventHandler(this.ApplicationVersionLabelClick);
            // 
            // noRegistrationFileLabel
            // 
            this.noRegistrationFileLabel.BackColor = Color.Transparent;
            this.noRegistrationFileLabel.ForeColor = Color.White;
            resources.ApplyResources(this.noRegistrationFileLabel, "noRegistrationFileLabel");
            this.noRegistrationFileLabel.Name = "noRegistrationFileLabel";
            // 
            // noImportPanel
            // 
            this.noImportPanel.BackColor = Color.Transparent;
            this.noImportPanel.Controls.Add(this.noRegistrationFileLabel);
            resources.ApplyResources(this.noImportPanel, "noImportPanel");
            this.noImportPanel.Name = "noImportPanel";
            // 
            // SimpleUIForm
            // 
            this.AcceptButton = this.logonButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.OpenLAB;
            this.Controls.Add(this.applicationVersionLabel);
            this.Controls.Add(this.instrumentTypesListBox);
            this.Controls.Add(this.importButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.logonButton);
            this.Controls.Add(this.logonPanel);
            this.Controls.Add(this.noLogonPanel);
            this.Controls.Add(this.serverSelectionPanel);
            this.Controls.Add(this.noImportPanel);
            this.Controls.Add(this.importPanel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SimpleUIForm";
            this.Activated += new EventHandler(this.SimpleUIFormActivated);
            this.Load += new EventHandler(this.SimpleUiFormLoad);
            this.DragDrop += new DragEventHandler(this.SimpleUIFormDragDrop);
            this.DragEnter += new DragEventHandler(this.SimpleUIFormDragEnter);
            this.logonPanel.ResumeLayout(false);
            this.logonPanel.PerformLayout();
            this.serverSelectionPanel.ResumeLayout(false);
            this.noLogonPanel.ResumeLayout(false);
            this.importPanel.ResumeLayout(false);
            this.importPanel.PerformLayout();
            this.noImportPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Order matters here. Filling the combo selects an item, which sets serverAddressLabel and
        /// through it lays out the logon controls, and only then is the label text valid as a Uri
        /// for the login check. With exactly one server and no login required there is nothing for
        /// the user to enter, so logon runs immediately.
        /// </summary>
        void SimpleUiFormLoad(object sender, EventArgs e)
        {
            RetrieveAvailableServers();

            UpdateServerNameComboBoxItems();
            UpdateServerNameComboBoxVisibility();

            otherServerLinkLabel.Visible = OtherServerSupported;
            if (!otherServerLinkLabel.Visible &&
                _availableServers.Count == 1 &&
                !IsLoginRequired(new Uri(serverAddressLabel.Text)))
            {
                LogonButtonClick(logonButton, new EventArgs());
            }
        }

        /// <summary>
        /// Each time the window is activated, focus goes to the user name box if the chosen server
        /// needs credentials.
        /// </summary>
        void SimpleUIFormActivated(object sender, EventArgs e)
        {
            if (IsLoginRequired(new Uri(serverAddressLabel.Text)))
            {
                logonUserNameTextBox.Focus();
            }
        }

        /// <summary>
        /// Uses the same filter as the drop handler, so the cursor shows Copy exactly when a drop
        /// would be accepted. Only a single file is accepted, and the file must be a registration
        /// file that carries no version or whose version compares greater than the running version.
        /// For example, "B.02" against "B.01" is accepted, while an equal version is refused.
        /// AllowDrop is only turned on after logon, so the version label is filled by then.
        /// </summary>
        void SimpleUIFormDragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] filePaths = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                if ((filePaths != null) && (filePaths.Length == 1))
                {
                    string filePath = filePaths[0];
                    string fileAppVersion = GetChemStationRegistrationXmlVersion(filePath);
                    if ((fileAppVersion != null) &&
                        ((fileAppVersion == String.Empty) ||
                         (String.Compare(fileAppVersion, applicationVersionLabel.Text, StringComparison.InvariantCultureIgnoreCase) > 0)))
                    {
                        e.Effect = DragDropEffects.Copy;
                        return;
                    }
                }
            }
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Repeats the DragEnter checks, because the drop handler receives the data independently.
        /// </summary>
        void SimpleUIFormDragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] filePaths = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                if ((filePaths != null) && (filePaths.Length == 1))
                {
                    string filePath = filePaths[0];
                    string fileAppVersion = GetChemStationRegistrationXmlVersion(filePath);
                    if ((fileAppVersion != null) &&
                        ((fileAppVersion == String.Empty) || 
                         (String.Compare(fileAppVersion, applicationVersionLabel.Text, StringComparison.InvariantCultureIgnoreCase) > 0)))
                    {
                        // The display text adds the version in parentheses only when there is one,
                        // for example "reg.xml (B.02)", or just "reg.xml" when the version is
                        // empty.
                        FileInfo fileInfo = new FileInfo(filePath);
                        string fileText = fileInfo.Name + ((fileAppVersion == string.Empty) ? string.Empty : " (" + fileAppVersion + ")");
                        importPanel.Visible = true;
                        noImportPanel.Visible = false;
						registrationFileLabel.Text = Properties.Resources.RegistrationFileDropped;
                        // The dropped file replaces any files found by the directory scan. Setting
                        // SelectedIndex to 0 raises the selection handler, which loads the file
                        // into _selectedData. The combo is then disabled so the user cannot switch
                        // away from the dropped file.
                        registrationFileComboBox.Items.Clear();
                        registrationFileComboBox.Items.Add(new TaggedString<string>(filePath, fileText));
                        registrationFileComboBox.SelectedIndex = 0;
                        registrationFileComboBox.Enabled = false;
                        importButton.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Picks the LogOn overload from what the logon panel shows: no credentials when the panel
        /// is hidden, user name and password when the domain box is hidden, otherwise all three.
        /// Any failure shows a message box and returns, leaving the logon controls as they were.
        /// </summary>
        void LogonButtonClick(object sender, EventArgs e)
        {
            try
            {
                if (!logonPanel.Visible)
                {
                    Program.LogOn(serverAddressLabel.Text);
                }
                else if (!logonDomainComboBox.Visible)
                {
                    Program.LogOn(serverAddressLabel.Text, logonUserNameTextBox.Text, logonPasswordTextBox.Text);
                }
                else
                {
                    Program.LogOn(serverAddressLabel.Text, logonUserNameTextBox.Text, logonDomainComboBox.Text, logonPasswordTextBox.Text);
                }
            }
            catch (EndpointNotFoundException logonEx)
            {
                MessageBox.Show(Properties.Resources.Error_CannotConnectToOLSS + Environment.NewLine + Environment.NewLine + logonEx.Message,
                                                Properties.Resources.Error_MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (UserAuthenticationException logonEx)
            {
                MessageBox.Show(Properties.Resources.Error_LogonFailed + Environment.NewLine + Environment.NewLine + logonEx.Message,
                                                Properties.Resources.Error_MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception logonEx)
            {
                MessageBox.Show(Properties.Resources.Error_LogonFailed + Environment.NewLine + Environment.NewLine +
                                Properties.Resources.Error_UnknownException + Environment.NewLine + logonEx.Message,
                                                Properties.Resources.Error_MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Data.SharedServices persists through this static connection, so it must be set
            // before any import runs.
            Data.SharedServices.Connection = Program.Connection;

            logonPanel.Visible = false;
            noLogonPanel.Visible = false;
            noImportPanel.Visible = false;
            importPanel.Visible = true;
            importButton.Visible = true;
            logonButton.Visible = false;
            serverNameComboBox.Visible = false;
            serverNameLabel.Visible = serverNameComboBox.Visible;
            otherServerLinkLabel.Visible = false;
			registrationFileComboBox.Text = Program.dataFileName;

            applicationVersionLabel.Text = Program.ApplicationVersion;
            applicationVersionLabel.Visible = true;

            // Find instrument data files with suitable version numbers
            string[] filePaths = Directory.GetFiles(Directory.GetCurrentDirectory(), "*.xml");
            registrationFileComboBox.Items.Clear();
            foreach (string filePath in filePaths)
            {
                string fileAppVersion = GetChemStationRegistrationXmlVersion(filePath);
                if ((fileAppVersion != null) &&
                    ((fileAppVersion == String.Empty) || (String.Compare(fileAppVersion, applicationVersionLabel.Text, StringComparison.InvariantCultureIgnoreCase) > 0)))
                {
                    FileInfo fileInfo = new FileInfo(filePath);
                    string fileText = fileInfo.Name + ((fileAppVersion == string.Empty) ? string.Empty : " (" + fileAppVersion + ")");
                    registrationFileComboBox.Items.Add(new TaggedString<string>(filePath, fileText));
                }
            }
            // The combo is enabled only when there is a real choice. Selecting index 0 raises
            // RegistrationFileComboBoxSelectedIndexChanged, which loads the first file into
            // _selectedData.
            registrationFileComboBox.Enabled = (registrationFileComboBox.Items.Count > 1);
            if (registrationFileComboBox.Items.Count > 0)
            {
                registrationFileComboBox.SelectedIndex = 0;
            }
            // The count picks the panel and label. With 0 files the "no file" panel shows and the
            // import button hides. With 1 file a fixed text is shown and focus moves to import.
            // With more, the count is put into the label text, so 3 files fill the format's
            // placeholder with 3.
            switch (registrationFileComboBox.Items.Count)
            {
                case 0:
                    importPanel.Visible = false;
                    noImportPanel.Visible = true;
                    importButton.Visible = false;
                    break;
                case 1:
                    noImportPanel.Visible = false;
                    importPanel.Visible = true;
				    registrationFileLabel.Text = Properties.Resources.RegistrationFileFoundOne;
                    registrationFileComboBox.SelectedIndex = 0;
                    importButton.Focus();
                    break;
                default:
                    noImportPanel.Visible = false;
                    importPanel.Visible = true;
                    registrationFileLabel.Text = string.Format(Properties.Resources.RegistrationFileFoundMany, registrationFileComboBox.Items.Count);
                    registrationFileComboBox.SelectedIndex = 0;
                    break;
            }

            // Dropping files is allowed only once a connection exists. CancelButtonClick turns it
            // off again.
            this.AllowDrop = true;
        
            // Determine instrument devices
            InstrumentTypes.InitDictionary(Program.Connection.Drivers.GetAllDrivers());
            instrumentTypesListBox.Items.Clear();
            instrumentTypesListBox.Items.AddRange(InstrumentTypes.GetDisplayNameArrayForApplication(Program.Application.Name));
        }

        /// <summary>
        /// Only a file that deserialized successfully can be imported. The static connection is set
        /// again before persisting so the save uses Program.Connection. Any exception from the save
        /// is shown as its message.
        /// </summary>
        void ImportButtonClick(object sender, EventArgs e)
        {
            if (_selectedData != null)
            {
                try
                {
                    Data.SharedServices.Connection = Program.Connection;
                    _selectedData.PersistWithChildren();
                    MessageBox.Show(Properties.Resources.RegistrationFileImported,
                                    Properties.Resources.Information_MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message,
                                    Properties.Resources.Error_MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Has two roles. With an open connection it logs off and restores the logon state. With no
        /// open connection it exits the application.
        /// </summary>
        void CancelButtonClick(object sender, EventArgs e)
        {
            // Close connection if active
            if (Program.Connection != null && Program.Connection.State == ConnectionState.Open)
            {
                Program.Connection.Close();
                importPanel.Visible = false;
                importButton.Visible = false;
                logonButton.Visible = true;
                otherServerLinkLabel.Visible = false;
                 applicationVersionLabel.Visible = false;
                instrumentTypesListBox.Visible = false;
                this.AllowDrop = false;
                // The address text has not changed, so TextChanged will not fire by itself.
                // Calling the handler directly rebuilds the logon panel and clears the user name
                // and password.
                ServerAddressLabelTextChanged(serverAddressLabel, new EventArgs()); // Updates Logon... controls as well
                // Only show controls if there will be more than the default Local Server item
                if (_availableServers.Count > 1)
                {
                    serverNameComboBox.Visible = true;
                    serverNameLabel.Visible = serverNameComboBox.Visible;
                }
                // This is the same single-server, no-login case that auto-logs on in
                // SimpleUiFormLoad. Returning to a logon screen with nothing to choose would be
                // pointless, so the application exits instead.
                if (!otherServerLinkLabel.Visible &&
                    _availableServers.Count == 1 &&
                    !IsLoginRequired(new Uri(serverAddressLabel.Text)))
                {
                    System.Windows.Forms.Application.Exit();
                }
            }
            else
            {
                System.Windows.Forms.Application.Exit();
            }
        }

        void ServerNameComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // Items are TaggedString<string> with the server Id as Tag. An Id missing from
            // _availableServers leaves the address unchanged.
            string serverId = ((TaggedString<string>)((ComboBox)sender).SelectedItem).Tag;
            if (_availableServers.ContainsKey(serverId))
            {
                serverAddressLabel.Text = _availableServers[serverId].Address;
            }
        }

        void ServerAddressLabelTextChanged(object sender, EventArgs e)
        {
            // The domain text is saved before the items are cleared, so the same domain name is
            // reselected if the new server offers it.
            string savedDomain = logonDomainComboBox.Text;
            logonDomainComboBox.Items.Clear();

            string connection = ((Label)sender).Text;
            // The login and domain checks treat any failure to query the server as "required". An
            // unreachable server therefore still shows the credential inputs.
            if (IsLoginRequired(connection))
            {
                logonPanel.Visible = true;
                logonUserNameTextBox.Text = string.Empty;
                logonPasswordTextBox.Text = string.Empty;
                logonDomainComboBox.Visible = IsDomainRequired(connection);
                logonDomainLabel.Visible = logonDomainComboBox.Visible;
                noLogonPanel.Visible = !logonPanel.Visible;

                if (logonDomainComboBox.Visible)
                {
                    RetrieveAvailableDomains(connection);
                    foreach (string d in _availableDomains)
                    {
                        logonDomainComboBox.Items.Add(d);
                        if (d == savedDomain)
                        {
                            logonDomainComboBox.SelectedItem = d;
                        }
                    }
                    // When the saved domain is not offered, the first domain is selected. The box
                    // is only switched to enabled here when more than one domain exists.
                    if (logonDomainComboBox.Items.Count > 0)
                    {
                        // Hack to implement workaround from Microsoft Connect issue ID: 97260
                        // (Setting SelectedIndex to -1 still shows the items but with nothing selected)
                        if (logonDomainComboBox.SelectedIndex == -1)
                        {
                            logonDomainComboBox.SelectedIndex = 0;
                        }
                        if (logonDomainComboBox.Items.Count > 1)
                        {
                            logonDomainComboBox.Enabled = true;
                        }
                    }
                }
            }
            else
            {
                logonPanel.Visible = false;
                noLogonPanel.Visible = !logonPanel.Visible;
            }
        }

        /// <summary>
        /// No selection, for example after the item list is emptied, must not be handled as a file.
        /// The cast assumes every item is a TaggedString&lt;string&gt; whose Tag is the full file
        /// path.
        /// </summary>
        void RegistrationFileComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ComboBox)sender).SelectedItem == null)
            {
                return;
            }

            string filePath = ((TaggedString<string>)((ComboBox)sender).SelectedItem).Tag;
            try
            {
                _selectedData = Data.SharedServices.DeserializeFromXmlFile(filePath);
                if (_selectedData != null && _selectedData.Applications != null && _selectedData.Applications.Application != null)
                {
                    foreach (Data.Application a in _selectedData.Applications.Application)
                    {
                        // Only the application entry keyed "cs" supplies the instrument types
                        // listed for the file.
                        if (a.UniqueKey == "cs")
                        {
                            xmlInstrumentTypesListBox.Items.Clear();
                            if (a.InstrumentTypes != null && a.InstrumentTypes.InstrumentType != null)
                            {
                                foreach (InstrumentType i in a.InstrumentTypes.InstrumentType)
                                {
                                    xmlInstrumentTypesListBox.Items.Add(i.LocalizedName);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any read or parse error clears _selectedData, so the import button does nothing
                // for that file.
                _selectedData = null;
            }
        }

        /// <summary>
        /// The instrument type list is toggled only when Control is the sole modifier held;
        /// Control+Shift does not match.
        /// </summary>
        void ApplicationVersionLabelClick(object sender, EventArgs e)
        {
            if (ModifierKeys == Keys.Control)
            {
                instrumentTypesListBox.Visible = !instrumentTypesListBox.Visible;
            }
        }
        
        // Configuration file with servers retrieved. Fill in _availableServers with values
        void RetrieveAvailableServers()
        {
            // If the settings cannot be read, the default settings are used, so the combo always
            // has a source.
            ServersSettings settings;
            try
            {
                settings = ServersSettings.Read();
            }
            catch
            {
                // Error reading registered servers, start with default
                settings = ServersSettings.Default();
            }

            _availableServers.Clear();
            foreach (ServerAddress availableServer in settings.AvailableServers)
            {
                // Dictionary.Add throws on a duplicate Id, and that exception is not caught here.
                _availableServers.Add(availableServer.Id, availableServer);
            }
            _connectionId = settings.ConnectionId;
        }

        void RetrieveAvailableDomains(string connectionString)
        {
            // The Uri constructor runs outside the try block below, so a malformed address throws
            // here rather than yielding an empty list.
            RetrieveAvailableDomains(new Uri(connectionString));
        }

        void RetrieveAvailableDomains(Uri connection)
        {       
             _availableDomains.Clear();
             try
             {
                // Errors are swallowed, so the domain combo simply stays empty when the lookup
                // fails.
                if (Authentication.IsDomainRequired(connection))
                {
                    _availableDomains.AddRange(Authentication.GetAvailableDomains(connection));
                }
             }
            catch
            {
            }
        }

        bool IsLoginRequired(string connectionString)
        {
            // A malformed address throws UriFormatException from the constructor, before the
            // fallback to true can apply.
            return IsLoginRequired(new Uri(connectionString));
        }

        bool IsLoginRequired(Uri connection)
        {
            try
            {
                return Authentication.IsLoginRequired(connection);
            }
            catch
            {
                // Falling back to true keeps the credential inputs visible when the server cannot
                // be queried.
                return true;
            }
        }

        bool IsDomainRequired(string connectionString)
        {
            return IsDomainRequired(new Uri(connectionString));
        }

        bool IsDomainRequired(Uri connection)
        {
            try
            {
                return Authentication.IsDomainRequired(connection);
            }
            catch
            {
                // Same fallback as IsLoginRequired: the domain box is shown when the server cannot
                // be queried.
                return true;
            }
        }

        //  _availableServers ==> serverNameComboBox
        void UpdateServerNameComboBoxItems()
        {
            serverNameComboBox.Items.Clear();
            foreach (ServerAddress server in _availableServers.Values)
            {
                // A server with no name is shown under the local server text. Selecting the
                // matching item raises the selection handler, which sets the address label.
                TaggedString<string> item = new TaggedString<string>(server.Id, server.Name ?? Properties.Resources.LocalServer);
                serverNameComboBox.Items.Add(item);
                if (server.Id == _connectionId)
                {
                    serverNameComboBox.SelectedItem = item;
                }
            }
        }

        void UpdateServerNameComboBoxVisibility()
        {
            // A lone server keeps its combo hidden but still selects index 0, so its address
            // reaches serverAddressLabel. With no items the label keeps the text from the
            // resources.
            switch (serverNameComboBox.Items.Count)
            {
                case 0:
                    serverNameComboBox.Visible = false;
                    serverNameLabel.Visible = serverNameComboBox.Visible;
                    break;
                case 1:
                    serverNameComboBox.Visible = false;
                    serverNameLabel.Visible = serverNameComboBox.Visible;
                    serverNameComboBox.SelectedIndex = 0;
                    break;
                default:
                    serverNameComboBox.Visible = true;
                    serverNameLabel.Visible = serverNameComboBox.Visible;
                    break;
            }
        }

		// Returns null if the file is not a registration data file, string.Empty if
        // the file carries no version, or the version string of the file otherwise.
        string GetChemStationRegistrationXmlVersion(string filePath)
        {
            try
            {
			    // Any exception, such as a file that is not in the expected XML form, falls
			    // through to the null result, so ordinary XML files are treated as not being
			    // registration files.
			    Data.SharedServices applicationData = Data.SharedServices.DeserializeFromXmlFile(filePath);
                if (applicationData != null)
                {
	                if (applicationData.Applications != null && applicationData.Applications.Application != null)
	                {
		                foreach (Data.Application a in applicationData.Applications.Application)
		                {
			                // The first application entry keyed "cs" decides the result; later
			                // entries are ignored.
			                if (a.UniqueKey == "cs")
			                {
                                return (a.Version == null) ? string.Empty : a.Version;
			                }
		                }
	                }
                }
            }
            catch
            {}
			return null;
        }
    }
}
