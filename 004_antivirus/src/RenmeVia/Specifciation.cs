/*
 * Holds one product specification as public fields with no logic. Every string starts as the empty
 * string rather than null and every flag as false, so a value that is never filled reads as empty
 * or false.
 */
namespace RenmeVia
{
    /// <summary>
    /// The product specification as PipeCommands.getSpecificationValue fills it from the service.
    /// </summary>
    public class Specifciation
    {
        public string ProductName = "";
        public string ProductType = "";
        public string ProductSubType = "";
        public string ContactWebshop = "";
        public string ContactAdress = "";
        public string ContactPhone = "";
        public string ContactHomepage = "";
        public string ContactOffice = "";
        public string ContactCost = "";
        public string ContactMail = "";
        public string ContactName = "";
        public string ContactVirushotline = "";
        public string AnalysisLab = "";
        public string LicenseRequiredPageUrl = "";
        public string VirusFoundPageUrl = "";
        public bool IsScanningAllowedWithoutLicense;
        public bool IsRightToLeft;
        public string AppUserModelID = "";
        public bool IsCloudProduct;
        public bool UsePasswordEncryption;
    }
}
