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
    public partial class Instruments : CollectionBase
    {
        /// <remarks/>
        internal static Dictionary<string, Agilent.OpenLab.SharedServices.Instrument> persistedItemsDictionary = new Dictionary<string, Agilent.OpenLab.SharedServices.Instrument>();

        /// <remarks/>
        private InstrumentController[] instrumentControllerField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("InstrumentController")]
        public InstrumentController[] InstrumentController
        {
            get
            {
                return this.instrumentControllerField;
            }
            set
            {
                this.instrumentControllerField = value;
            }
        }

        internal static void InitDictionary(IEnumerable<Agilent.OpenLab.SharedServices.Instrument> list)
        {
            InitDictionary(persistedItemsDictionary, list);
        }

        internal static Agilent.OpenLab.SharedServices.Instrument GetItemByDisplayName(string displayName)
        {
            return GetItemByDisplayName(persistedItemsDictionary, displayName);
        }

        internal static string[] GetDisplayNameArray()
        {
            return GetDisplayNameArray(persistedItemsDictionary);
        }

        internal static string[] GetDisplayNameArrayForController(string controllerName)
        {
            List<string> displayNames = new List<string>();
            foreach (Agilent.OpenLab.SharedServices.Instrument instrument in persistedItemsDictionary.Values)
            {
                if ((instrument.Controller != null) && instrument.Controller.Name == controllerName)
                {
                    displayNames.Add(GetDisplayName(instrument));
                }
            }
            return displayNames.ToArray();
        }

        internal override void PersistWithChildren()
        {
            base.PersistWithChildren();
            if ((this.InstrumentController != null))
            {
                foreach (InstrumentController item in this.InstrumentController)
                {
                    item.PersistWithChildren();
                }
            }
        }
    }
}
