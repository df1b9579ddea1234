using System.Configuration;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

// SOAP client proxies of the licence web services, with the methods the GUI calls. Their
// addresses are settings of the program's .exe.config (ActivationHandlerServiceUrl,
// LicenseHandlerServiceUrl).

namespace guardxservice
{
    /// <summary>
    /// Registers a product with the owner's data and an activation code; the reply is the licence
    /// or an error word ("error", "error_e_mail", …).
    /// </summary>
    [WebServiceBinding(Name = "ActivationHandlerSoapBinding", Namespace = "urn:ActivationHandler")]
    public class ActivationHandlerService : SoapHttpClientProtocol
    {
        public ActivationHandlerService()
        {
            Url = ConfigurationManager.AppSettings["ActivationHandlerServiceUrl"];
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
    public mobilesecuritylicenseHandlerService()
    {
        Url = ConfigurationManager.AppSettings["LicenseHandlerServiceUrl"];
    }

    [SoapRpcMethod("", RequestNamespace = "urn:mobilesecuritylicenseHandler", ResponseNamespace = "urn:mobilesecuritylicenseHandler")]
    [return: SoapElement("getAnonymousLicenseReturn")]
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
