using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Agilent.ChemStation.Tools.OLDataManager.Data
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("TallalorCodeGen", "1.0.2788.25655")]
    [System.SerializableAttribute()]
    public enum RoleType
    {
        /// <remarks/>
        Administrative,

        /// <remarks/>
        Instrument,

        /// <remarks/>
        Project,
    }
}
