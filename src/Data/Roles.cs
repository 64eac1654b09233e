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
    public partial class Roles : CollectionBase
    {
        /// <remarks/>
        internal static Dictionary<string, Ag.Role> persistedItemsDictionary = new Dictionary<string, Ag.Role>();

        /// <remarks/>
        private Role[] roleField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Role")]
        public Role[] Role
        {
            get
            {
                return this.roleField;
            }
            set
            {
                this.roleField = value;
            }
        }

        internal static void InitDictionary(IEnumerable<Ag.Role> list)
        {
            InitDictionary(persistedItemsDictionary, list);
        }

        internal static Ag.Role GetItemByDisplayName(string displayName)
        {
            return GetSecurityItemByDisplayName(persistedItemsDictionary, displayName);
        }

        internal static string[] GetDisplayNameArray()
        {
            return GetDisplayNameArray(persistedItemsDictionary);
        }

        internal override void PersistWithChildren()
        {
            base.PersistWithChildren();
            if ((this.Role != null))
            {
                Agilent.OpenLab.SharedServices.Application application;
                foreach (Role role in this.Role)
                {
                    if (role.Permissions.Application != null)
                    {
                        foreach (RoleApplicationLink link in role.Permissions.Application)
                        {
                            application = SharedServices.Connection.Applications.Find(link.UniqueKey);
                            role.PersistWithChildren(application, link.Permission);
                        }
                    }
                    role.PersistWithChildren(null, role.Permissions.Permission);
                }
            }
        }
    }
}
