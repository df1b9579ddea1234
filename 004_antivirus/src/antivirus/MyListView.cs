using System.Windows.Forms;

namespace antivirus
{
    /// <summary>
    /// A list view drawn double-buffered, so refilling it does not flicker.
    /// </summary>
    public class MyListView : ListView
    {
        public MyListView()
        {
            DoubleBuffered = true;
        }
    }
}
