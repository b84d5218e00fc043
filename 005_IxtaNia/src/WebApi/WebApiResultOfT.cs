namespace IxtaNia.WebApi
{
    /// <summary>
    /// see comments for WebApiResult
    /// </summary>
    /// <typeparam name="T"></typeparam>
    internal class WebApiResult<T> : WebApiResult
    {
        /// <summary>
        /// Set only through the base-class factories; default(T) for failures made without a value.
        /// </summary>
        public T Value { get; private set; }

        // purposefully making this internal because the factory methods in the base class are
        // the public interface, and those methods must be used.
        protected internal WebApiResult(T value, string error, string message)
            : base(error, message)
        {
            Value = value;
        }
    }
}
