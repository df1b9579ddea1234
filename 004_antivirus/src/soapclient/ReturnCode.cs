using System;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Web.Services;
using System.Xml.Schema;


using soapclient;

namespace soapclient {
	/// <remarks />
	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://client.webservice.msav.example")]
	public enum ReturnCode {
		
		/// <remarks />
		UNDEF,
		
		/// <remarks />
		OK,
		
		/// <remarks />
		FAILED,
		
		/// <remarks />
		NOT_AUTH,
		
		/// <remarks />
		INVALID_ACCOUNT_TYPE,
		
		/// <remarks />
		MULTIPLE_ORDERS,
	}

}
