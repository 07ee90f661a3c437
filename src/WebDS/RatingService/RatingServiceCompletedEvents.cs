namespace Elrolor.Client.Communication.WebDS.RatingService
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using Elrolor.Busines.Model.Rating;

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetHistoryRatingsAllowedToExportCompletedEventHandler(object sender, GetHistoryRatingsAllowedToExportCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetHistoryRatingsAllowedToExportExtendedCompletedEventHandler(object sender, GetHistoryRatingsAllowedToExportExtendedCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetRatingDataForEmitentsCompletedEventHandler(object sender, GetRatingDataForEmitentsCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetRatingDataForEmitentsExtendedCompletedEventHandler(object sender, GetRatingDataForEmitentsExtendedCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetRatingDataForInstrumentsCompletedEventHandler(object sender, GetRatingDataForInstrumentsCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetRatingDataForInstrumentsExtendedCompletedEventHandler(object sender, GetRatingDataForInstrumentsExtendedCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetRatingHistoryForEmitentCompletedEventHandler(object sender, GetRatingHistoryForEmitentCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetRatingHistoryForEmitentExtendedCompletedEventHandler(object sender, GetRatingHistoryForEmitentExtendedCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetRatingHistoryForInstrumentCompletedEventHandler(object sender, GetRatingHistoryForInstrumentCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetRatingHistoryForInstrumentExCompletedEventHandler(object sender, GetRatingHistoryForInstrumentExCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetRatingHistoryForInstrumentExtendedCompletedEventHandler(object sender, GetRatingHistoryForInstrumentExtendedCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetRatingListForEmitentsCompletedEventHandler(object sender, GetRatingListForEmitentsCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetRatingListForEmitentsExtendedCompletedEventHandler(object sender, GetRatingListForEmitentsExtendedCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetRatingListForInstrumentsCompletedEventHandler(object sender, GetRatingListForInstrumentsCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetRatingListForInstrumentsExtendedCompletedEventHandler(object sender, GetRatingListForInstrumentsExtendedCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetRatingsAllowedToExportCompletedEventHandler(object sender, GetRatingsAllowedToExportCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void GetRatingsAllowedToExportExtendedCompletedEventHandler(object sender, GetRatingsAllowedToExportExtendedCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void LogRatingHistoryExportForEmitentCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public delegate void LogRatingHistoryExportForInstrumentCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public class GetRatingListForEmitentsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetRatingListForEmitentsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RatingDescription[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RatingDescription[])(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public class GetRatingListForInstrumentsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetRatingListForInstrumentsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RatingDescription[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RatingDescription[])(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public class GetRatingListForEmitentsExtendedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetRatingListForEmitentsExtendedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RatingDescriptionExtended[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RatingDescriptionExtended[])(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public class GetRatingListForInstrumentsExtendedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetRatingListForInstrumentsExtendedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RatingDescriptionExtended[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RatingDescriptionExtended[])(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public class GetRatingDataForEmitentsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetRatingDataForEmitentsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RatingDataDescriptionForEmitent[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RatingDataDescriptionForEmitent[])(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public class GetRatingDataForEmitentsExtendedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetRatingDataForEmitentsExtendedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RatingDataDescriptionForEmitent[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RatingDataDescriptionForEmitent[])(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public class GetRatingDataForInstrumentsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetRatingDataForInstrumentsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RatingDataDescriptionForInstrument[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RatingDataDescriptionForInstrument[])(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public class GetRatingDataForInstrumentsExtendedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetRatingDataForInstrumentsExtendedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RatingDataDescriptionForInstrument[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RatingDataDescriptionForInstrument[])(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public class GetRatingsAllowedToExportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetRatingsAllowedToExportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public int[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int[])(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public class GetRatingsAllowedToExportExtendedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetRatingsAllowedToExportExtendedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public int[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int[])(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public class GetHistoryRatingsAllowedToExportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetHistoryRatingsAllowedToExportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public int[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int[])(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public class GetHistoryRatingsAllowedToExportExtendedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetHistoryRatingsAllowedToExportExtendedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public int[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int[])(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public class GetRatingHistoryForInstrumentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetRatingHistoryForInstrumentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RatingDataDescriptionForInstrument[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RatingDataDescriptionForInstrument[])(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public class GetRatingHistoryForInstrumentExCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetRatingHistoryForInstrumentExCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RatingDataDescriptionForInstrument[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RatingDataDescriptionForInstrument[])(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public class GetRatingHistoryForInstrumentExtendedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetRatingHistoryForInstrumentExtendedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RatingDataDescriptionForInstrument[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RatingDataDescriptionForInstrument[])(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public class GetRatingHistoryForEmitentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetRatingHistoryForEmitentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RatingDataDescriptionForEmitent[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RatingDataDescriptionForEmitent[])(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    public class GetRatingHistoryForEmitentExtendedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetRatingHistoryForEmitentExtendedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RatingDataDescriptionForEmitent[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RatingDataDescriptionForEmitent[])(this.results[0]));
            }
        }
    }
}
