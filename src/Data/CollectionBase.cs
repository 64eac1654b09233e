using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Ag = Agilent.OpenLab.SharedServices.Security;

namespace Agilent.ChemStation.Tools.OLDataManager.Data
{
    /// <summary>
    /// Base of the XML lists. The static helpers serve the lookups of server items that each list
    /// keeps, keyed by display name.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("TallalorCodeGen", "1.0.2788.25655")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CollectionBase
    {
        internal virtual void PersistWithChildren()
        {
        }

        internal static void InitDictionary<T>(Dictionary<string, T> dictionary, IEnumerable<T> list)
        {
            dictionary.Clear();
            foreach (T item in list)
            {
                dictionary[GetDisplayName(item)] = item;
            }
        }

        internal static T GetItemByDisplayName<T>(Dictionary<string, T> dictionary, string displayName) where T : class
        {
            T item;
            return displayName != null && dictionary.TryGetValue(displayName, out item) ? item : null;
        }

        internal static T GetSecurityItemByDisplayName<T>(Dictionary<string, T> dictionary, string displayName) where T : class
        {
            return GetItemByDisplayName(dictionary, displayName);
        }

        internal static T GetPrincipalItemByDisplayName<T>(Dictionary<string, T> dictionary, string displayName) where T : class
        {
            return GetItemByDisplayName(dictionary, displayName);
        }

        internal static string[] GetDisplayNameArray<T>(Dictionary<string, T> dictionary)
        {
            string[] displayNames = new string[dictionary.Count];
            dictionary.Keys.CopyTo(displayNames, 0);
            Array.Sort(displayNames, StringComparer.CurrentCultureIgnoreCase);
            return displayNames;
        }

        /// <summary>
        /// A user shows as "DOMAIN\name" when it has a domain, every other item by its name.
        /// </summary>
        internal static string GetDisplayName(object item)
        {
            Ag.User user = item as Ag.User;
            if (user != null)
            {
                return user.DomainAndName;
            }
            if (item is Agilent.OpenLab.SharedServices.Entity)
            {
                return ((Agilent.OpenLab.SharedServices.Entity)item).Name;
            }
            if (item is Ag.Role)
            {
                return ((Ag.Role)item).Name;
            }
            if (item is Ag.Permission)
            {
                return ((Ag.Permission)item).Name;
            }
            return ((Ag.PermissionGroup)item).Name;
        }
    }
}
