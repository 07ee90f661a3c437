/*
 * Wraps the MarketOfficialResults SOAP client behind a dispatch keyed by method name, as a
 * BaseWebService subclass. Each public request method packs a method name, a callback and a
 * positional argument array into a UserState and hands it to DoMethod or DoAsyncMethod. The
 * CallMethod and CallMethodAsync overrides then switch on that name and unpack the array by index
 * into the matching client call. Async calls pass the UserState itself as the client's user state,
 * and the completion handlers attached in InitService forward each result to MethodComplete.
 * UserState also defines value equality over service type, method name and arguments.
 */
using System;
using System.Data;
using System.Management;
using Elrolor.Client.Communication.WebDS.MarketOfficialResultsService;

namespace Elrolor.Client.Communication.WebDS.Custom
{
    public class OfficialResultsProvider : BaseWebService
    {
        /// <summary>
        /// Делегат асинхронного запроса котировок
        /// </summary>
        public delegate void QuotesAsyncResult(DataTable result, object state);

        /// <summary>
        /// Делегат асинхронного запроса информации об обновлении таблиц
        /// </summary>
        public delegate void HeaderInfoAsyncResult(HeaderInfo result, object state);

        /// <summary>
        /// Делегат асинхронного запроса даты следующей торговой сессии
        /// </summary>
        public delegate void PreviousSessionDateResult(DateTime result, object state);

        /// <summary>
        /// Делегат асинхронного запроса котировок  без доп. информации
        /// </summary>
        public delegate void QuotesAsyncResultEx(DataTable result, object state);

        /// <summary>
        /// Created in InitService and null until then; CallMethod and CallMethodAsync use it
        /// without a null check, so they rely on InitService having run first.
        /// </summary>
        private MarketOfficialResults _service;

        /// <summary>
        /// The option setter goes unchanged to the base constructor; this class keeps no copy of
        /// it.
        /// </summary>
        public OfficialResultsProvider(Func<System.Web.Services.Protocols.SoapHttpClientProtocol, bool> elrolorServiceOptionSetter) : base(elrolorServiceOptionSetter)
        {
        }

        public void GetQuotesByIssAsyncEx(long[] issArray, string[] fields, DateTime fromDate, DateTime toDate, bool sumResult, int symbolNameType, QuotesAsyncResultEx callback, object state)
        {
            // Uses the same "GetQuotesByIssAsync" dispatch name as GetQuotesByIssAsync below, so
            // both reach the same client call. This variant differs only in taking a
            // QuotesAsyncResultEx callback and putting the caller's state object into the
            // UserState. The seven-element layout, with a literal true at index 5, must match the
            // casts in CallMethodAsync.
            DoAsyncMethod(new UserState("GetQuotesByIssAsync", callback, 
                                                 new object[]
                                                     {
                                                         issArray, 
                                                         fields, 
                                                         fromDate, 
                                                         toDate, 
                                                         sumResult,
                                                         true,
                                                         symbolNameType
                                                     }, state));
        }
        

        public void GetHeaderInfo2Async(string dbVer, HeaderInfoAsyncResult callback)
        {
            // The name string must match a case label in CallMethodAsync exactly; any other
            // spelling reaches the default branch and throws. The three-argument UserState
            // constructor leaves State null.
            DoAsyncMethod(new UserState("GetHeaderInfo2Async", callback, new object[]
                                                     {
                                                         dbVer
                                                     }));
        }

        /// <summary>
        /// Асинхронный запрос котировок
        /// </summary>
        /// <param name="market">Рынок</param>
        /// <param name="boardId">Режим торгов</param>
        /// <param name="fields">Поля</param>
        /// <param name="fromDate">Период с</param>
        /// <param name="toDate">Период по</param>
        /// <param name="dealsOnly">Только информация по сделкам</param>
        /// <param name="sumResult">Только сумма по инструменту</param>
        /// <param name="callback">Ответ</param>
        public void GetQuotesAsync(MarketsEnum market, string boardId, string[] fields, DateTime fromDate, DateTime toDate, bool dealsOnly, bool sumResult, int symbolNameType, QuotesAsyncResult callback)
        {
            // Nine positional arguments, market at index 0 through symbolNameType at index 8, with
            // a literal true at index 7. Indices 5 to 7 are all bool, so reordering them here
            // without changing CallMethodAsync raises no cast error and silently swaps the flags.
            DoAsyncMethod(new UserState("GetQuotesAsync", callback, 
                                                 new object[]
                                                     {
                                                         market,
                                                         boardId,
                                                         fields,
                                                         fromDate,
                                                         toDate,
                                                         dealsOnly,
                                                         sumResult,
                                                         true,
                                                         symbolNameType
                                                     }));
        }

