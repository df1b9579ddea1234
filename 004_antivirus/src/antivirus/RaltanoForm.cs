using System.Windows.Forms;

namespace antivirus
{
    /// <summary>
    /// Base of the dialogs that set their texts from the language and set them again when the
    /// language changes.
    /// </summary>
    public class RaltanoForm : Form
    {
        public virtual void SetText()
        {
        }

        public virtual void LanguageChanged()
        {
            SetText();
        }
    }
}
