/*
 * Exception type for a C++ module that failed to load. Its three constructors pass straight to
 * Exception, including the protected one used when a serialized instance is read back.
 */
using System;
using System.Runtime.Serialization;
using System.Security;

namespace CrtImplementationDetails;

[Serializable]
internal class ModuleLoadException : Exception
{
	public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

	protected ModuleLoadException(SerializationInfo info, StreamingContext context)
		: base(info, context)
	{
	}

	public ModuleLoadException(string message, Exception innerException)
		: base(message, innerException)
	{
	}

	public ModuleLoadException(string message)
		: base(message)
	{
	}
}
