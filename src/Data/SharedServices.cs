using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using Agilent.OpenLab.SharedServices;

namespace Agilent.ChemStation.Tools.OLDataManager.Data
{
    /// <summary>
    /// Root of the registration file: applications, and roles that link permissions of named
    /// applications.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("TallalorCodeGen", "1.0.2788.25655")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class SharedServices
    {
        /// <summary>
        /// The logged-on connection that persisting uses.
        /// </summary>
        internal static Connection connection;

        /// <remarks/>
        private Applications applicationsField;

        /// <remarks/>
        private Roles rolesField;

        /// <remarks/>
        public Applications Applications
        {
            get
            {
                return this.applicationsField;
            }
            set
            {
                this.applicationsField = value;
            }
        }

        /// <remarks/>
        public Roles Roles
        {
            get
            {
                return this.rolesField;
            }
            set
            {
                this.rolesField = value;
            }
        }

        internal static Connection Connection
        {
            get
            {
                return connection;
            }
            set
            {
                connection = value;
            }
        }

        internal static SharedServices DeserializeFromXmlFile(string path)
        {
            using (StreamReader reader = new StreamReader(path))
            {
                return (SharedServices)new XmlSerializer(typeof(SharedServices)).Deserialize(reader);
            }
        }

        internal void PersistWithChildren()
        {
            if ((this.Applications != null))
            {
                this.Applications.PersistWithChildren();
            }
            if ((this.Roles != null))
            {
                this.Roles.PersistWithChildren();
            }
        }
    }
}
