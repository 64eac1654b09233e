using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Agilent.ChemStation.Tools.OLDataManager.Data
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("TallalorCodeGen", "1.0.2788.25655")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class NetworkLocation
    {
        /// <remarks/>
        private string[] iPAddressField;

        /// <remarks/>
        private string machineNameField;

        /// <remarks/>
        private int portField;

        public NetworkLocation()
            : base()
        {
            this.portField = 80;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IPAddress")]
        public string[] IPAddress
        {
            get
            {
                return this.iPAddressField;
            }
            set
            {
                this.iPAddressField = value;
            }
        }

        /// <remarks/>
        public string MachineName
        {
            get
            {
                return this.machineNameField;
            }
            set
            {
                this.machineNameField = value;
            }
        }

        /// <remarks/>
        [DefaultValueAttribute(80)]
        public int Port
        {
            get
            {
                return this.portField;
            }
            set
            {
                this.portField = value;
            }
        }
    }
}
