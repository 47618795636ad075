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
    public partial class RigaDocumentoEx : object, System.ComponentModel.INotifyPropertyChanged
    {
        int idField;

        string coddittField;

        int rigaField;

        string codartField;

        string descrField;

        string noteField;

        string unmisField;

        string umpField;

        int magazField;

        int codivaField;

        decimal quantField;

        decimal prezzoField;

        decimal sconto1Field;

        string prezzonettoField;

        string stamparigaField;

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
        public int riga
        {
            get
            {
                return this.rigaField;
            }
            set
            {
                this.rigaField = value;
                this.RaisePropertyChanged("riga");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public string note
        {
            get
            {
                return this.noteField;
            }
            set
            {
                this.noteField = value;
                this.RaisePropertyChanged("note");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public string ump
        {
            get
            {
                return this.umpField;
            }
            set
            {
                this.umpField = value;
                this.RaisePropertyChanged("ump");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public int magaz
        {
            get
            {
                return this.magazField;
            }
            set
            {
                this.magazField = value;
                this.RaisePropertyChanged("magaz");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order = 10)]
        public decimal quant
        {
            get
            {
                return this.quantField;
            }
            set
            {
                this.quantField = value;
                this.RaisePropertyChanged("quant");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 11)]
        public decimal prezzo
        {
            get
            {
                return this.prezzoField;
            }
            set
            {
                this.prezzoField = value;
                this.RaisePropertyChanged("prezzo");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 12)]
        public decimal sconto1
        {
            get
            {
                return this.sconto1Field;
            }
            set
            {
                this.sconto1Field = value;
                this.RaisePropertyChanged("sconto1");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 13)]
        public string prezzonetto
        {
            get
            {
                return this.prezzonettoField;
            }
            set
            {
                this.prezzonettoField = value;
                this.RaisePropertyChanged("prezzonetto");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 14)]
        public string stampariga
        {
            get
            {
                return this.stamparigaField;
            }
            set
            {
                this.stamparigaField = value;
                this.RaisePropertyChanged("stampariga");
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
