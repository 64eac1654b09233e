using System;
using System.Collections.Generic;
using Agilent.OpenLab.SharedServices;

namespace Agilent.ChemStation.Tools.OLDataManager.Data
{
    public class InstrumentControllers: CollectionBase
    {
        /// <summary>
        /// The dictionary is static, so every InstrumentControllers instance and caller shares one
        /// lookup keyed by display name.
        /// </summary>
        internal static Dictionary<string, InstrumentController> persistedItemsDictionary = new Dictionary<string, InstrumentController>();

        /// <summary>
        /// Fills the shared lookup through the CollectionBase helper; call before any lookup or
        /// name list.
        /// </summary>
        internal static void InitDictionary(IEnumerable<InstrumentController> list)
        {
            InitDictionary<InstrumentController>(persistedItemsDictionary, list);
        }

        internal static InstrumentController GetItemByDisplayName(String displayName)
        {
            return GetItemByDisplayName<InstrumentController>(persistedItemsDictionary, displayName);
        }

        internal static String[] GetDisplayNameArray()
        {
            return GetDisplayNameArray<InstrumentController>(persistedItemsDictionary);
        }
    }
}
