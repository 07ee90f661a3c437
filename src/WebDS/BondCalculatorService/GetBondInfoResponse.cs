using System;
using System.Xml.Serialization;

#pragma warning disable 1591

namespace Elrolor.Client.Communication.WebDS.BondCalculatorService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://api.example/Elrolor7Services/BondCalculatorService")]
    public class GetBondInfoResponse : object, System.ComponentModel.INotifyPropertyChanged
    {
        private ResponseStatus responseStatusField;

        private BondInfo valueField;

        /// <remarks/>
        public ResponseStatus ResponseStatus
        {
            get
            {
                return this.responseStatusField;
            }
            set
            {
                this.responseStatusField = value;
                this.RaisePropertyChanged("ResponseStatus");
            }
        }

        /// <remarks/>
        public BondInfo Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
                this.RaisePropertyChanged("Value");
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

#pragma warning restore 1591
