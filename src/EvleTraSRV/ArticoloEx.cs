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
    public partial class ArticoloEx : object, System.ComponentModel.INotifyPropertyChanged
    {
        int idField;

        string coddittField;

        string codartField;

        string descrField;

        string unmisField;

        int codivaField;

        int contropField;

        decimal perqtaField;

        int gruppoField;

        int sottogruppoField;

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
        public string codditt
        {
            get
            {
                return this.coddittField;
            }
            set
            {
                this.coddittField = value;
                this.RaisePropertyChanged("codditt");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string codart
        {
            get
            {
                return this.codartField;
            }
            set
            {
                this.codartField = value;
                this.RaisePropertyChanged("codart");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string descr
        {
            get
            {
                return this.descrField;
            }
            set
            {
                this.descrField = value;
                this.RaisePropertyChanged("descr");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string unmis
        {
            get
            {
                return this.unmisField;
            }
            set
            {
                this.unmisField = value;
                this.RaisePropertyChanged("unmis");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public int codiva
        {
            get
            {
                return this.codivaField;
            }
            set
            {
                this.codivaField = value;
                this.RaisePropertyChanged("codiva");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public int controp
        {
            get
            {
                return this.contropField;
            }
            set
            {
                this.contropField = value;
                this.RaisePropertyChanged("controp");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public decimal perqta
        {
            get
            {
                return this.perqtaField;
            }
            set
            {
                this.perqtaField = value;
                this.RaisePropertyChanged("perqta");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public int gruppo
        {
            get
            {
                return this.gruppoField;
            }
            set
            {
                this.gruppoField = value;
                this.RaisePropertyChanged("gruppo");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
        public int sottogruppo
        {
            get
            {
                return this.sottogruppoField;
            }
            set
            {
                this.sottogruppoField = value;
                this.RaisePropertyChanged("sottogruppo");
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
