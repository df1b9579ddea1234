/*
 * Holds product and contact details that the service returns in a single call. Initialize fills
 * every field at once through getSpecificationValue. ProductName, ContactHomepage and ProductType
 * call Initialize on their first read and again on each later read while it has not succeeded.
 * ShopURL and ContactName return whatever was last fetched, which is null before any successful
 * Initialize.
 */
using prineren;

namespace MelveTro
{
    public class Specification
    {
        private string _productName;
        private string _contactHomepage;
        private string _productType;
        private string _contactName;
        private string _contactOffice;
        private string _contactAdress;
        private string _contactPhone;
        private string _contactMail;
        private string _contactCost;
        private string _contactVirushotline;
        private string _contactWebshop;
        private string _analysisLab;
        private string _appUserModelID;
        private bool _isCloudProduct;

        private const uint ApplicationType = 16387u;
        private const string HostName = ".";

        private CAlreRiaClientComm pipeClient;

        public string ProductName
        {
            get { if (!_initialized) Initialize(); return _productName; }
        }

        public string ContactHomepage
        {
            get { if (!_initialized) Initialize(); return _contactHomepage; }
        }

        public string ShopURL
        {
            // Does not trigger Initialize, unlike ProductName.
            get { return _contactWebshop; }
        }

        public string ContactName
        {
            get { return _contactName; }
        }

        public string ProductType
        {
            get { if (!_initialized) Initialize(); return _productType; }
        }

        private bool _initialized = false;

        public Specification()
        {
            pipeClient = new CAlreRiaClientComm(ApplicationType, HostName);
        }

        public bool Initialize()
        {
            if (pipeClient != null)
            {
                // _initialized is overwritten on each call, so a failed retry after an earlier
                // success marks the object uninitialized again.
                _initialized = getSpecificationValue(this);
            }
            return _initialized;
        }

        public bool getSpecificationValue(Specification s)
        {
            // Writes into the fields of s by ref using this object's client, and Initialize passes
            // this, so the object fills itself. Return code 100 counts as success.
            return pipeClient.GetSpecificationValueCommand(ref s._productName, ref s._productType, ref s._contactWebshop, ref s._contactAdress, ref s._contactPhone, ref s._contactHomepage, ref s._contactOffice, ref s._contactCost, ref s._contactMail, ref s._contactName, ref s._contactVirushotline, ref s._analysisLab, ref s._appUserModelID, ref s._isCloudProduct).Value == (CMStdReturnValue)CMStdReturnCode.CMStdReturnCode100;
        }
    }
}
