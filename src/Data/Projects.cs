using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Agilent.OpenLab.SharedServices;

namespace Agilent.ChemStation.Tools.OLDataManager.Data
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("TallalorCodeGen", "1.0.2788.25655")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Projects : CollectionBase
    {
        /// <remarks/>
        internal static Dictionary<string, Agilent.OpenLab.SharedServices.Project> persistedItemsDictionary = new Dictionary<string, Agilent.OpenLab.SharedServices.Project>();

        /// <remarks/>
        private Project[] projectField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Project")]
        public Project[] Project
        {
            get
            {
                return this.projectField;
            }
            set
            {
                this.projectField = value;
            }
        }

        internal static void InitDictionary(IEnumerable<Agilent.OpenLab.SharedServices.Project> list)
        {
            InitDictionary(persistedItemsDictionary, list);
        }

        internal static Agilent.OpenLab.SharedServices.Project GetItemByDisplayName(string displayName)
        {
            return GetItemByDisplayName(persistedItemsDictionary, displayName);
        }

        internal static string[] GetDisplayNameArray()
        {
            return GetDisplayNameArray(persistedItemsDictionary);
        }

        internal override void PersistWithChildren()
        {
            base.PersistWithChildren();
            if ((this.Project != null))
            {
                foreach (Project item in this.Project)
                {
                    item.PersistWithChildren();
                }
            }
        }
    }
}
