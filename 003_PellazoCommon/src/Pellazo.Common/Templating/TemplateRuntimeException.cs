using System;

namespace Pellazo.Common.Templating
{
    /// <summary>
    /// Thrown when a template cannot be parsed or rendered.
    /// </summary>
    public class TemplateRuntimeException : Exception
    {
        /// <summary>
        /// Creates the exception with the given message.
        /// </summary>
        /// <param name="message">What went wrong, including the template line where known.</param>
        public TemplateRuntimeException(string message)
            : base(message)
        {
        }
    }
}
