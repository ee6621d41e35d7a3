namespace REX.DRevitContentGenerator.Main
{
    /// <summary>
    /// Zjitn pozadavk od subjektu.
    /// Kad subjektem volan metoda sendMessage.
    /// </summary>
    public interface Observer
    {
        /// <summary>
        /// Called by a subject the observer registered with.
        /// </summary>
        void sendMessage(object message, Subject subject);
    }
}
