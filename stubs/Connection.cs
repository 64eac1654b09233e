// Stand-in for the shared-services client library, written from this program's calls: a logged-on
// connection to the stand-in server in Store.cs and the services it offers. It is not the real
// library.
using System;
using System.Collections.Generic;
using System.Linq;
using Agilent.OpenLab.SharedServices.Common;
using Agilent.OpenLab.SharedServices.Security;

namespace Agilent.OpenLab.SharedServices
{
    public enum ConnectionState
    {
        Closed,
        Open
    }

    /// <summary>
    /// Loads the store behind the URL and logs on. Every object the services hand out belongs to
    /// this connection, and the same object comes back on every call.
    /// </summary>
    public class Connection
    {
        internal readonly Store store;

        /// <summary>
        /// Logs on without credentials, which only a server that requires no logon accepts.
        /// </summary>
        public Connection(string connectionString)
        {
            store = new Store(connectionString, this);
            if (store.loginRequired)
                throw new UserAuthenticationException("The server requires a user name and password.");
            CurrentUser = new User { Name = Environment.UserName, Domain = Environment.UserDomainName };
            Open(connectionString);
        }

        public Connection(string connectionString, string logOnTicket)
        {
            store = new Store(connectionString, this);
            CurrentUser = store.items.OfType<User>().FirstOrDefault(u => !string.IsNullOrEmpty(u.ticket) && u.ticket == logOnTicket);
            if (CurrentUser == null)
                throw new UserAuthenticationException("The logon ticket is not valid.");
            Open(connectionString);
        }

        public Connection(string connectionString, string logOnUser, string logOnPassword)
            : this(connectionString, logOnUser, null, logOnPassword)
        {
        }

        public Connection(string connectionString, string logOnUser, string logOnDomain, string logOnPassword)
        {
            store = new Store(connectionString, this);
            CurrentUser = store.items.OfType<User>().FirstOrDefault(u =>
                string.Equals(u.Name, logOnUser, StringComparison.OrdinalIgnoreCase) &&
                (logOnDomain == null || string.Equals(u.Domain, logOnDomain, StringComparison.OrdinalIgnoreCase)) &&
                u.password == logOnPassword);
            if (CurrentUser == null)
                throw new UserAuthenticationException("Unknown user name or bad password.");
            Open(connectionString);
        }

        public string ConnectionString { get; private set; }
        public User CurrentUser { get; private set; }
        public ConnectionState State { get; private set; }

        public Services Applications { get { return new Services(store); } }
        public Services Drivers { get { return new Services(store); } }
        public Services Controllers { get { return new Services(store); } }
        public Services Instruments { get { return new Services(store); } }
        public Services Projects { get { return new Services(store); } }
        public Services Security { get { return new Services(store); } }

        public void Close()
        {
            State = ConnectionState.Closed;
        }

        private void Open(string connectionString)
        {
            ConnectionString = connectionString;
            State = ConnectionState.Open;
        }
    }

    /// <summary>
    /// What the server serves: each of the connection's services hands out this store's items.
    /// </summary>
    public class Services
    {
        private readonly Store store;

        internal Services(Store store)
        {
            this.store = store;
        }

        public IEnumerable<Application> All
        {
            get { return store.items.OfType<Application>().ToList(); }
        }

        public Application Find(string uniqueKey)
        {
            Application application = store.items.OfType<Application>().FirstOrDefault(a => a.UniqueKey == uniqueKey);
            if (application == null)
                throw new ApplicationNotFoundException("Application \"" + uniqueKey + "\" not found.");
            return application;
        }

        public IEnumerable<InstrumentDriver> GetAllDrivers()
        {
            return store.items.OfType<InstrumentDriver>().ToList();
        }

        public IEnumerable<InstrumentController> GetAllControllers()
        {
            return store.items.OfType<InstrumentController>().ToList();
        }

        public IEnumerable<InstrumentInfo> GetAllInstrumentsInfo()
        {
            return store.items.OfType<Instrument>().Select(i => new InstrumentInfo { Id = i.Id }).ToList();
        }

        public Instrument GetInstrument(int id)
        {
            return store.items.OfType<Instrument>().First(i => i.Id == id);
        }

        public IEnumerable<ProjectInfo> GetAllProjectsInfo()
        {
            return store.items.OfType<Project>().Select(p => new ProjectInfo { Id = p.Id }).ToList();
        }

        public Project GetProject(int id)
        {
            return store.items.OfType<Project>().First(p => p.Id == id);
        }

        public IEnumerable<Role> GetAllRoles()
        {
            return store.items.OfType<Role>().ToList();
        }

        public IEnumerable<Permission> GetAllPermissions()
        {
            return store.items.OfType<Permission>().ToList();
        }

        public IEnumerable<User> GetAllMappedUsers()
        {
            return store.items.OfType<User>().ToList();
        }

        public IEnumerable<PermissionGroup> GetPermissionGroups()
        {
            return store.items.OfType<PermissionGroup>().ToList();
        }
    }
}
