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
    public partial class Role : RoleBase
    {
        /// <remarks/>
        private RolePermissions permissionsField;

        /// <remarks/>
        public RolePermissions Permissions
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

        public Role()
            : base()
        {
        }

        public Role(Ag.Role role)
            : base(role)
        {
        }
    }
}
