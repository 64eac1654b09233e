using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Agilent.OpenLab.SharedServices;
using Ag = Agilent.OpenLab.SharedServices.Security;

namespace Agilent.ChemStation.Tools.OLDataManager.Data
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("TallalorCodeGen", "1.0.2788.25655")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlInclude(typeof(ApplicationRole))]
    [System.Xml.Serialization.XmlInclude(typeof(Role))]
    public partial class RoleBase : Entity
    {
        private bool isReadOnlyField;

        private bool isReadOnlyFieldSpecified;

        private RoleType typeField;

        private bool typeFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IsReadOnly
        {
            get
            {
                return this.isReadOnlyField;
            }
            set
            {
                this.isReadOnlyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsReadOnlySpecified
        {
            get
            {
                return this.isReadOnlyFieldSpecified;
            }
            set
            {
                this.isReadOnlyFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public RoleType Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSpecified
        {
            get
            {
                return this.typeFieldSpecified;
            }
            set
            {
                this.typeFieldSpecified = value;
            }
        }

        private Ag.Subsystem Subsystem
        {
            get
            {
                switch (this.Type)
                {
                    case RoleType.Instrument:
                        return Ag.Subsystem.Instrument;
                    case RoleType.Project:
                        return Ag.Subsystem.Project;
                    case RoleType.Administrative:
                        return Ag.Subsystem.Administrative;
                    default:
                        return Ag.Subsystem.None;
                }
            }
        }

        public RoleBase()
            : base()
        {
        }

        public RoleBase(Ag.Role role)
            : base()
        {
        }

        internal override object Persist()
        {
            Ag.Role role = null;
            List<Ag.Role> roles = new List<Ag.Role>(Program.Connection.Security.GetAllRoles());
            foreach (Ag.Role tempRole in roles)
            {
                if (tempRole.Name == this.LocalizedName)
                {
                    role = tempRole;
                    break;
                }
            }
            if (role != null)
            {
                Console.WriteLine("...skipped adding role \"" + LocalizedName + "\" (already present)...");
                return role;
            }
            Console.WriteLine("...adding role \"" + LocalizedName + "\"...");
            role = new Ag.Role
            {
                Name = LocalizedName,
                Description = LocalizedDescription,
                Type = this.Subsystem
            };
            List<Ag.Permission> requiredPermissions = GetRequiredPermissions(role.Type);
            if (requiredPermissions.Count > 0)
            {
                role.Permissions.AddRange(requiredPermissions);
            }
            role.Create(SharedServices.connection);
            return role;
        }

        internal virtual void PersistWithChildren(Agilent.OpenLab.SharedServices.Application application, PermissionLink[] permissionLinks)
        {
            base.PersistWithChildren();
            if (permissionLinks != null)
            {
                Ag.Role role = (Ag.Role)PersistedItem;
                bool roleUpdateRequired = false;
                List<Agilent.OpenLab.SharedServices.Security.Permission> permissions = new List<Agilent.OpenLab.SharedServices.Security.Permission>(Program.Connection.Security.GetAllPermissions());
                Dictionary<string, Agilent.OpenLab.SharedServices.Security.Permission> dictionary = new Dictionary<string, Agilent.OpenLab.SharedServices.Security.Permission>();
                foreach (Agilent.OpenLab.SharedServices.Security.Permission permission in permissions)
                {
                    dictionary.Add(permission.Key, permission);
                }
                foreach (PermissionLink pLink in permissionLinks)
                {
                    string key = application == null ? "" : application.UniqueKey + "_";
                    key += pLink.UniqueKey;
                    if (dictionary.ContainsKey(key))
                    {
                        Agilent.OpenLab.SharedServices.Security.Permission p = dictionary[key];
                        if (!role.Permissions.Contains(p))
                        {
                            role.Permissions.Add(p);
                            roleUpdateRequired = true;
                        }
                    }
                }
                if (roleUpdateRequired)
                {
                    role.Update();
                }
            }
        }

        private static List<Agilent.OpenLab.SharedServices.Security.Permission> GetRequiredPermissions(Ag.Subsystem subsystem)
        {
            List<Ag.Permission> permissions = new List<Ag.Permission>();
            List<Ag.Permission> allPermissions;
            switch (subsystem)
            {
                case Ag.Subsystem.Project:
                    allPermissions = new List<Ag.Permission>(Program.Connection.Security.GetAllPermissions());
                    foreach (Ag.Permission p in allPermissions)
                    {
                        switch (p.Key)
                        {
                            case "Project_View":
                                {
                                    permissions.Add(p);
                                    break;
                                }
                        }
                    }
                    break;
            }
            return permissions;
        }
    }
}
