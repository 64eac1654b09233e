/*
 * Keeps OpenLab permission groups in one static dictionary keyed by string and passes it to the
 * CollectionBase generic helpers. Unlike the instrument controller collection, it offers no lookup
 * by display name.
 */
using System;
using System.Collections.Generic;
using Agilent.OpenLab.SharedServices.Security;

namespace Agilent.ChemStation.Tools.OLDataManager.Data
{
    public class PermissionGroups : CollectionBase
    {
        internal static Dictionary<string, PermissionGroup> persistedItemsDictionary = new Dictionary<string, PermissionGroup>();

        internal static void InitDictionary(IEnumerable<PermissionGroup> list)
        {
            InitDictionary<PermissionGroup>(persistedItemsDictionary, list);
        }

        internal static String[] GetDisplayNameArray()
        {
            return GetDisplayNameArray<PermissionGroup>(persistedItemsDictionary);
        }
    }
}
