using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

namespace Agilent.ChemStation.Tools.OLDataManager.CSInstrumentUsers
{
    /// <summary>
    /// The XML form of the instrument users file: user elements with UserName and Password.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("TallalorCodeGen", "1.0.2788.25655")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class users
    {
        /// <remarks/>
        private InstrumentUser[] userField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("user")]
        public InstrumentUser[] user
        {
            get
            {
                return this.userField;
            }
            set
            {
                this.userField = value;
            }
        }

        internal static users DeserializeFromXmlFile(string path)
        {
            using (StreamReader reader = new StreamReader(path))
            {
                return (users)new XmlSerializer(typeof(users)).Deserialize(reader);
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("TallalorCodeGen", "1.0.2788.25655")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class InstrumentUser
    {
        /// <remarks/>
        private string userNameField;

        /// <remarks/>
        private string passwordField;

        /// <remarks/>
        public string UserName
        {
            get
            {
                return this.userNameField;
            }
            set
            {
                this.userNameField = value;
            }
        }

        /// <remarks/>
        public string Password
        {
            get
            {
                return this.passwordField;
            }
            set
            {
                this.passwordField = value;
            }
        }
    }
}
