namespace Elrolor.Client.Communication.WebDS.BondCalculatorService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.bondcalc.example/Services7/BondCalculatorService")]
    public class AverageYields : object, System.ComponentModel.INotifyPropertyChanged {
        
        private long idIssField;

        private BondYieldCurveTypeEnum curveTypeField;

        private int offerIdField;

        private System.Nullable<decimal>[] yieldField;

        private int[] yield_FactorField;

        private System.Nullable<decimal>[] yieldAggrField;

        private int[] yieldAggr_FactorField;

        private System.Nullable<int>[] durationField;

        private int[] duration_FactorField;

        private System.Nullable<decimal>[] durationModifiedField;

        private int[] durationModified_FactorField;

        private System.Nullable<decimal>[] circulationField;

        private int[] circulation_FactorField;

        public long IdIss {
            get {
                return this.idIssField;
            }
            set {
                this.idIssField = value;
                this.RaisePropertyChanged("IdIss");
            }
        }

        public BondYieldCurveTypeEnum CurveType {
            get {
                return this.curveTypeField;
            }
            set {
                this.curveTypeField = value;
                this.RaisePropertyChanged("CurveType");
            }
        }

        public int OfferId {
            get {
                return this.offerIdField;
            }
            set {
                this.offerIdField = value;
                this.RaisePropertyChanged("OfferId");
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute()]
        public System.Nullable<decimal>[] Yield {
            get {
                return this.yieldField;
            }
            set {
                this.yieldField = value;
                this.RaisePropertyChanged("Yield");
            }
        }

        public int[] Yield_Factor {
            get {
                return this.yield_FactorField;
            }
            set {
                this.yield_FactorField = value;
                this.RaisePropertyChanged("Yield_Factor");
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute()]
        public System.Nullable<decimal>[] YieldAggr {
            get {
                return this.yieldAggrField;
            }
            set {
                this.yieldAggrField = value;
                this.RaisePropertyChanged("YieldAggr");
            }
        }

        public int[] YieldAggr_Factor {
            get {
                return this.yieldAggr_FactorField;
            }
            set {
                this.yieldAggr_FactorField = value;
                this.RaisePropertyChanged("YieldAggr_Factor");
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute()]
        public System.Nullable<int>[] Duration {
            get {
                return this.durationField;
            }
            set {
                this.durationField = value;
                this.RaisePropertyChanged("Duration");
            }
        }

        public int[] Duration_Factor {
            get {
                return this.duration_FactorField;
            }
            set {
                this.duration_FactorField = value;
                this.RaisePropertyChanged("Duration_Factor");
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute()]
        public System.Nullable<decimal>[] DurationModified {
            get {
                return this.durationModifiedField;
            }
            set {
                this.durationModifiedField = value;
                this.RaisePropertyChanged("DurationModified");
            }
        }

        public int[] DurationModified_Factor {
            get {
                return this.durationModified_FactorField;
            }
            set {
                this.durationModified_FactorField = value;
                this.RaisePropertyChanged("DurationModified_Factor");
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute()]
        public System.Nullable<decimal>[] Circulation {
            get {
                return this.circulationField;
            }
            set {
                this.circulationField = value;
                this.RaisePropertyChanged("Circulation");
            }
        }

        public int[] Circulation_Factor {
            get {
                return this.circulation_FactorField;
            }
            set {
                this.circulation_FactorField = value;
                this.RaisePropertyChanged("Circulation_Factor");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.bondcalc.example/Services7/BondCalculatorService")]
    public class BondYield : object, System.ComponentModel.INotifyPropertyChanged {
        
        private BondYieldCurveTypeEnum curveTypeField;

        private int offerIdField;

        private System.Nullable<decimal> yieldLastField;

        private System.Nullable<decimal> yieldBidField;

        private System.Nullable<decimal> yieldAskField;

        private System.Nullable<decimal> yieldMidQuoteField;

        private System.Nullable<decimal> yieldWAField;

        private System.Nullable<decimal> yieldSimpleLastField;

        private System.Nullable<decimal> yieldSimpleWAField;

        private System.Nullable<decimal> yieldCurrentLastField;

        private System.Nullable<decimal> yieldCurrentWAField;

        private System.Nullable<decimal> yieldAggregatedField;

        private System.Nullable<int> durationField;

        private System.Nullable<decimal> durationModifiedField;

        private System.Nullable<decimal> circulationField;

        private System.Nullable<decimal> convexityField;

        private System.Nullable<decimal> priceValuePerBasisPointField;

        private AverageYields averageYieldsField;

        private System.Nullable<decimal> yieldOpenField;

        private System.Nullable<decimal> yieldHighField;

        private System.Nullable<decimal> yieldLowField;

        public BondYieldCurveTypeEnum CurveType {
            get {
                return this.curveTypeField;
            }
            set {
                this.curveTypeField = value;
                this.RaisePropertyChanged("CurveType");
            }
        }

        public int OfferId {
            get {
                return this.offerIdField;
            }
            set {
                this.offerIdField = value;
                this.RaisePropertyChanged("OfferId");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> YieldLast {
            get {
                return this.yieldLastField;
            }
            set {
                this.yieldLastField = value;
                this.RaisePropertyChanged("YieldLast");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> YieldBid {
            get {
                return this.yieldBidField;
            }
            set {
                this.yieldBidField = value;
                this.RaisePropertyChanged("YieldBid");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> YieldAsk {
            get {
                return this.yieldAskField;
            }
            set {
                this.yieldAskField = value;
                this.RaisePropertyChanged("YieldAsk");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> YieldMidQuote {
            get {
                return this.yieldMidQuoteField;
            }
            set {
                this.yieldMidQuoteField = value;
                this.RaisePropertyChanged("YieldMidQuote");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> YieldWA {
            get {
                return this.yieldWAField;
            }
            set {
                this.yieldWAField = value;
                this.RaisePropertyChanged("YieldWA");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> YieldSimpleLast {
            get {
                return this.yieldSimpleLastField;
            }
            set {
                this.yieldSimpleLastField = value;
                this.RaisePropertyChanged("YieldSimpleLast");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> YieldSimpleWA {
            get {
                return this.yieldSimpleWAField;
            }
            set {
                this.yieldSimpleWAField = value;
                this.RaisePropertyChanged("YieldSimpleWA");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> YieldCurrentLast {
            get {
                return this.yieldCurrentLastField;
            }
            set {
                this.yieldCurrentLastField = value;
                this.RaisePropertyChanged("YieldCurrentLast");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> YieldCurrentWA {
            get {
                return this.yieldCurrentWAField;
            }
            set {
                this.yieldCurrentWAField = value;
                this.RaisePropertyChanged("YieldCurrentWA");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> YieldAggregated {
            get {
                return this.yieldAggregatedField;
            }
            set {
                this.yieldAggregatedField = value;
                this.RaisePropertyChanged("YieldAggregated");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Duration {
            get {
                return this.durationField;
            }
            set {
                this.durationField = value;
                this.RaisePropertyChanged("Duration");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> DurationModified {
            get {
                return this.durationModifiedField;
            }
            set {
                this.durationModifiedField = value;
                this.RaisePropertyChanged("DurationModified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Circulation {
            get {
                return this.circulationField;
            }
            set {
                this.circulationField = value;
                this.RaisePropertyChanged("Circulation");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Convexity {
            get {
                return this.convexityField;
            }
            set {
                this.convexityField = value;
                this.RaisePropertyChanged("Convexity");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> PriceValuePerBasisPoint {
            get {
                return this.priceValuePerBasisPointField;
            }
            set {
                this.priceValuePerBasisPointField = value;
                this.RaisePropertyChanged("PriceValuePerBasisPoint");
            }
        }

        public AverageYields AverageYields {
            get {
                return this.averageYieldsField;
            }
            set {
                this.averageYieldsField = value;
                this.RaisePropertyChanged("AverageYields");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> YieldOpen {
            get {
                return this.yieldOpenField;
            }
            set {
                this.yieldOpenField = value;
                this.RaisePropertyChanged("YieldOpen");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> YieldHigh {
            get {
                return this.yieldHighField;
            }
            set {
                this.yieldHighField = value;
                this.RaisePropertyChanged("YieldHigh");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> YieldLow {
            get {
                return this.yieldLowField;
            }
            set {
                this.yieldLowField = value;
                this.RaisePropertyChanged("YieldLow");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.bondcalc.example/Services7/BondCalculatorService")]
    public class CalculateBondResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ResponseStatus responseStatusField;

        private BondYield[] yieldsField;

        private System.Nullable<decimal> lastField;

        private System.Nullable<decimal> lastValField;

        private System.Nullable<decimal> lastGrossField;

        private System.Nullable<decimal> lastGrossValField;

        private System.Nullable<decimal> accruedInterestField;

        private System.Nullable<System.DateTime> maturityDateField;

        private System.Nullable<System.DateTime> buyBackDateField;

        private System.Nullable<decimal> couponField;

        private System.Nullable<System.DateTime> couponDateField;

        private string couponTypeField;

        private int yearBasisField;

        public ResponseStatus ResponseStatus {
            get {
                return this.responseStatusField;
            }
            set {
                this.responseStatusField = value;
                this.RaisePropertyChanged("ResponseStatus");
            }
        }

        public BondYield[] Yields {
            get {
                return this.yieldsField;
            }
            set {
                this.yieldsField = value;
                this.RaisePropertyChanged("Yields");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Last {
            get {
                return this.lastField;
            }
            set {
                this.lastField = value;
                this.RaisePropertyChanged("Last");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> LastVal {
            get {
                return this.lastValField;
            }
            set {
                this.lastValField = value;
                this.RaisePropertyChanged("LastVal");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> LastGross {
            get {
                return this.lastGrossField;
            }
            set {
                this.lastGrossField = value;
                this.RaisePropertyChanged("LastGross");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> LastGrossVal {
            get {
                return this.lastGrossValField;
            }
            set {
                this.lastGrossValField = value;
                this.RaisePropertyChanged("LastGrossVal");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> AccruedInterest {
            get {
                return this.accruedInterestField;
            }
            set {
                this.accruedInterestField = value;
                this.RaisePropertyChanged("AccruedInterest");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> MaturityDate {
            get {
                return this.maturityDateField;
            }
            set {
                this.maturityDateField = value;
                this.RaisePropertyChanged("MaturityDate");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> BuyBackDate {
            get {
                return this.buyBackDateField;
            }
            set {
                this.buyBackDateField = value;
                this.RaisePropertyChanged("BuyBackDate");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Coupon {
            get {
                return this.couponField;
            }
            set {
                this.couponField = value;
                this.RaisePropertyChanged("Coupon");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> CouponDate {
            get {
                return this.couponDateField;
            }
            set {
                this.couponDateField = value;
                this.RaisePropertyChanged("CouponDate");
            }
        }

        public string CouponType {
            get {
                return this.couponTypeField;
            }
            set {
                this.couponTypeField = value;
                this.RaisePropertyChanged("CouponType");
            }
        }

        public int YearBasis {
            get {
                return this.yearBasisField;
            }
            set {
                this.yearBasisField = value;
                this.RaisePropertyChanged("YearBasis");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
