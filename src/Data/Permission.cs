using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Agilent.OpenLab.SharedServices;
using Ag = Agilent.OpenLab.SharedServices.Security;

namespace Agilent.ChemStation.Tools.OLDataManager.Data
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("TallalorCodeGen", "1.0.2788.25655")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Permission : Entity
    {
        private string uniqueKeyField;

        private PermissionType typeField;

        private Agilent.OpenLab.SharedServices.Application application;

        public Permission()
            : base()
        {
            this.typeField = PermissionType.None;
        }

        public Permission(Ag.Permission permission)
            : base()
        {
        }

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
        [DefaultValueAttribute(PermissionType.None)]
        public PermissionType Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        private Ag.Subsystem Subsystem
        {
            get
            {
                switch (this.Type)
                {
                    case PermissionType.Administrative:
                        return Ag.Subsystem.Administrative;
                    case PermissionType.Instrument:
                        return Ag.Subsystem.Instrument;
                    case PermissionType.Project:
                        return Ag.Subsystem.Project;
                    default:
                        return Ag.Subsystem.None;
                }
            }
        }

        internal override object Persist()
        {
            Ag.Permission permission = null;
            List<Ag.Permission> permissions = new List<Ag.Permission>(Program.Connection.Security.GetAllPermissions());
            foreach (Ag.Permission tempPermission in permissions)
            {
                if (tempPermission.Key.Substring(tempPermission.Key.IndexOf('_') + 1) == this.UniqueKey)
                {
                    permission = tempPermission;
                    break;
                }
            }
            if (permission != null)
            {
                Console.WriteLine("...skipped adding permission \"" + LocalizedName + "\" (already present)...");
                return permission;
            }
            Console.WriteLine("...adding permission \"" + LocalizedName + "\"...");
            permission = new Ag.Permission(this.application, this.UniqueKey)
            {
                Name = LocalizedName,
                Description = LocalizedDescription,
                Type = this.Subsystem
            };
            permission.Create(SharedServices.connection);
            return permission;
        }

        internal virtual void PersistWithChildren(Agilent.OpenLab.SharedServices.Application application)
        {
            this.application = application;
            base.PersistWithChildren();
        }
    }
}
