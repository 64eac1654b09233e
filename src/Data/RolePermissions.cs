using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Agilent.OpenLab.SharedServices;

namespace Agilent.ChemStation.Tools.OLDataManager.Data
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("TallalorCodeGen", "1.0.2788.25655")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlInclude(typeof(RolePermissions))]
    public partial class ApplicationRolePermissions
    {
        /// <remarks/>
        private PermissionLink[] permissionField;        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Permission")]
        public PermissionLink[] Permission
        {
            get
            {
                return this.permissionField;
            }
            set
            {
                this.permissionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("TallalorCodeGen", "1.0.2788.25655")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RolePermissions : ApplicationRolePermissions
    {
        /// <remarks/>
        private RoleApplicationLink[] applicationField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Application")]
        public RoleApplicationLink[] Application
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
    }
}
