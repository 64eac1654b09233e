using System;
using System.ComponentModel;
using System.Globalization;
using System.Xml.Serialization;

namespace Agilent.ChemStation.Tools.OLDataManager.Data
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("TallalorCodeGen", "1.0.2788.25655")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Entity
    {
        /// <remarks/>
        private LocalizedText[] nameField;

        /// <remarks/>
        private LocalizedText[] descriptionField;

        /// <remarks/>
        private object persistedItemField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Name")]
        public LocalizedText[] Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Description")]
        public LocalizedText[] Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        internal string LocalizedName
        {
            get
            {
                return GetLocalizedText(this.Name);
            }
        }

        internal string LocalizedDescription
        {
            get
            {
                return GetLocalizedText(this.Description);
            }
        }

        /// <summary>
        /// What Persist() found or created on the server.
        /// </summary>
        internal object PersistedItem
        {
            get
            {
                return this.persistedItemField;
            }
        }

        internal virtual object Persist()
        {
            return null;
        }

        internal virtual void PersistWithChildren()
        {
            this.persistedItemField = Persist();
        }

        /// <summary>
        /// The text in the language of Program.Culture (by culture or language name), else the one
        /// without a language.
        /// </summary>
        private static string GetLocalizedText(LocalizedText[] texts)
        {
            string neutralText = null;
            if (texts != null)
            {
                CultureInfo culture = Program.Culture;
                foreach (LocalizedText text in texts)
                {
                    if (string.IsNullOrEmpty(text.Language))
                    {
                        neutralText = text.Value;
                    }
                    else if (string.Compare(text.Language, culture.Name, StringComparison.OrdinalIgnoreCase) == 0 ||
                             string.Compare(text.Language, culture.TwoLetterISOLanguageName, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        return text.Value;
                    }
                }
            }
            return neutralText;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("TallalorCodeGen", "1.0.2788.25655")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LocalizedText
    {
        /// <remarks/>
        private string languageField;

        /// <remarks/>
        private string valueField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("lang", Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/XML/1998/namespace")]
        public string Language
        {
            get
            {
                return this.languageField;
            }
            set
            {
                this.languageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }
}
