using System.Configuration;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

// SOAP client proxies of the licence web services, with the methods the GUI calls. Their
// addresses are settings of the program's .exe.config (ActivationHandlerServiceUrl,
// LicenseHandlerServiceUrl).

/// <summary>
/// The services' addresses, read together before the first proxy exists: outside the default
/// application domain (as in the test runner) Mono's SoapHttpClientProtocol constructor hands the
/// configuration over to System.Web's, which doesn't hold them.
/// </summary>
internal static class LicenseServiceUrls
{
    public static readonly string Activation = ConfigurationManager.AppSettings["ActivationHandlerServiceUrl"];

    public static readonly string License = ConfigurationManager.AppSettings["LicenseHandlerServiceUrl"];
}

namespace guardxservice
{
    /// <summary>
    /// Registers a product with the owner's data and an activation code; the reply is the licence
    /// or an error word ("error", "error_e_mail", …).
    /// </summary>
    [WebServiceBinding(Name = "ActivationHandlerSoapBinding", Namespace = "urn:ActivationHandler")]
    public class ActivationHandlerService : SoapHttpClientProtocol
    {
        // A field initializer runs before the base constructor.
        private readonly string url = LicenseServiceUrls.Activation;

        public ActivationHandlerService()
        {
            Url = url;
        }

        [SoapRpcMethod("", RequestNamespace = "urn:ActivationHandler", ResponseNamespace = "urn:ActivationHandler")]
        [return: SoapElement("registrierungReturn")]
        public string registrierung(string activationCode, string title, string firstName, string lastName, string company, string street, string number, string zipCode, string city, string phone, string email, string country, string newsletter, string csid, int version)
        {
            return (string)Invoke("registrierung", new object[] { activationCode, title, firstName, lastName, company, street, number, zipCode, city, phone, email, country, newsletter, csid, version })[0];
        }
    }
}

/// <summary>
/// Exchanges an activation code for a licence; the reply's elements are status code, status text
/// and licence.
/// </summary>
[WebServiceBinding(Name = "mobilesecuritylicenseHandlerSoapBinding", Namespace = "urn:mobilesecuritylicenseHandler")]
public class mobilesecuritylicenseHandlerService : SoapHttpClientProtocol
{
    private readonly string url = LicenseServiceUrls.License;

    public mobilesecuritylicenseHandlerService()
    {
        Url = url;
    }

    [SoapDocumentMethod("", RequestNamespace = "urn:mobilesecuritylicenseHandler", ResponseNamespace = "urn:mobilesecuritylicenseHandler", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
    [return: XmlElement("getAnonymousLicenseReturn")]
    public getAnonymousLicenseResponse getAnonymousLicense(string productType, string activationCode, string csid)
    {
        return (getAnonymousLicenseResponse)Invoke("getAnonymousLicense", new object[] { productType, activationCode, csid })[0];
    }
}

public class getAnonymousLicenseResponse
{
    [XmlAnyElement]
    public XmlElement[] Any;
}
