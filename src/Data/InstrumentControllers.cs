/*
 * Holds OpenLab instrument controllers in one static dictionary keyed by string. Each static
 * method hands that same dictionary to the CollectionBase generic helper of the same name, with
 * InstrumentController as the type argument. As a result, the lookup methods read whatever
 * InitDictionary has stored.
 */
using System;
using System.Collections.Generic;
using Agilent.OpenLab.SharedServices;

namespace Agilent.ChemStation.Tools.OLDataManager.Data
{
    public class InstrumentControllers: CollectionBase
    {
        /// <summary>
        /// Static, so one dictionary is shared across every InstrumentControllers instance and
        /// every caller in the assembly.
        /// </summary>
        internal static Dictionary<string, Agilent.OpenLab.SharedServices.InstrumentController> persistedItemsDictionary = new Dictionary<string, Agilent.OpenLab.SharedServices.InstrumentController>();

        internal static void InitDictionary(IEnumerable<Agilent.OpenLab.SharedServices.InstrumentController> list)
        {
            InitDictionary<Agilent.OpenLab.SharedServices.InstrumentController>(persistedItemsDictionary, list);
        }

        internal static Agilent.OpenLab.SharedServices.InstrumentController GetItemByDisplayName(String displayName)
        {
            return GetItemByDisplayName<Agilent.OpenLab.SharedServices.InstrumentController>(persistedItemsDictionary, displayName);
        }

        internal static String[] GetDisplayNameArray()
        {
            return GetDisplayNameArray<Agilent.OpenLab.SharedServices.InstrumentController>(persistedItemsDictionary);
        }
    }
}
