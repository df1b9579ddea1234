/*
 * Builds and caches the protobuf file descriptor for the Error message. A static constructor
 * decodes an embedded serialized descriptor and links it to six dependency descriptors. It then
 * registers the Error CLR type and its parser, six property names and one oneof named "Error".
 * Callers read the result through Descriptor.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace common.errors {

  /// <summary>Holder for reflection information generated from common/errors/Error.proto</summary>
  public static class ErrorReflection {

    #region Descriptor
    /// <summary>File descriptor for common/errors/Error.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The first read runs the static constructor, so callers see a fully built descriptor; if
      // construction threw, every access throws TypeInitializationException.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only by the static constructor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once per application domain; reading each dependency's Descriptor first runs that
    /// class's own initializer.
    /// </summary>
    static ErrorReflection() {
      // A malformed literal would make FromBase64String throw FormatException during type
      // initialization.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Chljb21tb24vZXJyb3JzL0Vycm9yLnByb3RvEg1jb21tb24uZXJyb3JzGhtj",
            "b21tb24vZXJyb3JzL0dlbmVyYWwucHJvdG8aGWNvbW1vbi9lcnJvcnMvUHJv",
            "eHkucHJvdG8aIWNvbW1vbi9lcnJvcnMvQWRtaW5QYXNzd29yZC5wcm90bxof",
            "Y29tbW9uL2Vycm9ycy9TY2FuUHJvZmlsZS5wcm90bxobY29tbW9uL2Vycm9y",
            "cy9MaWNlbnNlLnByb3RvGhpjb21tb24vZXJyb3JzL0NsaWVudC5wcm90byLX",
            "AgoFRXJyb3ISMQoHZ2VuZXJhbBgBIAEoDjIeLmNvbW1vbi5lcnJvcnMuZ2Vu",
            "ZXJhbC5HZW5lcmFsSAASKwoFcHJveHkYAiABKA4yGi5jb21tb24uZXJyb3Jz",
            "LnByb3h5LlByb3h5SAASQwoNYWRtaW5QYXNzd29yZBgDIAEoDjIqLmNvbW1v",
            "bi5lcnJvcnMuYWRtaW5wYXNzd29yZC5BZG1pblBhc3N3b3JkSAASPQoLc2Nh",
            "blByb2ZpbGUYBCABKA4yJi5jb21tb24uZXJyb3JzLnNjYW5wcm9maWxlLlNj",
            "YW5Qcm9maWxlSAASMQoHbGljZW5zZRgFIAEoDjIeLmNvbW1vbi5lcnJvcnMu",
            "bGljZW5zZS5MaWNlbnNlSAASLgoGY2xpZW50GAYgASgOMhwuY29tbW9uLmVy",
            "cm9ycy5jbGllbnQuQ2xpZW50SABCBwoFZXJyb3JCEKoCDWNvbW1vbi5lcnJv",
            "cnNiBnByb3RvMw=="));
      // The nulls declare no top-level enums or extensions and, for Error, no nested enums,
      // extensions or nested types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] {
            global::common.errors.general.GeneralReflection.Descriptor,
            global::common.errors.proxy.ProxyReflection.Descriptor,
            global::common.errors.adminpassword.AdminPasswordReflection.Descriptor,
            global::common.errors.scanprofile.ScanProfileReflection.Descriptor,
            global::common.errors.license.LicenseReflection.Descriptor,
            global::common.errors.client.ClientReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::common.errors.Error), global::common.errors.Error.Parser, new[]{ "General", "Proxy", "AdminPassword", "ScanProfile", "License", "Client" }, new[]{ "Error" }, null, null, null)
          }));
    }
    #endregion

  }
}
