// Stand-in for the shared-services client library, written from this program's calls: the
// entities that the stand-in server keeps in its store (Store.cs). It is not the real library.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using Agilent.OpenLab.SharedServices.Security;

namespace Agilent.OpenLab.SharedServices
{
    public interface IMixedDictionary
    {
        ICollection<string> Keys { get; }
        bool TryGet<T>(string key, out T value);
        void Set<T>(string key, T value);
        bool Remove(string key);
        bool Contains(string key);
    }

    /// <summary>
    /// Values of the types string, bool, int, DateTime and byte[] under string keys. A value is
    /// read only as the type it was stored as.
    /// </summary>
    internal class MixedDictionary : IMixedDictionary
    {
        internal readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public ICollection<string> Keys
        {
            get { return values.Keys; }
        }

        public bool TryGet<T>(string key, out T value)
        {
            object stored;
            if (values.TryGetValue(key, out stored) && stored is T)
            {
                value = (T)stored;
                return true;
            }
            value = default(T);
            return false;
        }

        public void Set<T>(string key, T value)
        {
            values[key] = value;
        }

        public bool Remove(string key)
        {
            return values.Remove(key);
        }

        public bool Contains(string key)
        {
            return values.ContainsKey(key);
        }
    }

    public class Entity
    {
        internal Connection connection;

        public Entity()
        {
            Attributes = new MixedDictionary();
            Attachments = new MixedDictionary();
            UserSettings = new MixedDictionary();
            RoleAssignments = new List<RoleAssignment>();
        }

        public int Id { get; internal set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public DateTime CreationTimeUtc { get; internal set; }
        public User CreatedBy { get; internal set; }
        public DateTime LastModificationTimeUtc { get; internal set; }
        public User LastModifiedBy { get; internal set; }
        public IMixedDictionary Attributes { get; private set; }
        public IMixedDictionary Attachments { get; private set; }
        public IMixedDictionary UserSettings { get; private set; }
        public ICollection<RoleAssignment> RoleAssignments { get; private set; }

        /// <summary>
        /// The permissions that the roles assigned to the logged-on user on this entity grant.
        /// </summary>
        public ICollection<Permission> EffectivePermissions
        {
            get
            {
                return RoleAssignments.Where(a => connection != null && a.Member == connection.CurrentUser)
                    .SelectMany(a => a.Roles).SelectMany(r => r.Permissions).Distinct().ToList();
            }
        }

        public void Create(Connection connection)
        {
            this.connection = connection;
            connection.store.Add(connection, this);
        }

        public void Update()
        {
            connection.store.Update(connection, this);
        }

        public void Delete()
        {
            connection.store.Remove(connection, this);
        }
    }

    public class Application : Entity
    {
        public Application(string uniqueKey)
        {
            UniqueKey = uniqueKey;
        }

        public string UniqueKey { get; private set; }
        public bool Controlling { get; set; }
        public bool AreProjectsSupported { get; internal set; }
    }

    public class InstrumentDriver : Entity
    {
        public InstrumentDriver(string uniqueKey)
        {
            UniqueKey = uniqueKey;
        }

        public string UniqueKey { get; private set; }
        public Application Application { get; set; }
        public byte[] SmallIcon { get; internal set; }
        public byte[] LargeIcon { get; internal set; }
    }

    public class NetworkLocation
    {
        public NetworkLocation(string machineName)
        {
            MachineName = machineName;
        }

        public string MachineName { get; private set; }
        public IPAddress[] IPAddressList { get; internal set; }
        public int Port { get; internal set; }

        /// <summary>
        /// True when the location names this machine.
        /// </summary>
        public bool IsLocal
        {
            get
            {
                return new[] { "localhost", Environment.MachineName, IPGlobalProperties.GetIPGlobalProperties().HostName }
                    .Contains(MachineName, StringComparer.OrdinalIgnoreCase);
            }
        }
    }

    public class InstrumentController : Entity
    {
        public InstrumentController()
        {
            InstalledApplications = new List<Application>();
            InstalledDrivers = new List<InstrumentDriver>();
        }

        public NetworkLocation NetworkLocation { get; set; }
        public bool CanBeControlledRemotely { get; set; }
        public ICollection<Application> InstalledApplications { get; private set; }
        public ICollection<InstrumentDriver> InstalledDrivers { get; private set; }
    }

    public enum InstrumentState
    {
        Idle,
        Running,
        NotReady,
        Offline
    }

    public class Run
    {
        public string Title { get; internal set; }
    }

    public class InstrumentStatus
    {
        public InstrumentState State { get; internal set; }
        public Run CurrentRun { get; internal set; }
    }

    public class InstrumentInfo
    {
        public int Id { get; internal set; }
    }

    public class Instrument : Entity
    {
        public string UniqueKey { get; internal set; }
        public Entity Parent { get; internal set; }
        public InstrumentController Controller { get; internal set; }
        public Application Application { get; internal set; }
        public InstrumentDriver Driver { get; internal set; }
        public string OwnerContactInformation { get; internal set; }
        public Entity Printer { get; internal set; }
        public bool Configured { get; internal set; }
        public DateTime LastConfigurationTimeUtc { get; internal set; }
        public User LastConfiguredBy { get; internal set; }
        public bool IsLocked { get; internal set; }
        public InstrumentStatus Status { get; internal set; }
    }

    /// <summary>
    /// The keys of the applications that a project is enabled for.
    /// </summary>
    public class ProjectApplicationRepository
    {
        public ProjectApplicationRepository()
        {
            Keys = new List<string>();
        }

        public ICollection<string> Keys { get; private set; }
    }

    public class ProjectInfo
    {
        public int Id { get; internal set; }
    }

    public class Project : Entity
    {
        public Project()
        {
            Applications = new ProjectApplicationRepository();
        }

        public string UniqueKey { get; internal set; }
        public Entity Parent { get; internal set; }
        public ProjectApplicationRepository Applications { get; private set; }
    }
}
