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
    public class BondInfo : object, System.ComponentModel.INotifyPropertyChanged
    {
        private long idIssField;

        private string shortNameField;

        private decimal facevalueField;

        private string facevalueCurrencyField;

        private System.DateTime maturityDateField;

        private int yearBasisField;

        private string couponTypeField;

        private CouponInfo[] couponsField;

        private AmortizationInfo[] amortizationsField;

        private OfferInfo[] offersField;

        private System.Nullable<decimal> auctionWapField;

        private System.Nullable<System.DateTime> auctionDateField;

        private System.Nullable<long> idBasisField;

        private string basisNameField;

        /// <remarks/>
        public long IdIss
        {
            get
            {
                return this.idIssField;
            }
            set
            {
                this.idIssField = value;
                this.RaisePropertyChanged("IdIss");
            }
        }

        /// <remarks/>
        public string ShortName
        {
            get
            {
                return this.shortNameField;
            }
            set
            {
                this.shortNameField = value;
                this.RaisePropertyChanged("ShortName");
            }
        }

        /// <remarks/>
        public decimal Facevalue
        {
            get
            {
                return this.facevalueField;
            }
            set
            {
                this.facevalueField = value;
                this.RaisePropertyChanged("Facevalue");
            }
        }

        /// <remarks/>
        public string FacevalueCurrency
        {
            get
            {
                return this.facevalueCurrencyField;
            }
            set
            {
                this.facevalueCurrencyField = value;
                this.RaisePropertyChanged("FacevalueCurrency");
            }
        }

        /// <remarks/>
        public System.DateTime MaturityDate
        {
            get
            {
                return this.maturityDateField;
            }
            set
            {
                this.maturityDateField = value;
                this.RaisePropertyChanged("MaturityDate");
            }
        }

        /// <remarks/>
        public int YearBasis
        {
            get
            {
                return this.yearBasisField;
            }
            set
            {
                this.yearBasisField = value;
                this.RaisePropertyChanged("YearBasis");
            }
        }

        /// <remarks/>
        public string CouponType
        {
            get
            {
                return this.couponTypeField;
            }
            set
            {
                this.couponTypeField = value;
                this.RaisePropertyChanged("CouponType");
            }
        }

        /// <remarks/>
        public CouponInfo[] Coupons
        {
            get
            {
                return this.couponsField;
            }
            set
            {
                this.couponsField = value;
                this.RaisePropertyChanged("Coupons");
            }
        }

        /// <remarks/>
        public AmortizationInfo[] Amortizations
        {
            get
            {
                return this.amortizationsField;
            }
            set
            {
                this.amortizationsField = value;
                this.RaisePropertyChanged("Amortizations");
            }
        }

        /// <remarks/>
        public OfferInfo[] Offers
        {
            get
            {
                return this.offersField;
            }
            set
            {
                this.offersField = value;
                this.RaisePropertyChanged("Offers");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<decimal> AuctionWap
        {
            get
            {
                return this.auctionWapField;
            }
            set
            {
                this.auctionWapField = value;
                this.RaisePropertyChanged("AuctionWap");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<System.DateTime> AuctionDate
        {
            get
            {
                return this.auctionDateField;
            }
            set
            {
                this.auctionDateField = value;
                this.RaisePropertyChanged("AuctionDate");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<long> IdBasis
        {
            get
            {
                return this.idBasisField;
            }
            set
            {
                this.idBasisField = value;
                this.RaisePropertyChanged("IdBasis");
            }
        }

        /// <remarks/>
        public string BasisName
        {
            get
            {
                return this.basisNameField;
            }
            set
            {
                this.basisNameField = value;
                this.RaisePropertyChanged("BasisName");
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
