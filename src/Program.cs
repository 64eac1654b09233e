/*
 * Registers and removes an application, its instrument types, roles, permissions and instrument
 * controllers on a Shared Services server, driven either by command-line switches or by one of two
 * forms. Main runs Initialize and then ParseArguments, which fills static flags and logon fields.
 * In command-line mode DoWork then loads the XML data file, logs on and acts on each flag in a
 * fixed order, while the UI modes hand control to SimpleUIForm or MainForm. All methods share
 * static state: the connection made by the LogOn overloads, the cached server application, the
 * deserialized data model and the parsed options. LogOn must therefore succeed before any method
 * that touches the server.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Windows.Forms;

using Agilent.OpenLab.SharedServices;
using Agilent.OpenLab.SharedServices.Common;
using Agilent.OpenLab.SharedServices.Security;

using Agilent.ChemStation.Tools.OLDataManager.Properties;

using Application = Agilent.OpenLab.SharedServices.Application;

namespace Agilent.ChemStation.Tools.OLDataManager
{
	static class Program
	{
		#region Constants
		/// <summary>
		/// Initialize copies these four defaults into the logon fields before parsing, so any /URL,
		/// /User, /Password or /Ticket switch overrides them.
		/// </summary>
		internal const string DefaultLogOnUrl = @"net.pipe://localhost/Agilent/OpenLAB/";
		internal const string DefaultLogonUser = @"";
		internal const string DefaultLogonPassword = @"";
		internal const string DefaultLogonTicket = @"";

		// configuration file defines applications, instrument types and permissions
		internal const string ConfigFileName = @"RegisterCSData.xml";
		// password used for encryption of instrument users
		private static string SymmetricEncryptionPassword = @"<symmetric-encryption-password>";

		// ChemStation application name and key
		internal const string Application_Name = @"ChemStation";
		/// <summary>
		/// Serves as the server UniqueKey used to find or create the application, and also as the
		/// prefix RemoveAllChemStationPermissions matches against permission keys, ignoring case.
		/// </summary>
		internal const string Application_Key = @"cs";

		// attribute names
		internal const string ApplicationVersion_AttributeName = @"Version";
		internal const string CSInstrumentTypeID_AttributeName = @"ChemStationInstrumentTypeID";
		internal const string CSInstrumentTypesVersion_AttributeName = @"ChemStationInstrumentTypesVersion";
		/// <summary>
		/// AddChemStationController stores the program path under this attribute, and
		/// RemoveAllChemStationControllers treats its presence as the mark of a controller to
		/// delete.
		/// </summary>
		internal const string CSProgramPath_AttributeName = @"ChemStationProgramPath";
		
		/// <summary>
		/// Both prefixes get a decimal slot index appended, so an attribute key is
		/// CSInstrumentUserNamePrefix followed by "3", and the name and encrypted password with the
		/// same index belong together.
		/// </summary>
		internal const string CSInstrumentUserNamePrefix = @"ChemStationInstrumentUserName";
		internal const string CSInstrumentPasswordPrefix = @"ChemStationInstrumentUserEncryptedPassword";
		#endregion

		#region Fields
		/// <summary>
		/// Replaced by each LogOn overload; every server call below reads it, so it is null until a
		/// logon succeeds.
		/// </summary>
		internal static Connection connection;
		/// <summary>
		/// Cache of the server application found by Application_Key; AddApplication and
		/// ApplicationVersion fill it, and the Application property reads it.
		/// </summary>
		internal static Application application;
		/// <summary>
		/// True unless ParseArguments sees no arguments, /Admin or /UI. It also decides whether the
		/// LogOn* properties read the parsed fields or the form.
		/// </summary>
		internal static bool commandLineMode;
		internal static string logonUrl;
		internal static string logonUser;
		internal static string logonPassword;
		internal static string logonTicket;
		internal static bool logonUI;                       // simple logon UI (URL / user / password)
		internal static MainForm mainForm;                  // in cmd line mode, the 'MainForm' == null
		internal static Data.SharedServices data;			// define applications, instrument types and permissions
		/// <summary>
		/// Set by /Add. DoWork deserializes this file again, so the path given to /Add is the one
		/// used for registration.
		/// </summary>
		internal static string dataFileName = ConfigFileName;
		internal static bool registerData;					// add data from 'RegisterCSData.xml' to Shared Services database
		internal static bool unregisterData;				//   unregister data
		internal static bool addLocalHostAsController;		// register local host as controller
		internal static string controllerName;				// controller name (defaults to host name)
		internal static string applicationCorePath;			// path to ChemStation (defaults to 'Application.StartupPath')
		/// <summary>
		/// Base for the built-in instrument user names and their passwords when no /InstrumentUsers
		/// file is given.
		/// </summary>
		internal static string instrumentUserPrefix = @"CSIUser";
		internal static string instrumentUserFilePath;		// path to CSV file with user names and passwords
		internal static bool checkForController;
		internal static bool removeController;
		internal static bool removeAllControllers;
		internal static bool removeApplicationControllers;
		internal static bool remoteAIC;
		/// <summary>
		/// Replaced by /Language and exposed through Culture; otherwise it keeps the UI culture of
		/// the starting thread.
		/// </summary>
		internal static CultureInfo culture = CultureInfo.CurrentUICulture;
		#endregion

		#region App. entry point
		// 'STAThreadAttribute'  
		// ...applies to our user interface implemented using 'System.Windows.Forms.Form'
		// ...means using apartment threads (single-threaded apartment)
		[STAThread]
		static int Main(string[] args)
		{
			// Both calls must run before the first form is created, which is why they come before
			// argument parsing.
			System.Windows.Forms.Application.EnableVisualStyles();
			System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

			var rc = ReturnCode.NoError;

			// Step 1
			rc = Initialize();

			// Each step returns a ReturnCode whose integer value becomes the process exit code, so
			// the first failure ends the run.
			if (rc != ReturnCode.NoError)
				return (int)rc;

			// Step 2
			rc = ParseArguments(args);

			if (rc != ReturnCode.NoError)
				return (int)rc;

			// Step 3
			if (commandLineMode)
			{
				// unattended
				rc = DoWork();

				if (rc != ReturnCode.NoError)
					return (int)rc;
			}
			else
			{
				// logonUI wins over /Admin. With /UI anywhere in the arguments, or no arguments at
				// all, the simple logon form is shown even if /Admin also appears.
				if (logonUI)
				{
					// logon dialog (URL, user, password)
					Form f = new SimpleUIForm();

					System.Windows.Forms.Application.Run(f);
				}
				else
				{
					// UI mode
					rc = PrepareWork();

					if (rc != ReturnCode.NoError)
						return (int)rc;

					mainForm = new MainForm();

					System.Windows.Forms.Application.Run(mainForm);
				}
			}

			// After a form closes, the result is NoError; only command-line mode reports work
			// failures through this code.
			return (int)rc;
		}

		#endregion

		#region Methods
		internal static Connection Connection
		{
			get { return connection; }
		}

		/// <summary>
		/// These three return the parsed values in every mode, unlike the LogOn* properties below.
		/// </summary>
		internal static string CommandLineLogOnUrl
		{
			get { return logonUrl; }
		}

		internal static string CommandLineLogOnUser
		{
			get { return logonUser; }
		}

		internal static string CommandLineLogOnPassword
		{
			get { return logonPassword; }
		}

		/// <summary>
		/// Outside command-line mode these read mainForm, so they need MainForm to exist already;
		/// with mainForm null the access throws.
		/// </summary>
		internal static string LogOnUrl
		{
			get
			{
				if (commandLineMode)
					return logonUrl;
				else
					return mainForm.LogonUrl;
			}
		}

		internal static string LogOnUser
		{
			get
			{
				if (commandLineMode)
					return logonUser;
				else
					return mainForm.LogonUser;
			}
		}

		internal static string LogOnPassword
		{
			get
			{
				if (commandLineMode)
					return logonPassword;
				else
					return mainForm.LogonPassword;
			}
		}

		internal static string LogOnTicket
		{
			get
			{
				if (commandLineMode)
					return logonTicket;
				else
					return mainForm.LogonPassword;
			}
		}

		/// <summary>
		/// When nothing is cached, reading this property creates the application on the server
		/// through AddApplication. Callers that only read it, such as ResetApplicationVersion and
		/// AddChemStationController, can therefore add it.
		/// </summary>
		internal static Application Application
		{
			get
			{
				if (application == null)
					AddApplication();

				return application;
			}

			set { application = value; }
		}

		/// <summary>
		/// Unlike Application, this never creates anything. It returns null when the application
		/// cannot be found, an empty string when the application lacks the CSInstrumentTypesVersion
		/// attribute, and otherwise that attribute's value. A found application is cached in the
		/// field for later reads.
		/// </summary>
		internal static string ApplicationVersion
		{
			get
			{
				string version = null;

				// server returns NULL application when not found

				// server *throws exception* if UniqueKey is not found !!!!!!!!!

				if (application == null)
				{
					try
					{
						Application app = Connection.Applications.Find(Application_Key);

						if (app != null)
						{
							application = app;
						}
					}
					catch (ApplicationNotFoundException)
					{
						// 'Applications.Find' fails with exception if it can't find it!!!!
					}
				}

				if (application != null)
				{
					if (!application.Attributes.TryGet<string>(CSInstrumentTypesVersion_AttributeName, out version))
						version = string.Empty;
				}

				return version;
			}
		}

		internal static CultureInfo Culture
		{
			get { return culture; }
		}

		/// <summary>
		/// Resets the logon fields to the defaults and always returns NoError.
		/// </summary>
		static ReturnCode Initialize()
		{
			logonUrl = DefaultLogOnUrl;
			logonUser = DefaultLogonUser;
			logonPassword = DefaultLogonPassword;
			logonTicket = DefaultLogonTicket;

			return ReturnCode.NoError;
		}

		/// <summary>
		/// Starts in command-line mode and walks the arguments once, left to right, so later
		/// switches overwrite earlier values. With /Local:A /CheckForController, the controller
		/// name ends up as the machine name. An unknown switch or a missing required value prints
		/// to the error stream and returns at once with InvalidArgument, leaving the flags set so
		/// far in place.
		/// </summary>
		static ReturnCode ParseArguments(string[] arguments)
		{
			commandLineMode = true;

			Queue<string> args = new Queue<string>(arguments);

			// no arguments ?  ==>  logon ui mode
			if (args.Count == 0)
			{
				commandLineMode = false;
				logonUI = true;
				return ReturnCode.NoError;
			}

			while (args.Count > 0)
			{
				string argument = args.Dequeue();

				// unnamed argument  ==>  ignore
				if (string.IsNullOrEmpty(argument))
					continue;

				// parameters must start with '/' or '-'
				if (Array.IndexOf(new char[] { '/', '-' }, argument[0]) == -1)
				{
					// argument[0] exists here because empty arguments were skipped above.
					Console.Error.WriteLine("Syntax error: invalid argument \"" + argument + "\"");
					return ReturnCode.InvalidArgument;
				}

				// split parameter name from value (if any)
				string parameter = argument.Substring(1);
				string parameterValue = null;

				int parameterValueIndex = parameter.IndexOfAny(new char[] { ':', '=' });

				if (parameterValueIndex >= 0)
				{
					parameterValue = parameter.Substring(parameterValueIndex + 1);
					parameter = parameter.Substring(0, parameterValueIndex);
				}

				// User
				if (string.Compare(parameter, "User", StringComparison.OrdinalIgnoreCase) == 0)
				{
					if (parameterValue == null)
					{
						Console.Error.WriteLine("Syntax error: missing argument for \"" + argument + "\"");
						return ReturnCode.InvalidArgument;
					}

					logonUser = parameterValue;
				}

					// Password
				else if (string.Compare(parameter, "Password", StringComparison.OrdinalIgnoreCase) == 0)
				{
					if (parameterValue == null)
					{
						Console.Error.WriteLine("Syntax error: missing argument for \"" + argument + "\"");
						return ReturnCode.InvalidArgument;
					}

					logonPassword = parameterValue;
				}

					// Ticket
				else if (string.Compare(parameter, "Ticket", StringComparison.OrdinalIgnoreCase) == 0)
				{
					if (parameterValue == null)
					{
						Console.Error.WriteLine("Syntax error: missing argument for \"" + argument + "\"");
						return ReturnCode.InvalidArgument;
					}

					logonTicket = parameterValue;
				}

					// URL
				else if (string.Compare(parameter, "URL", StringComparison.OrdinalIgnoreCase) == 0)
				{
					if (parameterValue == null)
					{
						Console.Error.WriteLine("Syntax error: missing argument for \"" + argument + "\"");
						return ReturnCode.InvalidArgument;
					}

					logonUrl = parameterValue;
				}

					// Register CS types
				else if (string.Compare(parameter, "Add", StringComparison.OrdinalIgnoreCase) == 0 || string.Compare(parameter, "AddCsTypes", StringComparison.OrdinalIgnoreCase) == 0)
				{
					// The XML is loaded here as well as in DoWork. Only a missing file is caught
					// here; other read errors propagate out of ParseArguments.
					registerData = true;

					// optional xml filename argument
					try
					{
						if (parameterValue == null)
						{
							dataFileName = ConfigFileName;
							data = Data.SharedServices.DeserializeFromXmlFile(ConfigFileName);
						}
						else
						{
							dataFileName = parameterValue;
							data = Data.SharedServices.DeserializeFromXmlFile(parameterValue);
						}

					}
					catch (FileNotFoundException ex)
					{
						Console.Error.WriteLine(ex.Message);
						return ReturnCode.FileNotFound;
					}
				}

					// uneregister CS types
				else if (string.Compare(parameter, "RemoveCsTypes", StringComparison.OrdinalIgnoreCase) == 0)
				{
					unregisterData = true;
				}

					// remove Chemstation controller
				else if (string.Compare(parameter, "RemoveController", StringComparison.OrdinalIgnoreCase) == 0)
				{
					// RemoveController, Local, Remote and CheckForController all share
					// controllerName, which defaults to the machine name when no value follows.
					removeController = true;

					// optional name argument
					if (parameterValue == null)
					{
						// use local host
						controllerName = Environment.MachineName;
					}
					else
					{
						controllerName = parameterValue;
					}
				}

					// remove Chemstation controllers
				else if (string.Compare(parameter, "RemoveCsControllers", StringComparison.OrdinalIgnoreCase) == 0)
				{
					removeApplicationControllers = true;
				}

					// remove all controllers
				else if (string.Compare(parameter, "RemoveAllControllers", StringComparison.OrdinalIgnoreCase) == 0)
				{
					removeAllControllers = true;
				}

					// add local host as ChemStation controller
				else if (string.Compare(parameter, "Local", StringComparison.OrdinalIgnoreCase) == 0 ||
						string.Compare(parameter, "RegisterAsCsController", StringComparison.OrdinalIgnoreCase) == 0)
				{
					addLocalHostAsController = true;
					// remoteAIC is reset, so a later /Local undoes an earlier /Remote.
					// /InstrumentUsers checks both flags, so it must come after /Remote in the
					// argument list.
					remoteAIC = false;

					// optional name argument
					if (parameterValue == null)
					{
						// use local host
						controllerName = Environment.MachineName;
					}
					else
					{
						controllerName = parameterValue;
					}
				}

					// add local host as ChemStation remote controller
				else if (string.Compare(parameter, "Remote", StringComparison.OrdinalIgnoreCase) == 0)
				{
					addLocalHostAsController = true;
					remoteAIC = true;

					// optional name argument
					if (parameterValue == null)
					{
						// use local host
						controllerName = Environment.MachineName;
					}
					else
					{
						controllerName = parameterValue;
					}
				}

					// path to file with instrument users and passwords
				else if (string.Compare(parameter, "InstrumentUsers", StringComparison.OrdinalIgnoreCase) == 0)
				{
					// Accepted only once /Remote has been parsed. The file is checked for
					// existence now but read later in SetInstrumentUsers.
					if (!addLocalHostAsController || !remoteAIC)
					{
						Console.Error.WriteLine("Syntax error: missing argument for \"" + argument + "\"");
						return ReturnCode.InvalidArgument;
					}

					if (parameterValue == null)
					{
						Console.Error.WriteLine("Syntax error: missing argument for \"" + argument + "\"");
						return ReturnCode.InvalidArgument;
					}

					instrumentUserFilePath = parameterValue;

					if (!File.Exists(instrumentUserFilePath))
					{
						Console.Error.WriteLine("File not found (" + instrumentUserFilePath + ")");
						return ReturnCode.FileNotFound;
					}
				}

				else if (string.Compare(parameter, "CheckForController", StringComparison.OrdinalIgnoreCase) == 0)
				{
					checkForController = true;

					// optional name argument
					if (parameterValue == null)
					{
						// use local host
						controllerName = Environment.MachineName;
					}
					else
					{
						controllerName = parameterValue;
					}
				}

					// path to ChemStation
				else if (string.Compare(parameter, "CsCorePath", StringComparison.OrdinalIgnoreCase) == 0)
				{
					if (parameterValue == null)
					{
						Console.Error.WriteLine("Syntax error: missing argument for \"" + argument + "\"");
						return ReturnCode.InvalidArgument;
					}

					applicationCorePath = parameterValue;
				}

					// language
				else if (string.Compare(parameter, "Language", StringComparison.OrdinalIgnoreCase) == 0)
				{
					if (parameterValue == null)
					{
						Console.Error.WriteLine("Syntax error: missing argument for \"" + argument + "\"");
						return ReturnCode.InvalidArgument;
					}

					try
					{
						// CultureInfo rejects unknown culture names with an exception, and any
						// exception here becomes InvalidLanguage.
						culture = new CultureInfo(parameterValue);
					}
					catch
					{
						Console.Error.WriteLine("Syntax error: invalid language \"" + parameterValue + "\"");
						return ReturnCode.InvalidLanguage;
					}
				}

					// silent
				else if (string.Compare(parameter, "Silent", StringComparison.OrdinalIgnoreCase) == 0 ||
						string.Compare(parameter, "s", StringComparison.OrdinalIgnoreCase) == 0)
				{
					// ignore, no longer supported
				}

					// admin ui mode
				else if (string.Compare(parameter, "Admin", StringComparison.OrdinalIgnoreCase) == 0)
				{
					// /Admin opens MainForm unless /UI also appears, because Main checks logonUI
					// first.
					commandLineMode = false;
				}

					// logon ui mode
				else if (string.Compare(parameter, "UI", StringComparison.OrdinalIgnoreCase) == 0)
				{
					commandLineMode = false;
					logonUI = true;
				}

					// invalid argument
				else
				{
					Console.Error.WriteLine("Syntax error: invalid option \"" + argument + "\"");
					return ReturnCode.InvalidArgument;
				}
			}

			return ReturnCode.NoError;
		}

		/// <summary>
		/// Chooses the Connection constructor from the current credentials. With no user and no
		/// ticket it uses the URL alone, with a ticket but no user it uses the ticket, and with a
		/// user it also takes the password. Every failure is rethrown as LogOnFailedException, with
		/// the original kept as the inner exception.
		/// </summary>
		internal static void LogOn()
		{
			try
			{
				// use logon credentials (URL, user, password)
				if (string.IsNullOrEmpty(LogOnUser))
				{
					if (string.IsNullOrEmpty(LogOnTicket))
						LogOn(LogOnUrl);
					else
						LogOn(LogOnUrl, LogOnTicket);
				}
				else
				{
					// "DOMAIN\name" or "DOMAIN/name" splits into two parts, passed as user plus
					// domain. A name with no separator, or with more than one, is passed whole as
					// the user.
					string[] s = LogOnUser.Split(new char[] { '\\', '/' });

					if (s.Length == 2)
					{
						// domain \ user, password
						LogOn(LogOnUrl, s[1], s[0], LogOnPassword);
					}
					else
					{
						// user, password
						LogOn(LogOnUrl, LogOnUser, LogOnPassword);
					}
				}
			}
			catch (System.ServiceModel.EndpointNotFoundException ex)
			{
				throw new LogOnFailedException("Error: cannot connect to Agilent Shared Services." + System.Environment.NewLine +
												System.Environment.NewLine + ex.Message, ex);
			}
			catch (Agilent.OpenLab.SharedServices.Security.UserAuthenticationException ex)
			{
				throw new LogOnFailedException("Error: logon failed." + System.Environment.NewLine +
												System.Environment.NewLine + ex.Message, ex);
			}
			catch (Exception ex)
			{
				throw new LogOnFailedException("Error: logon failed." + System.Environment.NewLine +
												System.Environment.NewLine + "Unknown exception:" + System.Environment.NewLine +
												ex.Message, ex);
			}

			// Runs only when no exception was thrown above, so the data model never receives a
			// connection from a failed logon.
			Agilent.ChemStation.Tools.OLDataManager.Data.SharedServices.Connection = Connection;
		}

		/// <summary>
		/// Each overload replaces the static connection, overwriting the previous one.
		/// </summary>
		internal static void LogOn(string connectionString)
		{
			connection = new Connection(connectionString);
		}

		internal static void LogOn(string connectionString, string logOnTicket)
		{
			connection = new Connection(connectionString, logOnTicket);
		}

		internal static void LogOn(string connectionString, string logOnUser, string logOnPassword)
		{
			connection = new Connection(connectionString, logOnUser, logOnPassword);
		}

		internal static void LogOn(string connectionString, string logOnUser, string logOnDomain, string logOnPassword)
		{
			connection = new Connection(connectionString, logOnUser, logOnDomain, logOnPassword);
		}

		/// <summary>
		/// Checks the data file's applications in order. The first one with a Version decides the
		/// outcome, provided the server also reports a version: file 2 and server 2 prints a
		/// warning and skips persisting, while file 3 and server 2 breaks out and persists the
		/// whole model. Files without versions, or a server reporting none, also persist. The
		/// method always returns true.
		/// </summary>
		internal static bool AddData()
		{
			if (data != null)
			{
				// skip registration if data is already present (server doesn't support upgrades)
				if (data.Applications != null && data.Applications.Application != null)
				{
					foreach (Data.Application a in data.Applications.Application)
					{
						if (!string.IsNullOrEmpty(a.Version) && (!string.IsNullOrEmpty(ApplicationVersion)))
						{
							// follow-up versions not registered for the moment (no version handling in Shared Services)
							if (a.Version != ApplicationVersion)
								break;

							Console.WriteLine("Warning: ChemStation data for version " + ApplicationVersion + " already present.");
							return true;
						}
					}
				}

				data.PersistWithChildren();
			}

			return true;
		}

		/// <summary>
		/// Reuses the server application found by Application_Key when there is one. Otherwise it
		/// builds a new application named Application_Name and marked Controlling, and stores it in
		/// the field before Create. Inside the try, a local variable shadows the field, hence the
		/// Program. prefix.
		/// </summary>
		internal static void AddApplication()
		{
			// already added ?
			// application may not exist (exception thrown by server) ==> continue
			try
			{
				Application application = Connection.Applications.Find(Application_Key);

				if (application != null)
				{
					Program.application = application;
					return;
				}
			}
			catch (ApplicationNotFoundException)
			{
				// throws exception if it can't find it!!!!
			}

			// add new application
			Application appl = new Application(Application_Key);

			appl.Name = Application_Name;
			appl.Controlling = true;     // DOES NOT exist in RegsiterAppendUtility !!!!

			application = appl;

			application.Create(connection);
		}

		/// <summary>
		/// Persists the instrument types of each data-file application whose UniqueKey equals
		/// Application_Key, parented to the server application with that key. Find throws when the
		/// key is unknown, so that application has to exist first.
		/// </summary>
		internal static void AddChemStationDrivers()
		{
			if (data != null)
			{
				if (data.Applications != null && data.Applications.Application != null)
				{
					foreach (Data.Application a in data.Applications.Application)
					{
						if (a.UniqueKey == Application_Key)
						{
							if (a.InstrumentTypes != null)
							{
								a.InstrumentTypes.PersistWithChildren(Connection.Applications.Find(a.UniqueKey));
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Works on a list copied before any deletion. It removes every driver owned by
		/// Application_Key or owned by no application, then clears the stored version attribute.
		/// ResetApplicationVersion goes through the Application property, so it can create the
		/// application if absent.
		/// </summary>
		internal static void RemoveAllChemStationDrivers()
		{
			List<InstrumentDriver> drivers = new List<InstrumentDriver>(connection.Drivers.GetAllDrivers());
			bool found = false;

			foreach (InstrumentDriver driver in drivers)
			{
				if (driver.Application != null && driver.Application.UniqueKey == Application_Key)
				{
					Console.WriteLine("...removing instrument type \"" + driver.Name + "\"...");
					driver.Delete();
					found = true;
				}
					// remove instrument types with NULL application (created by Chemstation before CS-04)
				else if (driver.Application == null)
				{
					Console.WriteLine("...removing instrument type \"" + driver.Name + "\"...");
					driver.Delete();
					found = true;
				}
			}

			if (!found)
			{
				Console.WriteLine("...no instrument type found...");
			}

			// all versions for all instrument types are gone ==> cleanup application version
			ResetApplicationVersion();

			// In command-line mode mainForm is null, so no form is refreshed.
			if (mainForm != null)
			{
				mainForm.UpdateApplicationVersion();
			}
		}

		internal static void AddChemStationRoles()
		{
			if (data != null)
			{
				if (data.Applications != null && data.Applications.Application != null)
				{
					foreach (Data.Application a in data.Applications.Application)
					{
						if (a.UniqueKey == Application_Key)
						{
							if (a.Roles != null)
							{
								a.Roles.PersistWithChildren(Connection.Applications.Find(a.UniqueKey));
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Works on a copied list and deletes each role whose name starts with Application_Name, in
		/// any letter case.
		/// </summary>
		internal static void RemoveAllChemStationRoles()
		{
			List<Role> roles = new List<Role>(connection.Security.GetAllRoles());
			bool found = false;

			foreach (Role role in roles)
			{
				if (role.Name.StartsWith(Application_Name, StringComparison.OrdinalIgnoreCase))
				{
					Console.WriteLine("...removing role \"" + role.Name + "\"...");
					role.Delete();
					found = true;
				}
			}

			if (!found)
			{
				Console.WriteLine("...no roles found...");
			}
		}

		internal static void AddChemStationPermissions()
		{
			if (data != null)
			{
				if (data.Applications != null && data.Applications.Application != null)
				{
					foreach (Data.Application a in data.Applications.Application)
					{
						if (a.UniqueKey == Application_Key)
						{
							if (a.Permissions != null)
							{
								a.Permissions.PersistWithChildren();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Selects by permission key rather than display name, using Application_Key as a
		/// case-insensitive prefix; the name only appears in the log.
		/// </summary>
		internal static void RemoveAllChemStationPermissions()
		{
			List<Permission> permissions = new List<Permission>(connection.Security.GetAllPermissions());
			bool found = false;

			foreach (Permission permission in permissions)
			{
				if (permission.Key.StartsWith(Application_Key, StringComparison.OrdinalIgnoreCase))
				{
					Console.WriteLine("...removing permission \"" + permission.Name + "\"...");
					permission.Delete();
					found = true;
				}
			}

			if (!found)
			{
				Console.WriteLine("...no permissions found...");
			}
		}

		/// <summary>
		/// An empty name defaults to the machine name and an empty path to the folder of the
		/// running executable. Returns true when the controller is created. Returns false when a
		/// controller with that name exists, after optionally refreshing its instrument users, and
		/// DoWork then reports AddingControllerFailed.
		/// </summary>
		internal static bool AddChemStationController(string name, string csCorePath, bool remote)
		{
			if (string.IsNullOrEmpty(name))
			{
				name = Environment.MachineName;
			}

			if (string.IsNullOrEmpty(csCorePath))
			{
				csCorePath = System.Windows.Forms.Application.StartupPath;
			}

			// 'NetworkLocation' must be fully qualified
			IPGlobalProperties ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
			// IPGlobalProperties.HostName is the local computer's host name, independent of the
			// name argument, so a custom name only labels the controller.
			String hostName = ipGlobalProperties.HostName;

			Console.WriteLine("...adding controller \"" + name + "\" (" + hostName + ")...");

			InstrumentController controller = new InstrumentController
			{
				Name = name,
				NetworkLocation = new NetworkLocation(hostName)
			};

			// This attribute is how RemoveAllChemStationControllers later recognizes controllers
			// added here.
			controller.Attributes.Set<string>(CSProgramPath_AttributeName, csCorePath);

			if (remote)
			{
				controller.CanBeControlledRemotely = true;

				// Remote controllers get instrument user names and encrypted passwords as
				// attributes before Create, so these are stored together with the controller.
				SetInstrumentUsers(controller);
			}

			// Reading Application may create the server application first.
			controller.InstalledApplications.Add(Application);

			try
			{
				controller.Create(connection);
			}
			catch (InstrumentControllerAlreadyExistsException)
			{
				Console.WriteLine("...skipped adding controller \"" + name + "\" (already present)...");

				// in some test cases, the instrument users path is used after initial registration
				if (instrumentUserFilePath != null)
				{
					// The existing controller is matched by name, ignoring case. Its users are
					// rewritten only when both this request and that controller are remote, but
					// Update runs and the message prints either way.
					List<InstrumentController> controllers = new List<InstrumentController>(connection.Controllers.GetAllControllers());

					foreach (InstrumentController c in controllers)
					{
						if (c.Name.Equals(controller.Name, StringComparison.OrdinalIgnoreCase))
						{
							if (remote && c.CanBeControlledRemotely)
								SetInstrumentUsers(c);

							c.Update();
							Console.WriteLine("...updated instrument users for controller \"" + name + "\"...");
							break;
						}
					}
				}

				return false;
			}

			return true;
		}

		/// <summary>
		/// Writes numbered pairs of attributes, the user name in clear and the password encrypted
		/// with SymmetricEncryption. The source is built-in names, an XML file, or a text file of
		/// name=password lines. The index advances for every entry or line, valid or not, so a slot
		/// number matches the entry's position and a bad entry leaves its slot unwritten.
		/// </summary>
		private static void SetInstrumentUsers(InstrumentController instrumentController)
		{
			// no file specified ?  => build-in Chemstation users "CSIUser0" .. "CSIUser10"
			if (instrumentUserFilePath == null)
			{
				// Fills slots 0 to 10. Slot 3, for example, gets the name UserDomainName\ +
				// instrumentUserPrefix + "3" and, as its password, the encrypted form of
				// instrumentUserPrefix + "3".
				for (int i = 0; i < 11; i++)
				{
					// user name remains unencrypted
					instrumentController.Attributes.Set<string>(CSInstrumentUserNamePrefix + i.ToString(CultureInfo.InvariantCulture), Environment.UserDomainName + @"\" + instrumentUserPrefix + i.ToString(CultureInfo.InvariantCulture));
					// password is stored encrypted
					instrumentController.Attributes.Set<string>(CSInstrumentPasswordPrefix + i.ToString(CultureInfo.InvariantCulture), SymmetricEncryption.EncryptString(instrumentUserPrefix + i.ToString(CultureInfo.InvariantCulture), SymmetricEncryptionPassword));
				}
			}
			// file specified  =>  external users file
			else
			{
				Console.WriteLine("...updating instrument users using file " + instrumentUserFilePath + "...");

				// The .xml extension, in any letter case, selects the XML reader; every other
				// extension is read as text.
				if (instrumentUserFilePath.EndsWith(@".xml", StringComparison.InvariantCultureIgnoreCase))
				{
					CSInstrumentUsers.users users = CSInstrumentUsers.users.DeserializeFromXmlFile(instrumentUserFilePath);

					int i = 0;

					// An entry missing either name or password is logged and skipped. If the third
					// entry is bad, slot 2 is not written and the fourth entry writes slot 3.
					foreach (CSInstrumentUsers.InstrumentUser user in users.user)
					{
						if (!string.IsNullOrEmpty(user.UserName) && !string.IsNullOrEmpty(user.Password))
						{
							Console.WriteLine("   ...updating instrument user #" + i.ToString(CultureInfo.InvariantCulture) + " to " + user.UserName);
							// user names remain unencrypted
							instrumentController.Attributes.Set<string>(CSInstrumentUserNamePrefix + i.ToString(CultureInfo.InvariantCulture), user.UserName);
							// passwords are stored encrypted
							instrumentController.Attributes.Set<string>(CSInstrumentPasswordPrefix + i.ToString(CultureInfo.InvariantCulture), SymmetricEncryption.EncryptString(user.Password, SymmetricEncryptionPassword));
						}
						else
						{
							Console.WriteLine("...Error while processing user #" + i.ToString() + " of file " + instrumentUserFilePath);
						}

						i++;
					}
				}
					// txt. file with each line in form "User=Password"
				else
				{
					StreamReader fileStream = File.OpenText(instrumentUserFilePath);

					int i = 0;

					{
						string line;

						while ((line = fileStream.ReadLine()) != null)
						{
							// Splitting into at most two parts keeps any further '=' in the
							// password, so "lab=a=b" gives user "lab" and password "a=b". Lines
							// without '=', blank ones included, are logged and still use up an
							// index.
							string[] parts = line.Split(new char[] { '=' }, 2);

							if (parts.Length == 2)
							{
								Console.WriteLine("   ...updating instrument user #" + i.ToString(CultureInfo.InvariantCulture) + " to " + parts[0]);

								// user names remain unencrypted
								instrumentController.Attributes.Set<string>(CSInstrumentUserNamePrefix + i.ToString(CultureInfo.InvariantCulture), parts[0]);
								// passwords are stored encrypted
								instrumentController.Attributes.Set<string>(CSInstrumentPasswordPrefix + i.ToString(CultureInfo.InvariantCulture), SymmetricEncryption.EncryptString(parts[1], SymmetricEncryptionPassword));
							}
							else
							{
								Console.WriteLine("...Error parsing line #" + i.ToString() + " of file " + instrumentUserFilePath);
							}

							i++;
						}

						fileStream.Close();
					}
				}
			}
		}

		/// <summary>
		/// Queries WMI Win32_ComputerSystem and returns PartOfDomain from the first row; no row, or
		/// a ManagementException, yields false.
		/// </summary>
		static bool IsWithinDomain()
		{
			try
			{
				ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT PartOfDomain FROM Win32_ComputerSystem");

				foreach (ManagementObject managementObject in searcher.Get())
				{
					return (bool)managementObject["PartOfDomain"];
				}
			}
			catch (ManagementException)
			{
			}

			return false;
		}

		/// <summary>
		/// Uses an exact, case-sensitive name match over all controllers, whereas the fallback
		/// lookup in AddChemStationController ignores case.
		/// </summary>
		internal static bool ControllerExists(string name)
		{
			List<InstrumentController> controllers = new List<InstrumentController>(connection.Controllers.GetAllControllers());

			foreach (InstrumentController controller in controllers)
			{
				if (controller.Name == name)
					return true;
			}

			return false;
		}

		/// <summary>
		/// Deletes every controller whose name matches exactly, so duplicates all go. Reports to
		/// the error stream and returns false when none matched.
		/// </summary>
		internal static bool RemoveController(string name)
		{
			List<InstrumentController> controllers = new List<InstrumentController>(connection.Controllers.GetAllControllers());

			bool found = false;

			foreach (InstrumentController controller in controllers)
			{
				if (controller.Name == name)
				{
					Console.WriteLine("...deleting controller \"" + controller.Name + "\"...");
					controller.Delete();
					found = true;
				}
			}

			if (!found)
			{
				Console.Error.WriteLine("Error: Could not delete controller \"" + name + "\". Controller not found.");
				return false;
			}

			return true;
		}

		/// <summary>
		/// Deletes only controllers that carry the CSProgramPath attribute written by
		/// AddChemStationController. Returns false when none had it, which DoWork prints as a
		/// warning.
		/// </summary>
		internal static bool RemoveAllChemStationControllers()
		{
			List<InstrumentController> controllers = new List<InstrumentController>(connection.Controllers.GetAllControllers());
			bool found = false;

			foreach (InstrumentController controller in controllers)
			{
				if (controller.Attributes.Contains(CSProgramPath_AttributeName))
				{
					Console.WriteLine("...deleting controller " + controller.Name + "...");
					controller.Delete();
					found = true;
				}
			}

			if (!found)
			{
				Console.WriteLine("...no controller found...");
				return false;
			}

			return true;
		}

		/// <summary>
		/// Deletes every application whose display name, not key, equals name; returns false and
		/// reports an error when none matched.
		/// </summary>
		internal static bool RemoveApplication(string name)
		{
			List<Application> applications = new List<Application>(connection.Applications.All);
			bool found = false;

			foreach (Application application in applications)
			{
				if (application.Name == name)
				{
					Console.WriteLine("...deleting application \"" + application.Name + "\"...");
					application.Delete();
					found = true;
				}
			}

			if (!found)
			{
				Console.Error.WriteLine("Error: Could not delete application \"" + name + "\". Application not found.");
				return false;
			}

			return true;
		}

		/// <summary>
		/// Deletes every controller regardless of application; returns false only when the server
		/// listed none.
		/// </summary>
		internal static bool RemoveAllControllers()
		{
			List<InstrumentController> controllers = new List<InstrumentController>(connection.Controllers.GetAllControllers());
			bool found = false;

			foreach (InstrumentController controller in controllers)
			{
				Console.WriteLine("...deleting controller " + controller.Name + "...");
				controller.Delete();
				found = true;
			}

			if (!found)
			{
				Console.Error.WriteLine("...no controller found...");
				return false;
			}

			return true;
		}

		/// <summary>
		/// Removes the CSInstrumentTypesVersion attribute and pushes the change with Update only
		/// when the attribute is present, so an absent attribute causes no server write.
		/// </summary>
		static void ResetApplicationVersion()
		{
			if (Application != null)
			{
				// remove attribute if present
				if (Application.Attributes.Keys.Contains(CSInstrumentTypesVersion_AttributeName))
				{
					Application.Attributes.Remove(CSInstrumentTypesVersion_AttributeName);
					Application.Update();
				}
			}
		}

		/// <summary>
		/// Loads the data file named by dataFileName, prompts for a missing password and logs on.
		/// It then runs the requested actions in a fixed order: unregister, register, controller
		/// check, remove all controllers, remove application controllers, remove one controller,
		/// add controller. Argument order therefore does not matter, and /RemoveController:X with
		/// /Local:X removes X and then adds it again. Logon, permission and license exceptions
		/// become return codes, shown in a message box when mainForm exists; other exceptions
		/// propagate.
		/// </summary>
		static ReturnCode DoWork()
		{
			bool returnAlreadyRegistered = false;

			try
			{
				try
				{
					data = Data.SharedServices.DeserializeFromXmlFile(dataFileName);
				}
				catch (FileNotFoundException ex)
				{
					Console.Error.WriteLine(ex.Message);
					return ReturnCode.FileNotFound;
				}

				// Prompts only when a user was given without a password. The typed value goes into
				// logonPassword, which LogOnPassword returns in command-line mode.
				if (string.IsNullOrEmpty(LogOnPassword) && LogOnUser != @"")
				{
					Console.Write("Enter Password: ");
					logonPassword = Console.ReadLine();
				}

				LogOn();

				if (mainForm == null)
				{
					Console.WriteLine("Log on succeeded...");
				}

				// remove all previous entries
				if (unregisterData)
				{
					// Unregistering runs before registering, and RemoveAllChemStationDrivers
					// clears the version attribute. With /RemoveCsTypes and /Add together,
					// ApplicationVersion then comes back empty, so AddData no longer skips and
					// persists the file's data.
					Console.WriteLine("Removing ChemStation data (drivers & permissions)...");

					RemoveAllChemStationDrivers();
					RemoveAllChemStationPermissions();

					Console.WriteLine("...ChemStation data removed.");
				}

				// add new entries
				if (registerData)
				{
					Console.WriteLine("Adding data...");

					if (AddData())
						Console.WriteLine("...data added.");
					else
					{
						Console.Error.WriteLine("Error: failed adding data.");
						returnAlreadyRegistered = true;
					}
				}

				if (checkForController)
				{
					Console.WriteLine(string.Format("Checking for controller \"{0}\"...", controllerName));

					// Stops the run with AddingControllerFailed when the name already exists,
					// before any removal or addition below.
					if (ControllerExists(controllerName))
					{
						Console.Error.WriteLine("...controller already present.");
						return ReturnCode.AddingControllerFailed;
					}

					Console.WriteLine("...controller does not exist.");
				}

				// remove 'all controllers'
				if (removeAllControllers)
				{
					Console.WriteLine("Removing all controllers...");

					if (RemoveAllControllers())
						Console.WriteLine("...all controllers removed.");
					else
						Console.WriteLine("Warning: Failed removing all controllers.");
				}

				// remove all ChemStation controllers
				if (removeApplicationControllers)
				{
					Console.WriteLine("Removing controllers...");

					if (RemoveAllChemStationControllers())
						Console.WriteLine("...controllers removed.");
					else
						Console.WriteLine("Warning: Failed removing controllers.");
				}

				// remove ChemStation controller
				if (removeController)
				{
					Console.WriteLine("Removing controller \"" + controllerName + "\"...");

					if (RemoveController(controllerName))
						Console.WriteLine("...controller removed.");
					else
					{
						Console.Error.WriteLine("Error: Failed removing controller \"" + controllerName + "\".");
						return ReturnCode.RemovingControllerFailed;
					}
				}

				// add ChemStation controller
				if (addLocalHostAsController)
				{
					if (remoteAIC)
					{
						Console.WriteLine("Adding local host (" + controllerName + ") as remote controller...");
					}
					else
					{
						Console.WriteLine("Adding local host (" + controllerName + ") as local controller...");
					}

					// Without /CsCorePath, applicationCorePath stays null and
					// AddChemStationController falls back to the startup folder.
					if (AddChemStationController(controllerName, applicationCorePath, remoteAIC))
						Console.WriteLine("...controller added.");
					else
					{
						Console.Error.WriteLine("Error: Failed adding controller \"" + controllerName + "\".");
						return ReturnCode.AddingControllerFailed;
					}
				}
			}
			// likely reason is wrong logon credentials
			catch (LogOnFailedException ex)
			{
				if (mainForm != null)
				{
					MessageBox.Show(ex.Message, Resources.Error_MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					Console.Error.WriteLine(ex.Message);
				}

				return ReturnCode.LogOnFailed;
			}
			catch (UserPermissionsException ex)
			{
				if (mainForm != null)
				{
					MessageBox.Show(ex.Message, Resources.Error_MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					Console.Error.WriteLine(ex.Message);
				}

				return ReturnCode.NoPermission;
			}
			catch (NotEnoughLicensesException ex)
			{
				if (mainForm != null)
				{
					MessageBox.Show(ex.Message, Resources.Error_MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					Console.Error.WriteLine( ex.Message );
				}

				return ReturnCode.NotEnoughLicenses;
			}

			if (returnAlreadyRegistered)
				return ReturnCode.AlreadyRegistered;

			return ReturnCode.NoError;
		}

		/// <summary>
		/// Loads ConfigFileName, a relative name resolved against the current directory, only when
		/// /Add has not already loaded a file; always returns NoError.
		/// </summary>
		static ReturnCode PrepareWork()
		{
			if (data == null)
				data = Data.SharedServices.DeserializeFromXmlFile(ConfigFileName);

			return ReturnCode.NoError;
		}
		#endregion
	}
}
