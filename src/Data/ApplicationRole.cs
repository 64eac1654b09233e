using System;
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
    public partial class ApplicationRole : RoleBase
    {
        /// <remarks/>
        private PermissionLink[] permissionsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Permission", IsNullable = false)]
        public PermissionLink[] Permissions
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

        public ApplicationRole()
            : base()
        {
        }

        public ApplicationRole(Ag.Role role)
            : base(role)
        {
        }
    }
}
