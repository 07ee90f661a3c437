#pragma warning disable 1591

namespace Elrolor.Client.Communication.WebDS.AtsService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/Elrolor7Services/Ats")]
    public partial class AtsGuide : object, System.ComponentModel.INotifyPropertyChanged {
        
        private PwrSubscription subscriptionLevelField;
        
        private System.DateTime startDemoIntervalField;
        
        private System.DateTime endDemoIntervalField;
        
        private PwrEntity[] entityListField;
        
        private PwrField[] fieldListField;
        
        private PwrStep[] stepListField;
        
        private PwrObject[] eesListField;
        
        private PwrObject[] priceZoneListField;
        
        private PwrUes[] uesListField;
        
        private PwrObject[] regionListField;
        
        private PwrRegion[] regionListExField;
        
        private PwrObject[] companyListField;
        
        private PwrCompanyInfo[] companyInfoField;
        
        private PwrStation[] stationListField;
        
        private PwrRgu[] rguListField;
        
        private PwrNode[] nodeListField;
        
        private PwrHub[] hubListField;
        
        private PwrStationType[] stationTypeListField;
        
        private ZHULink[] zHUCrossLinksField;
        
        private ZFLink[] zFCrossLinksField;
        
        private PwrTown[] townListField;
        
        private PwrZsp[] zspListField;
        
        private ZspNodeLink[] zspNodeLinksField;
        
        private int maxRequestWeightField;
        
        /// <remarks/>
        public PwrSubscription SubscriptionLevel {
            get {
                return this.subscriptionLevelField;
            }
            set {
                this.subscriptionLevelField = value;
                this.RaisePropertyChanged("SubscriptionLevel");
            }
        }
        
        /// <remarks/>
        public System.DateTime StartDemoInterval {
            get {
                return this.startDemoIntervalField;
            }
            set {
                this.startDemoIntervalField = value;
                this.RaisePropertyChanged("StartDemoInterval");
            }
        }
        
        /// <remarks/>
        public System.DateTime EndDemoInterval {
            get {
                return this.endDemoIntervalField;
            }
            set {
                this.endDemoIntervalField = value;
                this.RaisePropertyChanged("EndDemoInterval");
            }
        }
        
        /// <remarks/>
        public PwrEntity[] EntityList {
            get {
                return this.entityListField;
            }
            set {
                this.entityListField = value;
                this.RaisePropertyChanged("EntityList");
            }
        }
        
        /// <remarks/>
        public PwrField[] FieldList {
            get {
                return this.fieldListField;
            }
            set {
                this.fieldListField = value;
                this.RaisePropertyChanged("FieldList");
            }
        }
        
        /// <remarks/>
        public PwrStep[] StepList {
            get {
                return this.stepListField;
            }
            set {
                this.stepListField = value;
                this.RaisePropertyChanged("StepList");
            }
        }
        
        /// <remarks/>
        public PwrObject[] EesList {
            get {
                return this.eesListField;
            }
            set {
                this.eesListField = value;
                this.RaisePropertyChanged("EesList");
            }
        }
        
        /// <remarks/>
        public PwrObject[] PriceZoneList {
            get {
                return this.priceZoneListField;
            }
            set {
                this.priceZoneListField = value;
                this.RaisePropertyChanged("PriceZoneList");
            }
        }
        
        /// <remarks/>
        public PwrUes[] UesList {
            get {
                return this.uesListField;
            }
            set {
                this.uesListField = value;
                this.RaisePropertyChanged("UesList");
            }
        }
        
        /// <remarks/>
        public PwrObject[] RegionList {
            get {
                return this.regionListField;
            }
            set {
                this.regionListField = value;
                this.RaisePropertyChanged("RegionList");
            }
        }
        
        /// <remarks/>
        public PwrRegion[] RegionListEx {
            get {
                return this.regionListExField;
            }
            set {
                this.regionListExField = value;
                this.RaisePropertyChanged("RegionListEx");
            }
        }
        
        /// <remarks/>
        public PwrObject[] CompanyList {
            get {
                return this.companyListField;
            }
            set {
                this.companyListField = value;
                this.RaisePropertyChanged("CompanyList");
            }
        }
        
        /// <remarks/>
        public PwrCompanyInfo[] CompanyInfo {
            get {
                return this.companyInfoField;
            }
            set {
                this.companyInfoField = value;
                this.RaisePropertyChanged("CompanyInfo");
            }
        }
        
        /// <remarks/>
        public PwrStation[] StationList {
            get {
                return this.stationListField;
            }
            set {
                this.stationListField = value;
                this.RaisePropertyChanged("StationList");
            }
        }
        
        /// <remarks/>
        public PwrRgu[] RguList {
            get {
                return this.rguListField;
            }
            set {
                this.rguListField = value;
                this.RaisePropertyChanged("RguList");
            }
        }
        
        /// <remarks/>
        public PwrNode[] NodeList {
            get {
                return this.nodeListField;
            }
            set {
                this.nodeListField = value;
                this.RaisePropertyChanged("NodeList");
            }
        }
        
        /// <remarks/>
        public PwrHub[] HubList {
            get {
                return this.hubListField;
            }
            set {
                this.hubListField = value;
                this.RaisePropertyChanged("HubList");
            }
        }
        
        /// <remarks/>
        public PwrStationType[] StationTypeList {
            get {
                return this.stationTypeListField;
            }
            set {
                this.stationTypeListField = value;
                this.RaisePropertyChanged("StationTypeList");
            }
        }
        
        /// <remarks/>
        public ZHULink[] ZHUCrossLinks {
            get {
                return this.zHUCrossLinksField;
            }
            set {
                this.zHUCrossLinksField = value;
                this.RaisePropertyChanged("ZHUCrossLinks");
            }
        }
        
        /// <remarks/>
        public ZFLink[] ZFCrossLinks {
            get {
                return this.zFCrossLinksField;
            }
            set {
                this.zFCrossLinksField = value;
                this.RaisePropertyChanged("ZFCrossLinks");
            }
        }
        
        /// <remarks/>
        public PwrTown[] TownList {
            get {
                return this.townListField;
            }
            set {
                this.townListField = value;
                this.RaisePropertyChanged("TownList");
            }
        }
        
        /// <remarks/>
        public PwrZsp[] ZspList {
            get {
                return this.zspListField;
            }
            set {
                this.zspListField = value;
                this.RaisePropertyChanged("ZspList");
            }
        }
        
        /// <remarks/>
        public ZspNodeLink[] ZspNodeLinks {
            get {
                return this.zspNodeLinksField;
            }
            set {
                this.zspNodeLinksField = value;
                this.RaisePropertyChanged("ZspNodeLinks");
            }
        }
        
        /// <remarks/>
        public int MaxRequestWeight {
            get {
                return this.maxRequestWeightField;
            }
            set {
                this.maxRequestWeightField = value;
                this.RaisePropertyChanged("MaxRequestWeight");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/Elrolor7Services/Ats")]
    public partial class PwrEntity : object, System.ComponentModel.INotifyPropertyChanged, System.IEquatable<PwrEntity> {
        
        private PwrEntityEmum idField;
        
        private string nameField;
        
        private int requestWeightField;
        
        private PwrEntityEmum[] allowedFiltersField;
        
        /// <remarks/>
        public PwrEntityEmum Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("Id");
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        /// <remarks/>
        public int RequestWeight {
            get {
                return this.requestWeightField;
            }
            set {
                this.requestWeightField = value;
                this.RaisePropertyChanged("RequestWeight");
            }
        }
        
        /// <remarks/>
        public PwrEntityEmum[] AllowedFilters {
            get {
                return this.allowedFiltersField;
            }
            set {
                this.allowedFiltersField = value;
                this.RaisePropertyChanged("AllowedFilters");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        public override bool Equals(object obj) {
            return this.Equals(obj as PwrEntity);
        }
        
        public override int GetHashCode() {
            return this.Id.GetHashCode();
        }
        
        public override string ToString() {
            return this.Name;
        }
        
        public bool Equals(PwrEntity other) {
            return ((other != null) && (this.Id == other.Id));
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/Elrolor7Services/Ats")]
    public partial class VsvgoData : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> priceField;
        
        private System.Nullable<decimal> volumeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
                this.RaisePropertyChanged("Price");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Volume {
            get {
                return this.volumeField;
            }
            set {
                this.volumeField = value;
                this.RaisePropertyChanged("Volume");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/Elrolor7Services/Ats")]
    public partial class PwrObject : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string idField;
        
        private string nameField;
        
        private PwrEntityEmum entityIdField;
        
        /// <remarks/>
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("Id");
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        /// <remarks/>
        public PwrEntityEmum EntityId {
            get {
                return this.entityIdField;
            }
            set {
                this.entityIdField = value;
                this.RaisePropertyChanged("EntityId");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/Elrolor7Services/Ats")]
    public partial class PwrUes : PwrObject {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/Elrolor7Services/Ats")]
    public partial class PwrZsp : PwrObject {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/Elrolor7Services/Ats")]
    public partial class PwrRegion : PwrObject {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/Elrolor7Services/Ats")]
    public partial class PwrNode : PwrObject {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/Elrolor7Services/Ats")]
    public partial class PwrHub : PwrObject {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/Elrolor7Services/Ats")]
    public partial class PwrStationType : PwrObject {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/Elrolor7Services/Ats")]
    public partial class PwrTown : PwrObject {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/Elrolor7Services/Ats")]
    public partial class PwrStation : PwrObject {
        
        private string companyIdField;
        
        /// <remarks/>
        public string CompanyId {
            get {
                return this.companyIdField;
            }
            set {
                this.companyIdField = value;
                this.RaisePropertyChanged("CompanyId");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/Elrolor7Services/Ats")]
    public partial class PwrRgu : PwrObject {
        
        private string companyIdField;
        
        /// <remarks/>
        public string CompanyId {
            get {
                return this.companyIdField;
            }
            set {
                this.companyIdField = value;
                this.RaisePropertyChanged("CompanyId");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/Elrolor7Services/Ats")]
    public partial class PwrField : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string idField;
        
        private PwrEntityEmum entityIdField;
        
        /// <remarks/>
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("Id");
            }
        }
        
        /// <remarks/>
        public PwrEntityEmum EntityId {
            get {
                return this.entityIdField;
            }
            set {
                this.entityIdField = value;
                this.RaisePropertyChanged("EntityId");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/Elrolor7Services/Ats")]
    public partial class PwrStep : object, System.ComponentModel.INotifyPropertyChanged {
        
        private PwrStepEnum idField;
        
        /// <remarks/>
        public PwrStepEnum Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("Id");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/Elrolor7Services/Ats")]
    public partial class PwrCompanyInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string idField;
        
        private string oKPOField;
        
        /// <remarks/>
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("Id");
            }
        }
        
        /// <remarks/>
        public string OKPO {
            get {
                return this.oKPOField;
            }
            set {
                this.oKPOField = value;
                this.RaisePropertyChanged("OKPO");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/Elrolor7Services/Ats")]
    public partial class ZFLink : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string zoneIdField;
        
        private string fieldIdField;
        
        /// <remarks/>
        public string ZoneId {
            get {
                return this.zoneIdField;
            }
            set {
                this.zoneIdField = value;
                this.RaisePropertyChanged("ZoneId");
            }
        }
        
        /// <remarks/>
        public string FieldId {
            get {
                return this.fieldIdField;
            }
            set {
                this.fieldIdField = value;
                this.RaisePropertyChanged("FieldId");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/Elrolor7Services/Ats")]
    public partial class ZHULink : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/Elrolor7Services/Ats")]
    public partial class ZspNodeLink : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/Elrolor7Services/Ats")]
    public partial class PwrSetInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private PwrEntityEmum entityIdField;
        
        private string objectIdField;
        
        private string fieldIdField;
        
        /// <remarks/>
        public PwrEntityEmum EntityId {
            get {
                return this.entityIdField;
            }
            set {
                this.entityIdField = value;
                this.RaisePropertyChanged("EntityId");
            }
        }
        
        /// <remarks/>
        public string ObjectId {
            get {
                return this.objectIdField;
            }
            set {
                this.objectIdField = value;
                this.RaisePropertyChanged("ObjectId");
            }
        }
        
        /// <remarks/>
        public string FieldId {
            get {
                return this.fieldIdField;
            }
            set {
                this.fieldIdField = value;
                this.RaisePropertyChanged("FieldId");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/Elrolor7Services/Ats")]
    public partial class PwrDataResult : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Data.DataTable dataField;
        
        /// <remarks/>
        public System.Data.DataTable Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
                this.RaisePropertyChanged("Data");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/Elrolor7Services/Ats")]
    public partial class ElasticBidAskResult : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ElasticBidAskResultCode resultCodeField;
        
        private System.Data.DataTable dataField;
        
        /// <remarks/>
        public ElasticBidAskResultCode ResultCode {
            get {
                return this.resultCodeField;
            }
            set {
                this.resultCodeField = value;
                this.RaisePropertyChanged("ResultCode");
            }
        }
        
        /// <remarks/>
        public System.Data.DataTable Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
                this.RaisePropertyChanged("Data");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/Elrolor7Services/Ats")]
    public partial class VsvgoQueryResult : object, System.ComponentModel.INotifyPropertyChanged {
        
        private VsvgoQueryResultCode resultCodeField;
        
        private VsvgoData[] dataField;
        
        /// <remarks/>
        public VsvgoQueryResultCode ResultCode {
            get {
                return this.resultCodeField;
            }
            set {
                this.resultCodeField = value;
                this.RaisePropertyChanged("ResultCode");
            }
        }
        
        /// <remarks/>
        public VsvgoData[] Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
                this.RaisePropertyChanged("Data");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetAtsGuideCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetAtsGuideCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public AtsGuide Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AtsGuide)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetAtsGuideExCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetAtsGuideExCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public AtsGuide Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AtsGuide)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetAtsDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetAtsDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public PwrDataResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PwrDataResult)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetElasticBidAskDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetElasticBidAskDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ElasticBidAskResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ElasticBidAskResult)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetVsvgoDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetVsvgoDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public VsvgoQueryResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VsvgoQueryResult)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetHubForecastEndDateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetHubForecastEndDateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public System.Nullable<System.DateTime> Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Nullable<System.DateTime>)(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
