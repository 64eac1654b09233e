// Stand-in for the shared-services server: it keeps the server's data in one XML file and answers
// only on this machine. It is not the real server. The file is the one the environment variable
// SHAREDSERVICES_STORE names, else SharedServicesStore.xml beside this assembly.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Xml.Linq;
using Agilent.OpenLab.SharedServices.Common;
using Agilent.OpenLab.SharedServices.Security;

namespace Agilent.OpenLab.SharedServices
{
    internal class Store
    {
        internal const string PathVariable = "SHAREDSERVICES_STORE";

        private readonly string path;
        private readonly Connection connection;
        private int nextId;
        private int controllerLicenses;

        internal readonly List<object> items = new List<object>();
        internal readonly List<string> domains = new List<string>();
        internal bool loginRequired;

        /// <summary>
        /// Loads the store behind the URL. A host other than this machine does not answer.
        /// </summary>
        internal Store(string url, Connection connection)
        {
            string host = new Uri(url).Host;
            if (!new[] { "localhost", "127.0.0.1", Environment.MachineName, Dns.GetHostName() }.Contains(host, StringComparer.OrdinalIgnoreCase))
                throw new EndpointNotFoundException("There was no endpoint listening at " + url + ".");

            this.connection = connection;
            path = Environment.GetEnvironmentVariable(PathVariable) ??
                   Path.Combine(Path.GetDirectoryName(typeof(Store).Assembly.Location), "SharedServicesStore.xml");
            Load(XDocument.Load(path).Root);
        }

        internal void Add(Connection connection, object item)
        {
            CheckWrite(connection);
            Entity entity = item as Entity;
            if (entity != null)
            {
                entity.Id = nextId++;
                entity.CreationTimeUtc = DateTime.UtcNow;
                entity.CreatedBy = connection.CurrentUser;
            }
            if (item is Role)
                ((Role)item).Id = nextId++;

            InstrumentController controller = item as InstrumentController;
            if (controller != null)
            {
                if (items.OfType<InstrumentController>().Any(c => string.Equals(c.Name, controller.Name, StringComparison.OrdinalIgnoreCase)))
                    throw new InstrumentControllerAlreadyExistsException("Instrument controller \"" + controller.Name + "\" already exists.");
                if (items.OfType<InstrumentController>().Count() >= controllerLicenses)
                    throw new NotEnoughLicensesException("All " + controllerLicenses + " instrument controller licenses are in use.");
            }

            // an application's permissions are grouped under the application's name
            Permission permission = item as Permission;
            if (permission != null && permission.application != null)
            {
                permission.Group = items.OfType<PermissionGroup>().FirstOrDefault(g => g.Name == permission.application.Name);
                if (permission.Group == null)
                {
                    permission.Group = new PermissionGroup { Name = permission.application.Name };
                    items.Add(permission.Group);
                }
            }

            items.Add(item);
            Update(connection, item);
        }

        internal void Update(Connection connection, object item)
        {
            CheckWrite(connection);
            Entity entity = item as Entity;
            if (entity != null)
            {
                entity.LastModificationTimeUtc = DateTime.UtcNow;
                entity.LastModifiedBy = connection.CurrentUser;
            }
            Save();
        }

        internal void Remove(Connection connection, object item)
        {
            CheckWrite(connection);
            items.Remove(item);
            foreach (Role role in items.OfType<Role>())
                role.Permissions.Remove(item as Permission);
            foreach (InstrumentController controller in items.OfType<InstrumentController>())
            {
                controller.InstalledApplications.Remove(item as Application);
                controller.InstalledDrivers.Remove(item as InstrumentDriver);
            }
            if (item is Application)
                foreach (Project project in items.OfType<Project>())
                    project.Applications.Keys.Remove(((Application)item).UniqueKey);
            Save();
        }

        private static void CheckWrite(Connection connection)
        {
            if (connection.CurrentUser.readOnly)
                throw new UserPermissionsException("User \"" + connection.CurrentUser.DomainAndName + "\" may not change the server's data.");
        }

        private T Find<T>(Func<T, bool> match) where T : class
        {
            return items.OfType<T>().FirstOrDefault(match);
        }

        private User FindUser(string name)
        {
            return Find<User>(u => u.Name == name) ?? new User { Name = name };
        }

        private Application FindApplication(string key)
        {
            return Find<Application>(a => a.UniqueKey == key);
        }

