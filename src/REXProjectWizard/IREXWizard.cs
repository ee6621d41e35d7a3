using System.Collections.Generic;
using System.Windows.Forms;

namespace REX.ProjectWizard
{
    /// <summary>
    /// The project wizard's dialog, whichever version: SetFrom fills it from the settings and the template
    /// replacements, ShowDialog lets the user choose, SetTo writes the choices back into the settings.
    /// </summary>
    internal interface IREXWizard
    {
        DialogResult ShowDialog();

        DialogResult DialogResult { get; set; }

        void SetFrom(bool DevEnv, ref Dictionary<string, string> replacementsDictionary);

        void SetTo(ref Dictionary<string, string> replacementsDictionary);
    }
}
