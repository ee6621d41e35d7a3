namespace REX.DRevitContentGenerator.Main
{
    /// <summary>
    /// Vol vybran metody kad subjektu
    /// Kad subjektem podzena metoda registerInterest.
    /// </summary>
    public interface Subject
    {
        /// <summary>
        /// Registers an observer to receive this subject's messages.
        /// </summary>
        void registerInterest(Observer obs);
    }
}