        private static string Text(XElement element, string name)
        {
            return (string)element.Attribute(name);
        }

        private static bool Flag(XElement element, string name)
        {
            return (bool?)element.Attribute(name) ?? false;
        }

        private static byte[] Bytes(XElement element, string name)
        {
            string text = Text(element, name);
            return text == null ? null : Convert.FromBase64String(text);
        }

        private static T Parse<T>(XElement element, string name) where T : struct
        {
            return (T)Enum.Parse(typeof(T), Text(element, name) ?? default(T).ToString());
        }

        private void Load(XElement root)
        {
            loginRequired = Flag(root, "LoginRequired");
            controllerLicenses = (int?)root.Attribute("ControllerLicenses") ?? 0;
            nextId = (int?)root.Attribute("NextId") ?? 1;

            // elements come in the order of Save, so what an element refers to is loaded already
            foreach (XElement e in root.Elements())
            {
                switch (e.Name.LocalName)
                {
                    case "Domain":
                        domains.Add(e.Value);
                        break;
                    case "User":
                        items.Add(new User
                        {
                            Id = (int)e.Attribute("Id"),
                            PrincipalId = Text(e, "PrincipalId"),
                            Name = Text(e, "Name"),
                            Domain = Text(e, "Domain"),
                            FullName = Text(e, "FullName"),
                            Description = Text(e, "Description"),
                            password = Text(e, "Password"),
                            ticket = Text(e, "Ticket"),
                            readOnly = Flag(e, "ReadOnly")
                        });
                        break;
                    case "PermissionGroup":
                        items.Add(new PermissionGroup { Name = Text(e, "Name") });
                        break;
                    case "Permission":
                        items.Add(new Permission(null, Text(e, "Key"))
                        {
                            connection = connection,
                            Name = Text(e, "Name"),
                            Description = Text(e, "Description"),
                            Group = Find<PermissionGroup>(g => g.Name == Text(e, "Group")),
                            Type = Parse<Subsystem>(e, "Type")
                        });
                        break;
                    case "Role":
                        Role role = new Role
                        {
                            connection = connection,
                            Id = (int)e.Attribute("Id"),
                            Name = Text(e, "Name"),
                            Description = Text(e, "Description"),
                            IsReadOnly = Flag(e, "IsReadOnly"),
                            Type = Parse<Subsystem>(e, "Type")
                        };
                        role.Permissions.AddRange(e.Elements("Permission").Select(p => Find<Permission>(x => x.Key == p.Value)).Where(p => p != null));
                        items.Add(role);
                        break;
                    case "Application":
                        LoadEntity(new Application(Text(e, "Key"))
                        {
                            Controlling = Flag(e, "Controlling"),
                            AreProjectsSupported = Flag(e, "ProjectsSupported")
                        }, e);
                        break;
                    case "InstrumentDriver":
                        LoadEntity(new InstrumentDriver(Text(e, "Key"))
                        {
                            Application = FindApplication(Text(e, "Application")),
                            SmallIcon = Bytes(e, "SmallIcon"),
                            LargeIcon = Bytes(e, "LargeIcon")
                        }, e);
                        break;
                    case "InstrumentController":
                        InstrumentController controller = new InstrumentController
                        {
                            NetworkLocation = Text(e, "Host") == null ? null : new NetworkLocation(Text(e, "Host")) { Port = (int?)e.Attribute("Port") ?? 0 },
                            CanBeControlledRemotely = Flag(e, "Remote")
                        };
                        foreach (XElement a in e.Elements("InstalledApplication"))
                            controller.InstalledApplications.Add(FindApplication(a.Value));
                        foreach (XElement d in e.Elements("InstalledDriver"))
                            controller.InstalledDrivers.Add(Find<InstrumentDriver>(x => x.UniqueKey == d.Value));
                        LoadEntity(controller, e);
                        break;
                    case "Instrument":
                        LoadEntity(new Instrument
                        {
                            UniqueKey = Text(e, "Key"),
                            Parent = Text(e, "Location") == null ? null : new Entity { Name = Text(e, "Location") },
                            Controller = Find<InstrumentController>(c => c.Name == Text(e, "Controller")),
                            Application = FindApplication(Text(e, "Application")),
                            Driver = Find<InstrumentDriver>(d => d.UniqueKey == Text(e, "Driver")),
                            OwnerContactInformation = Text(e, "Owner"),
                            Printer = Text(e, "Printer") == null ? null : new Entity { Name = Text(e, "Printer") },
                            Configured = e.Attribute("ConfiguredBy") != null,
                            LastConfigurationTimeUtc = (DateTime?)e.Attribute("Configured") ?? default(DateTime),
                            LastConfiguredBy = FindUser(Text(e, "ConfiguredBy")),
                            IsLocked = Flag(e, "Locked"),
                            Status = new InstrumentStatus
                            {
                                State = Parse<InstrumentState>(e, "State"),
                                CurrentRun = Text(e, "Run") == null ? null : new Run { Title = Text(e, "Run") }
                            }
                        }, e);
                        break;
                    case "Project":
                        Project project = new Project
                        {
                            UniqueKey = Text(e, "Key"),
                            Parent = Text(e, "Group") == null ? null : new Entity { Name = Text(e, "Group") }
                        };
                        foreach (XElement a in e.Elements("Application"))
                            project.Applications.Keys.Add(a.Value);
                        LoadEntity(project, e);
                        break;
                }
            }
        }

