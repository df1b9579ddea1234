/*
 * Tri-state check value, with Halfchecked between Unchecked and Checked.
 */
namespace RenmeVia
{
	internal enum CheckState
    {
        Unchecked = 0,
        Checked = 1,
        Halfchecked = 2
    };

}
