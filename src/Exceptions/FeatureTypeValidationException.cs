namespace Welnevel.Ted.Model.Exceptions
{
    #region

    using System;

    #endregion

    /// <summary>
    /// An exception that describes a violation of a validation requirement of a <see cref="Welnevel.Ted.Model.FeatureType">FeatureType</see>.
    /// </summary>
    public class FeatureTypeValidationException : TedModelValidationException { 
        /// <summary>
        /// Braces in the message stay literal here because it is not formatted; the params
        /// overloads would reject an unmatched brace.
        /// </summary>
        public FeatureTypeValidationException(string message) : base(message) { }

        public FeatureTypeValidationException(string message, params object[] args) : base(message, args) { }

        public FeatureTypeValidationException(string message, Exception innerException) : base(message, innerException) { }

        public FeatureTypeValidationException(string message, Exception innerException, params object[] args) : base(message, innerException, args) { }
    }
}