        /// <summary>
        /// Запрос котировок по параметрам инструментов
        /// </summary>
        /// <param name="issArray">Список Id инструментов</param>
        /// <param name="fields">Поля</param>
        /// <param name="fromDate">Период с</param>
        /// <param name="toDate">Период по</param>
        /// <param name="sumResult">Только сумма по инструменту</param>
        /// <returns>Данные</returns>
        public DataTable GetQuotesByIss(long[] issArray, string[] fields, DateTime fromDate, DateTime toDate, bool sumResult, int symbolNameType)
        {
            // Runs synchronously through DoMethod with no callback and lands in the
            // "GetQuotesByIss" case of CallMethod. The returned object is cast to DataTable, so a
            // null result comes back as null and any other type throws InvalidCastException.
            return (DataTable) DoMethod(new UserState("GetQuotesByIss", null,
                                                new object[]
                                                     {
                                                         issArray,
                                                         fields,
                                                         fromDate,
                                                         toDate,
                                                         sumResult,
                                                         true,
                                                         symbolNameType
                                                     }));
            
        }

        /// <summary>
        /// Асинхронный запрос котировок по параметрам инструментов
        /// </summary>
        /// <param name="issArray">Список Id инструментов</param>
        /// <param name="fields">Поля</param>
        /// <param name="fromDate">Период с</param>
        /// <param name="toDate">Период по</param>
        /// <param name="sumResult">Только сумма по инструменту</param>
        /// <param name="callback">Ответ</param>
        public void GetQuotesByIssAsync(long[] issArray, string[] fields, DateTime fromDate, DateTime toDate, bool sumResult, int symbolNameType, QuotesAsyncResult callback)
        {
            // Same argument layout as GetQuotesByIss, but dispatched through CallMethodAsync; the
            // table arrives later through the callback instead of as a return value.
            DoAsyncMethod(new UserState("GetQuotesByIssAsync", callback,
                                                new object[]
                                                     {
                                                         issArray,
                                                         fields,
                                                         fromDate,
                                                         toDate,
                                                         sumResult,
                                                         true,
                                                         symbolNameType
                                                     }));

        }

        protected override Type ServiceType
        {
            // Names the same client type that InitService creates.
            get { return typeof(MarketOfficialResults); }
        }

        public override string Text
        {
            get { return "Загрузка официальных итогов торгов"; }
        }

        /// <summary>
        /// Synchronous dispatcher: it matches userState.Method against fixed names and unpacks Args
        /// by position with unchecked casts. A wrong element type throws InvalidCastException, and
        /// a short array throws IndexOutOfRangeException. Names here carry no Async suffix.
        /// </summary>
        protected override object CallMethod(UserState userState)
        {
            switch (userState.Method)
            {
                case "GetQuotes":
                    // Expects nine arguments in the same order as GetQuotesAsync builds them.
                    return _service.GetQuotes((MarketsEnum)userState.Args[0], (string)userState.Args[1], 
                        (string[])userState.Args[2], (DateTime)userState.Args[3], (DateTime)userState.Args[4],
                        (bool)userState.Args[5], (bool)userState.Args[6], (bool)userState.Args[7], (int)userState.Args[8]);

                case "GetHeaderInfo":
                    // Args is not read, so it may be null for this name.
                    return _service.GetHeaderInfo();

                case "GetHeaderInfo2":
                    return _service.GetHeaderInfo2((string) userState.Args[0]);
                
                case "GetQuotesByIss":
                    // Args[5] is the literal true that the public methods insert; Args[6] is
                    // symbolNameType.
                    return _service.GetQuotesByIss(
                                (long[])userState.Args[0],
                                (string[])userState.Args[1], 
                                (DateTime)userState.Args[2], 
                                (DateTime)userState.Args[3],
                                (bool)userState.Args[4],
                                (bool)userState.Args[5],
                                (int)userState.Args[6]
                                );

                case "PreviousSessionDate":
                    // Expects three arguments: a market, a string and a DateTime, in that order.
                    return _service.PreviousSessionDate((MarketsEnum)userState.Args[0],
                        (string)userState.Args[1], 
                        (DateTime)userState.Args[2]);

                default:
                    // Any name not listed, including every "...Async" name, ends here with a plain
                    // Exception whose message carries the name.
                    throw new Exception("Неизвестный метод: " + userState.Method);
            }
        }

