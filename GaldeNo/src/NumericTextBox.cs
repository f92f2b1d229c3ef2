namespace GaldeNo
{
  using System.Windows.Forms;
  using System.Globalization;

  /// <summary>
  /// This filter only acts on typed keys through KeyPress. Text set in code bypasses it.
  /// </summary>
  public class NumericTextBox : TextBox
  {
    private bool allowSpace = false;

    /// <summary>
    /// Setting Handled to true drops the character before it reaches the text. Keys that are let
    /// through are added normally.
    /// </summary>
    protected override void OnKeyPress(KeyPressEventArgs e)
    {
      // Stop the character from being entered into the control since it is non-numerical.
      base.OnKeyPress(e);
      string decSeparator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
      string keychar = e.KeyChar.ToString();
      // Only digits, Backspace (code 8) and the current culture's decimal separator are let
      // through. Digits are tested with char.IsDigit, which also accepts digits from other
      // Unicode scripts.
      if (!(
            (char.IsDigit(e.KeyChar)) ||
            (e.KeyChar == (char)8)    ||
            (keychar == decSeparator)
           )
         )
        if(! (allowSpace && e.KeyChar == ' '))
          e.Handled = true;
    }
    /// <summary>
    /// int.Parse throws FormatException for empty text or text containing '.'. It throws
    /// OverflowException above 2147483647, for example "99999999999".
    /// </summary>
    public int IntValue
    {
      get
      {
        return int.Parse(this.Text);
      }
    }
    /// <summary>
    /// This property parses with the current culture. "1.5" is therefore read as a decimal only
    /// where '.' is that culture's decimal separator.
    /// </summary>
    public decimal DecimalValue
    {
      get
      {
        return decimal.Parse(this.Text);
      }
    }
    public bool AllowSpace
    {
      get
      {
        return this.allowSpace;
      }
      set
      {
        this.allowSpace = value;
      }
    }
  }
}
