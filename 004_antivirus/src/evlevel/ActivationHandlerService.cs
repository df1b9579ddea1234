using System.Configuration;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace evlevel
{
	/// <summary>
	/// Client of the activation web service (SOAP) that CActivation sends the activation form to.
	/// Its address is the setting "ActivationUrl" of evlevel.exe.config.
	/// </summary>
	[WebServiceBinding(Name = "ActivationHandlerServiceSoapBinding", Namespace = "urn:ActivationHandler")]
	public class ActivationHandlerService : SoapHttpClientProtocol
	{
		/// <summary>
		/// Read once, before any web service client exists: under Mono the first one puts the web
		/// configuration in place of the program's, whose settings are then no longer seen.
		/// </summary>
		private static readonly string ActivationUrl = ConfigurationManager.AppSettings["ActivationUrl"] ?? "http://127.0.0.1:8085/activation";

		public ActivationHandlerService()
		{
			Url = ActivationUrl;
		}

		/// <summary>
		/// Sends the activation; the reply is the licence text or an error code ("error_...").
		/// </summary>
		[SoapRpcMethod("", RequestNamespace = "urn:ActivationHandler", ResponseNamespace = "urn:ActivationHandler")]
		public string registrierung(string code, string title, string firstName, string lastName, string company, string street, string number, string zipCode, string city, string phone, string email, string country, string newsletter, string csid)
		{
			object[] results = Invoke("registrierung", new object[] { code, title, firstName, lastName, company, street, number, zipCode, city, phone, email, country, newsletter, csid });
			return (string)results[0];
		}
	}
}
