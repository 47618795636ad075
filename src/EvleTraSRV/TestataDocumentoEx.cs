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
    public partial class TestataDocumentoEx : object, System.ComponentModel.INotifyPropertyChanged
    {
        int idField;

        string iDUtenteField;

        string coddittField;

        string tipoField;

        string serieField;

        int numeroField;

        string datadocumentoTXTField;

        int contoField;

        int codpagaField;

        int agenteField;

        int tipobfField;

        string riferimField;

        string riferimpaField;

        string cigField;

        string cupField;

        string acuradiField;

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
        public string IDUtente
        {
            get
            {
                return this.iDUtenteField;
            }
            set
            {
                this.iDUtenteField = value;
                this.RaisePropertyChanged("IDUtente");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string tipo
        {
            get
            {
                return this.tipoField;
            }
            set
            {
                this.tipoField = value;
                this.RaisePropertyChanged("tipo");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string serie
        {
            get
            {
                return this.serieField;
            }
            set
            {
                this.serieField = value;
                this.RaisePropertyChanged("serie");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public int numero
        {
            get
            {
                return this.numeroField;
            }
            set
            {
                this.numeroField = value;
                this.RaisePropertyChanged("numero");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public string datadocumentoTXT
        {
            get
            {
                return this.datadocumentoTXTField;
            }
            set
            {
                this.datadocumentoTXTField = value;
                this.RaisePropertyChanged("datadocumentoTXT");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public int conto
        {
            get
            {
                return this.contoField;
            }
            set
            {
                this.contoField = value;
                this.RaisePropertyChanged("conto");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public int codpaga
        {
            get
            {
                return this.codpagaField;
            }
            set
            {
                this.codpagaField = value;
                this.RaisePropertyChanged("codpaga");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
        public int agente
        {
            get
            {
                return this.agenteField;
            }
            set
            {
                this.agenteField = value;
                this.RaisePropertyChanged("agente");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 10)]
        public int tipobf
        {
            get
            {
                return this.tipobfField;
            }
            set
            {
                this.tipobfField = value;
                this.RaisePropertyChanged("tipobf");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 11)]
        public string riferim
        {
            get
            {
                return this.riferimField;
            }
            set
            {
                this.riferimField = value;
                this.RaisePropertyChanged("riferim");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 12)]
        public string riferimpa
        {
            get
            {
                return this.riferimpaField;
            }
            set
            {
                this.riferimpaField = value;
                this.RaisePropertyChanged("riferimpa");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 13)]
        public string cig
        {
            get
            {
                return this.cigField;
            }
            set
            {
                this.cigField = value;
                this.RaisePropertyChanged("cig");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 14)]
        public string cup
        {
            get
            {
                return this.cupField;
            }
            set
            {
                this.cupField = value;
                this.RaisePropertyChanged("cup");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 15)]
        public string acuradi
        {
            get
            {
                return this.acuradiField;
            }
            set
            {
                this.acuradiField = value;
                this.RaisePropertyChanged("acuradi");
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
