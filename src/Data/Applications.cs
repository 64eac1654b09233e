using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Agilent.ChemStation.Tools.OLDataManager.Data
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("TallalorCodeGen", "1.0.2788.25655")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Applications : CollectionBase
    {
        /// <remarks/>
        internal static Dictionary<string, Agilent.OpenLab.SharedServices.Application> persistedItemsDictionary = new Dictionary<string, Agilent.OpenLab.SharedServices.Application>();

        /// <remarks/>
        private Application[] applicationField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Application")]
        public Application[] Application
        {
            get
            {
                return this.applicationField;
            }
            set
            {
                this.applicationField = value;
            }
        }

        internal static void InitDictionary(IEnumerable<Agilent.OpenLab.SharedServices.Application> list)
        {
            InitDictionary(persistedItemsDictionary, list);
        }

        internal static Agilent.OpenLab.SharedServices.Application GetItemByDisplayName(string displayName)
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
            if ((this.Application != null))
            {
                foreach (Application item in this.Application)
                {
                    item.PersistWithChildren();
                }
            }
        }
    }
}
