using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Agilent.OpenLab.SharedServices.Common;

namespace Agilent.ChemStation.Tools.OLDataManager.Data
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("TallalorCodeGen", "1.0.2788.25655")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Application : Entity
    {
        /// <remarks/>
        private string uniqueKeyField;

        /// <remarks/>
        private string versionField;

        /// <remarks/>
        private InstrumentTypes instrumentTypesField;

        /// <remarks/>
        private ApplicationRoles rolesField;

        /// <remarks/>
        private Permissions permissionsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UniqueKey
        {
            get
            {
                return this.uniqueKeyField;
            }
            set
            {
                this.uniqueKeyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }

        /// <remarks/>
        public InstrumentTypes InstrumentTypes
        {
            get
            {
                return this.instrumentTypesField;
            }
            set
            {
                this.instrumentTypesField = value;
            }
        }

        /// <remarks/>
        public ApplicationRoles Roles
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

        /// <remarks/>
        public Permissions Permissions
        {
            get
            {
                return this.permissionsField;
            }
            set
            {
                this.permissionsField = value;
            }
        }

        internal override object Persist()
        {
            Agilent.OpenLab.SharedServices.Application application = null;
            try
            {
                application = Program.Connection.Applications.Find(this.UniqueKey);
            }
            catch (ApplicationNotFoundException)
            {
            }
            if (application != null)
            {
                Console.WriteLine("...skipped adding application \"" + LocalizedName + "\" (already present)...");
                return application;
            }
            Console.WriteLine("...adding application \"" + LocalizedName + "\"...");
            application = new Agilent.OpenLab.SharedServices.Application(this.UniqueKey)
            {
                Name = LocalizedName,
                Description = LocalizedDescription
            };
            application.Create(SharedServices.connection);
            return application;
        }

        /// <summary>
        /// Persists the application, then its permissions, instrument types and roles with it, and
        /// stores the version last.
        /// </summary>
        internal override void PersistWithChildren()
        {
            base.PersistWithChildren();
            Agilent.OpenLab.SharedServices.Application application = (Agilent.OpenLab.SharedServices.Application)PersistedItem;
            if ((this.Permissions != null))
            {
                this.Permissions.PersistWithChildren(application);
            }
            if ((this.InstrumentTypes != null))
            {
                this.InstrumentTypes.PersistWithChildren(application);
            }
            if ((this.Roles != null))
            {
                this.Roles.PersistWithChildren(application);
            }
            if (!string.IsNullOrEmpty(this.Version))
            {
                application.Attributes.Set<string>(Program.CSInstrumentTypesVersion_AttributeName, this.Version);
                application.Update();
            }
        }
    }
}
