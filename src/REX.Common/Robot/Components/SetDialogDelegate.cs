namespace REX.Common.Robot.Components
{
    /// <summary>Shows the page's data again (after a component's section changed).</summary>
    public delegate void SetDialogDelegate();
}
