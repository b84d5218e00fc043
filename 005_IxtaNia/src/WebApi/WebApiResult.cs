namespace IxtaNia.WebApi
{
    /// <summary>
    /// this is the simple base class for WebApiResult<T>, which adds a return value
    /// you should not try to construct these directly with a ctor, since this class is meant to be abstract.
    /// use the static factory methods exposed in this class. i.e.:
    /// 
    /// WebApiResult.Ok()
    /// WebApiResult<int>.OK(someIntValue)
    /// WebApiResult<MyClass>.Fail("some error");
    /// WebApiResult<MyClass>.Fail(someMyClassValue, "some error");
    /// 
    /// </summary>
    internal class WebApiResult
    {
        public string Error { get; private set; }
        public string Message { get; private set; }
        /// <summary>
        /// Success depends only on Error: null or empty counts as success whatever Message holds,
        /// so Fail("") yields a success.
        /// </summary>
        public bool Success { get { return string.IsNullOrEmpty(Error); } }
        public bool Failure { get { return !Success; } }

        // purposefully hide this ctor forcing use of simple Result or the Result<T> derived version (which
        // uses this base anyway).
        protected WebApiResult(string error, string message)
        {
            Error = error;
            Message = message;
        }

        // static factory methods
        public static WebApiResult Fail(string error)   { return new WebApiResult(error, string.Empty); }
        /// <summary>
        /// A failure without a value carries default(T), e.g. null for classes or 0 for int.
        /// </summary>
        public static WebApiResult<T> Fail<T>(string error) { return new WebApiResult<T>(default(T), error, string.Empty); }
        public static WebApiResult<T> Fail<T>(T value, string error) { return new WebApiResult<T>(value, error, string.Empty); }

        /// <summary>
        /// Error is stored empty so Success holds; Message is empty unless given.
        /// </summary>
        public static WebApiResult Ok()                 { return new WebApiResult(string.Empty, string.Empty); }
        public static WebApiResult Ok(string message)   { return new WebApiResult(string.Empty, message); }
        public static WebApiResult<T> Ok<T>(T value)    { return new WebApiResult<T>(value, string.Empty, string.Empty); }
        public static WebApiResult<T> Ok<T>(T value, string message) { return new WebApiResult<T>(value, string.Empty, message); }
    }
}
