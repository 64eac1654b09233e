using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Ag = Agilent.OpenLab.SharedServices.Security;

namespace Agilent.ChemStation.Tools.OLDataManager.Data
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("TallalorCodeGen", "1.0.2788.25655")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Permissions : CollectionBase
    {
        /// <remarks/>
        internal static Dictionary<string, Ag.Permission> persistedItemsDictionary = new Dictionary<string, Ag.Permission>();

        /// <remarks/>
        private Permission[] permissionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Permission")]
        public Permission[] Permission
        {
            get
            {
                return this.permissionField;
            }
            set
            {
                this.permissionField = value;
            }
        }

        internal static void InitDictionary(IEnumerable<Ag.Permission> list)
        {
            InitDictionary(persistedItemsDictionary, list);
        }

        internal static Ag.Permission GetItemByDisplayName(string displayName)
        {
            return GetSecurityItemByDisplayName(persistedItemsDictionary, displayName);
        }

        internal static string[] GetDisplayNameArray()
        {
            return GetDisplayNameArray(persistedItemsDictionary);
        }

        internal static string[] GetDisplayNameArrayForPermissionGroup(string groupName)
        {
            List<string> displayNames = new List<string>();
            foreach (Ag.Permission permission in persistedItemsDictionary.Values)
            {
                if ((permission.Group != null) && permission.Group.Name == groupName)
                {
                    displayNames.Add(GetDisplayName(permission));
                }
            }
            return displayNames.ToArray();
        }

        internal static string[] GetDisplayNameArrayForRole(Ag.Role role)
        {
            List<string> displayNames = new List<string>();
            foreach (Ag.Permission permission in persistedItemsDictionary.Values)
            {
                if ((role != null) && role.Permissions.Contains(permission))
                {
                    displayNames.Add(GetDisplayName(permission));
                }
            }
            return displayNames.ToArray();
        }

        /// <summary>
        /// Persists the permissions with the program's own application.
        /// </summary>
        internal override void PersistWithChildren()
        {
            PersistWithChildren(Program.Application);
        }

        /// <remarks/>
        internal virtual void PersistWithChildren(Agilent.OpenLab.SharedServices.Application application)
        {
            base.PersistWithChildren();
            if ((this.Permission != null))
            {
                foreach (Permission item in this.Permission)
                {
                    item.PersistWithChildren(application);
                }
            }
        }
    }
}
