using System;
using System.Xml.Serialization;

namespace JalteRio.EvleTraSRV
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.vendor.example/BUSService")]
    public partial class Resp : object, System.ComponentModel.INotifyPropertyChanged
    {
        int idField;

        string rifoutField;

        bool esitoField;

        string errDescField;

        bool isBloccanteField;

        System.Data.DataTable dtOutField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public int ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
                this.RaisePropertyChanged("ID");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string Rifout
        {
            get
            {
                return this.rifoutField;
            }
            set
            {
                this.rifoutField = value;
                this.RaisePropertyChanged("Rifout");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public bool Esito
        {
            get
            {
                return this.esitoField;
            }
            set
            {
                this.esitoField = value;
                this.RaisePropertyChanged("Esito");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string ErrDesc
        {
            get
            {
                return this.errDescField;
            }
            set
            {
                this.errDescField = value;
                this.RaisePropertyChanged("ErrDesc");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public bool IsBloccante
        {
            get
            {
                return this.isBloccanteField;
            }
            set
            {
                this.isBloccanteField = value;
                this.RaisePropertyChanged("IsBloccante");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public System.Data.DataTable dtOut
        {
            get
            {
                return this.dtOutField;
            }
            set
            {
                this.dtOutField = value;
                this.RaisePropertyChanged("dtOut");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