        /// <summary>
        /// Each case starts the client's event-based call and returns at once. The UserState object
        /// itself goes in as the client's user state, so the completion event carries it back to
        /// MethodComplete.
        /// </summary>
        protected override void CallMethodAsync(UserState userState)
        {
            switch (userState.Method)
            {
                case "GetQuotesAsync":
                    _service.GetQuotesAsync((MarketsEnum)userState.Args[0], (string)userState.Args[1], (string[])userState.Args[2],
                        (DateTime)userState.Args[3], (DateTime)userState.Args[4], (bool)userState.Args[5], (bool)userState.Args[6], (bool)userState.Args[7], (int)userState.Args[8],
                        userState);
                    break;

                case "GetHeaderInfoAsync":
                    _service.GetHeaderInfoAsync(userState);
                    break;

                case "GetHeaderInfo2Async":
                    _service.GetHeaderInfo2Async((string) userState.Args[0], userState);
                    break;

                case "GetQuotesByIssAsync":
                    _service.GetQuotesByIssAsync((long[])userState.Args[0], (string[])userState.Args[1],
                                    (DateTime)userState.Args[2], (DateTime)userState.Args[3],
                                    (bool)userState.Args[4], (bool)userState.Args[5], (int)userState.Args[6],
                                    userState);
                    break;

                case "PreviousSessionDateAsync":
                    _service.PreviousSessionDateAsync((MarketsEnum)userState.Args[0],
                       (string)userState.Args[1],
                       (DateTime)userState.Args[2], userState);
                    break;

                default:
                    throw new Exception("Неизвестный метод: " + userState.Method);
            }
        }

        

        /// <summary>
        /// Creates a new client, subscribes one handler to each of the five completion events, then
        /// passes the client to the base overload.
        /// </summary>
        protected override void InitService()
        {
            _service = new MarketOfficialResults();
            _service.GetQuotesCompleted += _service_GetQuotesCompleted;
            _service.GetHeaderInfoCompleted += _service_GetHeaderInfoCompleted;
            _service.GetHeaderInfo2Completed += _service_GetHeaderInfo2Completed;
            _service.GetQuotesByIssCompleted += _service_GetQuotesByIssCompleted;
            _service.PreviousSessionDateCompleted += _service_PreviousSessionDateCompleted;
            InitService(_service);
        }


        /// <summary>
        /// Detaches the five handlers attached in InitService, so later completions on that client
        /// no longer call into this provider. The null check covers disposal before InitService has
        /// run. Base disposal runs last, after the handlers are gone.
        /// </summary>
        public override void Dispose()
        {
            if (_service != null)
            {
                _service.GetQuotesCompleted -= _service_GetQuotesCompleted;
                _service.GetHeaderInfoCompleted -= _service_GetHeaderInfoCompleted;
                _service.GetHeaderInfo2Completed -= _service_GetHeaderInfo2Completed;
                _service.GetQuotesByIssCompleted -= _service_GetQuotesByIssCompleted;
                _service.PreviousSessionDateCompleted -= _service_PreviousSessionDateCompleted;
            }
            base.Dispose();
        }

        private void _service_GetHeaderInfoCompleted(object sender, GetHeaderInfoCompletedEventArgs e)
        {
            // Reading e.Result when e.Error is set would rethrow that error through
            // RaiseExceptionIfNecessary. On failure null is passed instead, and the error travels
            // in e.
            MethodComplete(sender, e, e.Error == null ? e.Result : null);
        }

