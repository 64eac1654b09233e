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
    public partial class Users : CollectionBase
    {
        /// <remarks/>
        internal static Dictionary<string, Ag.User> persistedItemsDictionary = new Dictionary<string, Ag.User>();

        /// <remarks/>
        private User[] userField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("User")]
        public User[] User
        {
            get
            {
                return this.userField;
            }
            set
            {
                this.userField = value;
            }
        }

        internal static void InitDictionary(IEnumerable<Ag.User> list)
        {
            InitDictionary(persistedItemsDictionary, list);
        }

        internal static Ag.User GetItemByDisplayName(string displayName)
        {
            return GetPrincipalItemByDisplayName(persistedItemsDictionary, displayName);
        }

        internal static string[] GetDisplayNameArray()
        {
            return GetDisplayNameArray(persistedItemsDictionary);
        }

        internal override void PersistWithChildren()
        {
            base.PersistWithChildren();
            if ((this.User != null))
            {
                foreach (User item in this.User)
                {
                    item.PersistWithChildren();
                }
            }
        }
    }
}
