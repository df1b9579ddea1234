/*
 * Update alert level, running from none through green and yellow to red.
 */
namespace antivirus
{
    public enum updAlert
    {
        none = 0,
        green = 1,
        yellow = 2,
        red = 3
    }
}
