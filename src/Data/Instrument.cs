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
    public partial class Instrument : Entity
    {
        /// <remarks/>
        private NetworkLocation networkLocationField;

        /// <remarks/>
        public NetworkLocation NetworkLocation
        {
            get
            {
                return this.networkLocationField;
            }
            set
            {
                this.networkLocationField = value;
            }
        }
    }
}
