namespace ExceptionHandling
{
    /// <summary>
    /// Message of the extension
    /// </summary>
    internal class ExtensionMessage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExtensionMessage"/> class.
        /// </summary>
        /// <param name="Message">Message text</param>
        public ExtensionMessage(string Message)
        {
        }
    }
}
