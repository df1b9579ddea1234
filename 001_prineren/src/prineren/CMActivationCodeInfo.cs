/*
 * Plain record of activation details: a code plus contact and address fields. They are public
 * string fields, null until assigned, with no validation.
 */
namespace prineren;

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

	public CMActivationCodeInfo()
	{
	}
}
