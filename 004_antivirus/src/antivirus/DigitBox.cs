namespace System.Windows.Forms
{
    /// <summary>
    /// A text box that takes digits only (and a minus or a period where allowed): other typed
    /// characters are refused.
    /// </summary>
    public class DigitBox : TextBox
    {
        public bool AcceptsMinusSign { get; set; }

        public bool AcceptsPeriodSign { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            bool allowed = char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar) || (AcceptsMinusSign && e.KeyChar == '-') || (AcceptsPeriodSign && e.KeyChar == '.');
            if (!allowed)
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }
}