        private void _service_GetHeaderInfo2Completed(object sender, GetHeaderInfo2CompletedEventArgs e)
        {
            MethodComplete(sender, e, e.Error == null ? e.Result : null);
        }

        private void _service_GetQuotesCompleted(object sender, GetQuotesCompletedEventArgs e)
        {
            MethodComplete(sender, e, e.Error == null ? e.Result : null);
        }

        private void _service_GetQuotesByIssCompleted(object sender, GetQuotesByIssCompletedEventArgs e)
        {
            MethodComplete(sender, e, e.Error == null ? e.Result : null);
        }

        private void _service_PreviousSessionDateCompleted(object sender, PreviousSessionDateCompletedEventArgs e)
        {
            // DateTime is a value type and cannot be null, so a failed call reports new
            // DateTime(), which is DateTime.MinValue, with the error in e.
            MethodComplete(sender, e, e.Error == null ? e.Result : new DateTime());
        }
    }

    /// <summary>
    /// Describes one request: dispatch name, caller callback, positional arguments and an optional
    /// caller state. Only ServiceType can change after construction.
    /// </summary>
    public sealed class UserState
    {
        private Type _serviceType;

        private string _method;

        private Delegate _callback;

        private object[] _args;

        private object _state;

        public UserState(string method, Delegate callback, object[] args)
        {
            _serviceType = null;
            _method = method;
            _callback = callback;
            _args = args;
        }

        public UserState(string method,
            Delegate callback, object[] args, object state)
            : this(method, callback, args)
        {
            _state = state;
        } 

        public Type ServiceType
        {
            get { return _serviceType; }
            set
            {
                // Write-once: the setter accepts any value while unset, and afterwards only an
                // equal type. For example, setting typeof(A) twice succeeds, and then typeof(B)
                // throws NotSupportedException. Assigning null while unset leaves it unset.
                if (_serviceType == null || _serviceType.Equals(value))
                    _serviceType = value;
                else
                    throw new NotSupportedException("Can't change service type"); 
            }
        }

        public string Method
        {
            get { return _method; }
        }

        public Delegate Callback
        {
            get { return _callback; }
        }

        public object[] Args
        {
            get { return _args; }
        }

        public object State
        {
            get { return _state; }
        }

        /// <summary>
        /// Equality covers service type, method name and arguments; Callback and State are ignored.
        /// If the other object is not a UserState, the base comparison decides.
        /// </summary>
        public override bool Equals(object obj)
        {
            UserState o = obj as UserState;
            if (o == null)
                return base.Equals(obj);
            
            bool result = true;
            // The type check runs only when this instance has a type set, so an instance without
            // one can equal an instance that has one, but not the reverse.
            if (_serviceType != null)
                result &= _serviceType.Equals(o._serviceType);
            if (!result)
                return false;

            // _method must be non-null, because both this line and GetHashCode call members on it.
            result &= _method.Equals(o._method);
            if (!result)
                return false;

            // When this instance has no arguments, the other instance's array is not examined at
            // all.
            if (_args != null)
            {
                if (o._args == null)
                    return false;
                if (_args.Length == o._args.Length)
                {
                    for (int i = 0; i < _args.Length; i++)
                    {
                        // object.Equals compares arrays by reference, so two requests built with
                        // separate long[] arrays holding the same IDs are unequal. Once a pair
                        // differs, result stays false for the rest of the loop.
                        result &= object.Equals(_args[i], o._args[i]);
                    }
                    return result;
                }
                else
                    return false;
            }
            else
                return result;
        }

        /// <summary>
        /// Combines the method name's hash with each non-null argument's hash by XOR, so argument
        /// order does not change the result and equal arguments cancel out. For example, Args {5L,
        /// 5L} hashes to the method name's hash alone, since x XOR x is 0. ServiceType is not
        /// included.
        /// </summary>
        public override int GetHashCode()
        {
            int result = _method.GetHashCode();
            if (_args != null)
            {
                foreach (object arg in _args)
                {
                    if (arg != null)
                        result = result ^ arg.GetHashCode();
                }
            }
            return result;
        }
    }
}
