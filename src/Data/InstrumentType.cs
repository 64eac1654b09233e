using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Agilent.OpenLab.SharedServices;

namespace Agilent.ChemStation.Tools.OLDataManager.Data
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("TallalorCodeGen", "1.0.2788.25655")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class InstrumentType : Entity
    {
        private string uniqueKeyField;

        private int typeIDField;

        private Agilent.OpenLab.SharedServices.Application application;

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
        public int TypeID
        {
            get
            {
                return this.typeIDField;
            }
            set
            {
                this.typeIDField = value;
            }
        }

        internal override object Persist()
        {
            InstrumentDriver driver = null;
            List<InstrumentDriver> drivers = new List<InstrumentDriver>(Program.Connection.Drivers.GetAllDrivers());
            foreach (InstrumentDriver tempDriver in drivers)
            {
                if (tempDriver.UniqueKey == this.UniqueKey)
                {
                    driver = tempDriver;
                    break;
                }
            }
            if (driver != null)
            {
                Console.WriteLine("...skipped adding instrument type \"" + LocalizedName + "\" (already present)...");
                return driver;
            }
            Console.WriteLine("...adding instrument type \"" + LocalizedName + "\"...");
            driver = new InstrumentDriver(this.UniqueKey)
            {
                Name = LocalizedName,
                Description = LocalizedDescription,
                Application = this.application
            };
            driver.Attributes.Set<int>(Program.CSInstrumentTypeID_AttributeName, this.TypeID);
            driver.Create(SharedServices.connection);
            return driver;
        }

        internal virtual void PersistWithChildren(Agilent.OpenLab.SharedServices.Application application)
        {
            this.application = application;
            base.PersistWithChildren();
        }
    }
}