        private void LoadEntity(Entity entity, XElement e)
        {
            entity.connection = connection;
            entity.Id = (int)e.Attribute("Id");
            entity.Name = Text(e, "Name");
            entity.Description = Text(e, "Description");
            entity.CreationTimeUtc = (DateTime)e.Attribute("Created");
            entity.CreatedBy = FindUser(Text(e, "CreatedBy"));
            entity.LastModificationTimeUtc = (DateTime)e.Attribute("Modified");
            entity.LastModifiedBy = FindUser(Text(e, "ModifiedBy"));
            LoadDictionary(entity.Attributes, e.Elements("Attribute"));
            LoadDictionary(entity.Attachments, e.Elements("Attachment"));
            LoadDictionary(entity.UserSettings, e.Elements("UserSetting"));
            foreach (XElement a in e.Elements("RoleAssignment"))
            {
                RoleAssignment assignment = new RoleAssignment { Member = FindUser(Text(a, "Member")) };
                assignment.Roles.AddRange(a.Elements("Role").Select(r => Find<Role>(x => x.Name == r.Value)).Where(r => r != null));
                entity.RoleAssignments.Add(assignment);
            }
            items.Add(entity);
        }

        private static void LoadDictionary(IMixedDictionary dictionary, IEnumerable<XElement> elements)
        {
            foreach (XElement e in elements)
            {
                string key = Text(e, "Name");
                switch (Text(e, "Type"))
                {
                    case "Boolean": dictionary.Set(key, (bool)e); break;
                    case "Int32": dictionary.Set(key, (int)e); break;
                    case "DateTime": dictionary.Set(key, (DateTime)e); break;
                    case "Byte[]": dictionary.Set(key, Convert.FromBase64String(e.Value)); break;
                    default: dictionary.Set(key, e.Value); break;
                }
            }
        }

        /// <summary>
        /// Writes every item in the order that Load needs: what an item refers to comes first.
        /// </summary>
        private void Save()
        {
            Type[] order = { typeof(User), typeof(PermissionGroup), typeof(Permission), typeof(Role), typeof(Application),
                             typeof(InstrumentDriver), typeof(InstrumentController), typeof(Instrument), typeof(Project) };
            XElement root = new XElement("Store",
                new XAttribute("LoginRequired", loginRequired),
                new XAttribute("ControllerLicenses", controllerLicenses),
                new XAttribute("NextId", nextId),
                domains.Select(d => new XElement("Domain", d)),
                items.OrderBy(i => Array.IndexOf(order, i.GetType())).Select(SaveItem));
            root.Save(path);
        }

        private static XAttribute Attribute(string name, object value)
        {
            return value == null ? null : new XAttribute(name, value is byte[] ? Convert.ToBase64String((byte[])value) : value);
        }

