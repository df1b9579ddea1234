/*
 * Extends the module-load exception so it carries a second, nested exception next to the primary
 * InnerException, and keeps that exception through serialization and in the text report.
 * GetObjectData writes the nested exception under the key NestedException, and the protected
 * constructor reads the same key back, so the two must stay in step. ToString fills a fixed
 * template with the type, the message and the primary and nested exception texts.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;

namespace CrtImplementationDetails;

[Serializable]
internal class ModuleLoadExceptionHandlerException : ModuleLoadException
{
	private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

	private Exception _nestedException;

	public Exception NestedException
	{
		get
		{
			return _nestedException;
		}
		set
		{
			_nestedException = value;
		}
	}

	protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context)
		: base(info, context)
	{
		NestedException = (Exception)info.GetValue("NestedException", typeof(Exception));
	}

	public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
		: base(message, innerException)
	{
		NestedException = nestedException;
	}

	public override string ToString()
	{
		// A null exception or message becomes an empty string, so all four template slots get a
		// non-null value.
		string text = ((InnerException != null) ? InnerException.ToString() : string.Empty);
		string text2 = ((NestedException != null) ? NestedException.ToString() : string.Empty);
		object[] obj = new object[4]
		{
			GetType(),
			(Message != null) ? Message : string.Empty,
			(text != null) ? text : string.Empty,
			(text2 != null) ? text2 : string.Empty
		};
		return string.Format(formatString, obj);
	}

	[SecurityCritical]
	public override void GetObjectData(SerializationInfo info, StreamingContext context)
	{
		base.GetObjectData(info, context);
		info.AddValue("NestedException", NestedException, typeof(Exception));
	}
}
