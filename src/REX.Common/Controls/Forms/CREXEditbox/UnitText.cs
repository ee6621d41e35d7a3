/*
 * Plain-text field: input is checked against InvalidCharacters and stored, and Format returns the
 * stored text whatever value it is given.
 */
namespace REX.Controls.Forms.CREXEditbox;

public class UnitText : UnitBody
{
    private string Text = "";

    /// <summary>
    /// Throws on the first invalid character found, leaving the stored text unchanged. Accepted
    /// text always yields 0.
    /// </summary>
    public override double Validate(string str)
    {
        for (int i = 0; i < InvalidCharacters.Length; ++i)
        {
            if (str.IndexOf(InvalidCharacters[i]) != -1)
                throw new UnitControlException();
        }

        Text = str;
        return 0;
    }

    public override string Format(double val)
    {
        return Text;
    }
}
