// Stand-in for the shared-services client library, written from this program's calls: users,
// roles, permissions and their groups, kept in the stand-in server's store (Store.cs). It is not
// the real library.
using System;
using System.Collections.Generic;

namespace Agilent.OpenLab.SharedServices.Security
{
    public enum Subsystem
    {
        None,
        Administrative,
        Instrument,
        Project
    }

    public class User
    {
        internal string password;
        internal string ticket;
        internal bool readOnly;

        public int Id { get; internal set; }
        public string PrincipalId { get; internal set; }
        public string Name { get; internal set; }
        public string Description { get; internal set; }
        public string FullName { get; internal set; }
        public string Domain { get; internal set; }

        public string DomainAndName
        {
            get { return string.IsNullOrEmpty(Domain) ? Name : Domain + @"\" + Name; }
        }
    }

    public class PermissionGroup
    {
        public string Name { get; internal set; }
    }

    public class Permission
    {
        internal Connection connection;
        internal Application application;

        /// <summary>
        /// An application's permission is keyed "&lt;application key&gt;_&lt;key&gt;".
        /// </summary>
        public Permission(Application application, string key)
        {
            this.application = application;
            Key = application == null ? key : application.UniqueKey + "_" + key;
        }

        public string Key { get; private set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public PermissionGroup Group { get; internal set; }
        public Subsystem Type { get; set; }

        public void Create(Connection connection)
        {
            this.connection = connection;
            connection.store.Add(connection, this);
        }

        public void Delete()
        {
            connection.store.Remove(connection, this);
        }
    }

    public class Role
    {
        internal Connection connection;

        public Role()
        {
            Permissions = new List<Permission>();
        }

        public int Id { get; internal set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool IsReadOnly { get; internal set; }
        public Subsystem Type { get; set; }
        public List<Permission> Permissions { get; private set; }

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

    public class RoleAssignment
    {
        public RoleAssignment()
        {
            Roles = new List<Role>();
        }

        public User Member { get; internal set; }
        public List<Role> Roles { get; private set; }
    }

    public class UserAuthenticationException : Exception
    {
        public UserAuthenticationException(string message) : base(message) { }
    }
}
