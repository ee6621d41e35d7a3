using System.Collections.Generic;

namespace REX.UI
{
    /// <summary>
    /// The about box: a background picture with the product name, a description and the
    /// copyright line.
    /// </summary>
    public interface IREXAboutDialog : IREXSystemControls
    {
        void SetBackground(string FileName);
        void SetCopyrightYear(string Year);
        void SetProduct(string Name);
        void SetCopyright(string Copyright);
        void SetDescription(string Description);
        void SetCaption(string Caption);
    }

    /// <summary>
    /// The about page: an HTML file shown with the keys of the replacement dictionary replaced by
    /// their values.
    /// </summary>
    public interface IREXAboutHTMLDialog : IREXSystemControls
    {
        void SetCaption(string caption);
        void SetHTML(string fileName);
        void SetReplacementDictionary(Dictionary<string, string> dictionary);
    }
}
