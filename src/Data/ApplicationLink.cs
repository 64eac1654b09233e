using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Agilent.ChemStation.Tools.OLDataManager.Data
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("TallalorCodeGen", "1.0.2788.25655")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlInclude(typeof(RoleApplicationLink))]
    public partial class ApplicationLink
    {

        private string uniqueKeyField;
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("TallalorCodeGen", "1.0.2788.25655")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RoleApplicationLink : ApplicationLink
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

        public RoleApplicationLink()
            : base()
        {
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("TallalorCodeGen", "1.0.2788.25655")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PermissionLink
    {
        private string uniqueKeyField;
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
    }
}
