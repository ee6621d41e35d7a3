namespace REX.Controls.Common
{
    /// <summary>
    /// What an edit control engine needs of the control it drives. The background is passed as an
    /// object: a Color for WinForms controls, a Brush for WPF ones.
    /// </summary>
    public interface IEditControl : IUnitObject
    {
        void SetText(string txt);

        string GetText();

        void SetBackground(object color);
    }
}
