/*
 * Plain holder of public string fields for an activation code plus contact and address details,
 * all null until assigned.
 */
namespace prineren
{
    public class CMActivationCodeInfo
    {
        public string ActivationCode;
        public string Title;
        public string LastName;
        public string FirstName;
        public string Company;
        public string Street;
        public string Number;
        public string ZipCode;
        public string City;
        public string Country;
        public string Phone;
        public string Mail;
    }
}
