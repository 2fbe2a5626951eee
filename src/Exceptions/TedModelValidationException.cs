namespace Welnevel.Ted.Model.Exceptions
{
    #region

    using System;

    #endregion

    /// <summary>
    /// An exception that describes a violation of a validation requirement in this TED.Model.
    /// </summary>
    /// <remarks>
    /// This class is abstract and will only be used as a parent class of more specific validation exceptions in the assembly.
    /// </remarks>
    public abstract class TedModelValidationException : Exception {
        protected TedModelValidationException(string message) : base(message) { }

        /// <summary>
        /// string.Format throws FormatException for an unmatched brace or a placeholder index
        /// beyond args, and ArgumentNullException for a null message, so that error replaces this
        /// exception.
        /// </summary>
        protected TedModelValidationException(string message, params object[] args) : base(string.Format(message, args)) { }

        protected TedModelValidationException(string message, Exception innerException) : base(message, innerException) { }

        protected TedModelValidationException(string message, Exception innerException, params object[] args) : base(string.Format(message, args), innerException) { }
    }
}