        private static XElement SaveItem(object item)
        {
            User user = item as User;
            if (user != null)
                return new XElement("User", Attribute("Id", user.Id), Attribute("PrincipalId", user.PrincipalId), Attribute("Name", user.Name),
                    Attribute("Domain", user.Domain), Attribute("FullName", user.FullName), Attribute("Description", user.Description),
                    Attribute("Password", user.password), Attribute("Ticket", user.ticket), Attribute("ReadOnly", user.readOnly));

            PermissionGroup group = item as PermissionGroup;
            if (group != null)
                return new XElement("PermissionGroup", Attribute("Name", group.Name));

            Permission permission = item as Permission;
            if (permission != null)
                return new XElement("Permission", Attribute("Key", permission.Key), Attribute("Name", permission.Name),
                    Attribute("Description", permission.Description), Attribute("Group", permission.Group == null ? null : permission.Group.Name),
                    Attribute("Type", permission.Type));

            Role role = item as Role;
            if (role != null)
                return new XElement("Role", Attribute("Id", role.Id), Attribute("Name", role.Name), Attribute("Description", role.Description),
                    Attribute("IsReadOnly", role.IsReadOnly), Attribute("Type", role.Type),
                    role.Permissions.Select(p => new XElement("Permission", p.Key)));

            Entity entity = (Entity)item;
            XElement e = new XElement(item.GetType().Name, Attribute("Id", entity.Id), Attribute("Name", entity.Name),
                Attribute("Description", entity.Description), Attribute("Created", entity.CreationTimeUtc),
                Attribute("CreatedBy", entity.CreatedBy.Name), Attribute("Modified", entity.LastModificationTimeUtc),
                Attribute("ModifiedBy", entity.LastModifiedBy.Name));

            Application application = item as Application;
            if (application != null)
                e.Add(Attribute("Key", application.UniqueKey), Attribute("Controlling", application.Controlling),
                    Attribute("ProjectsSupported", application.AreProjectsSupported));

            InstrumentDriver driver = item as InstrumentDriver;
            if (driver != null)
                e.Add(Attribute("Key", driver.UniqueKey), Attribute("Application", driver.Application == null ? null : driver.Application.UniqueKey),
                    Attribute("SmallIcon", driver.SmallIcon), Attribute("LargeIcon", driver.LargeIcon));

            InstrumentController controller = item as InstrumentController;
            if (controller != null)
                e.Add(Attribute("Host", controller.NetworkLocation == null ? null : controller.NetworkLocation.MachineName),
                    Attribute("Port", controller.NetworkLocation == null ? null : (object)controller.NetworkLocation.Port),
                    Attribute("Remote", controller.CanBeControlledRemotely),
                    controller.InstalledApplications.Select(a => new XElement("InstalledApplication", a.UniqueKey)),
                    controller.InstalledDrivers.Select(d => new XElement("InstalledDriver", d.UniqueKey)));

            Instrument instrument = item as Instrument;
            if (instrument != null)
                e.Add(Attribute("Key", instrument.UniqueKey), Attribute("Location", instrument.Parent == null ? null : instrument.Parent.Name),
                    Attribute("Controller", instrument.Controller == null ? null : instrument.Controller.Name),
                    Attribute("Application", instrument.Application == null ? null : instrument.Application.UniqueKey),
                    Attribute("Driver", instrument.Driver == null ? null : instrument.Driver.UniqueKey),
                    Attribute("Owner", instrument.OwnerContactInformation), Attribute("Printer", instrument.Printer == null ? null : instrument.Printer.Name),
                    instrument.Configured ? Attribute("Configured", instrument.LastConfigurationTimeUtc) : null,
                    instrument.Configured ? Attribute("ConfiguredBy", instrument.LastConfiguredBy.Name) : null,
                    Attribute("Locked", instrument.IsLocked), Attribute("State", instrument.Status.State),
                    Attribute("Run", instrument.Status.CurrentRun == null ? null : instrument.Status.CurrentRun.Title));

            Project project = item as Project;
            if (project != null)
                e.Add(Attribute("Key", project.UniqueKey), Attribute("Group", project.Parent == null ? null : project.Parent.Name),
                    project.Applications.Keys.Select(k => new XElement("Application", k)));

            e.Add(SaveDictionary("Attribute", entity.Attributes), SaveDictionary("Attachment", entity.Attachments),
                SaveDictionary("UserSetting", entity.UserSettings),
                entity.RoleAssignments.Select(a => new XElement("RoleAssignment", Attribute("Member", a.Member.Name),
                    a.Roles.Select(r => new XElement("Role", r.Name)))));
            return e;
        }

        private static IEnumerable<XElement> SaveDictionary(string name, IMixedDictionary dictionary)
        {
            return ((MixedDictionary)dictionary).values.Select(v => new XElement(name, new XAttribute("Name", v.Key),
                new XAttribute("Type", v.Value.GetType().Name),
                v.Value is byte[] ? Convert.ToBase64String((byte[])v.Value) : v.Value));
        }
    }
}
