/*
 * Signals a failed FeatureTypeGroup validation; each constructor passes straight to
 * TedModelValidationException, which runs string.Format on the message when args are supplied.
 */
namespace Welnevel.Ted.Model.Exceptions
{
    #region

    using System;

    #endregion

    /// <summary>
    /// An exception that describes a validation failure in a <see cref="Welnevel.Ted.Model.FeatureTypeGroup">FeatureTypeGroup</see>.
    /// </summary>
    public class FeatureTypeGroupValidationException : TedModelValidationException { 
        /// <summary>
        /// A call with only a message binds here, not to the params overload, so braces in it are
        /// never parsed as format items.
        /// </summary>
        public FeatureTypeGroupValidationException(string message) : base(message) { }

        public FeatureTypeGroupValidationException(string message, params object[] args) : base(message, args) { }

        public FeatureTypeGroupValidationException(string message, Exception innerException) : base(message, innerException) { }

        public FeatureTypeGroupValidationException(string message, Exception innerException, params object[] args) : base(message, innerException, args) { }
    }
}
