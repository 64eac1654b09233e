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
    public partial class InstrumentTypes : CollectionBase
    {
        /// <remarks/>
        internal static Dictionary<string, InstrumentDriver> persistedItemsDictionary = new Dictionary<string, InstrumentDriver>();

        /// <remarks/>
        private InstrumentType[] instrumentTypeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("InstrumentType")]
        public InstrumentType[] InstrumentType
        {
            get
            {
                return this.instrumentTypeField;
            }
            set
            {
                this.instrumentTypeField = value;
            }
        }

        internal static void InitDictionary(IEnumerable<InstrumentDriver> list)
        {
            InitDictionary(persistedItemsDictionary, list);
        }

        internal static InstrumentDriver GetItemByDisplayName(string displayName)
        {
            return GetItemByDisplayName(persistedItemsDictionary, displayName);
        }

        internal static string[] GetDisplayNameArray()
        {
            return GetDisplayNameArray(persistedItemsDictionary);
        }

        internal static string[] GetDisplayNameArrayForApplication(string applicationName)
        {
            List<string> displayNames = new List<string>();
            foreach (InstrumentDriver driver in persistedItemsDictionary.Values)
            {
                if ((driver.Application != null) && driver.Application.Name == applicationName)
                {
                    displayNames.Add(GetDisplayName(driver));
                }
            }
            return displayNames.ToArray();
        }

        /// <remarks/>
        internal virtual void PersistWithChildren(Agilent.OpenLab.SharedServices.Application application)
        {
            base.PersistWithChildren();
            if ((this.InstrumentType != null))
            {
                foreach (InstrumentType item in this.InstrumentType)
                {
                    item.PersistWithChildren(application);
                }
            }
        }
    }
}
