/*
 * Lists where an infection was found, with 0 for an unknown origin.
 */
namespace RenmeVia.Viruslist
{
    public enum InfectionOrigin
    {
        Unknown = 0,
        File = 1,
        Email = 2,
        Sharepoint = 3,
    }
}
