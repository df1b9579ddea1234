/*
 * Builds the protobuf file descriptor for the action schema once and exposes it through a
 * read-only property. The static constructor decodes an embedded serialized descriptor from
 * base64. It then links that descriptor to the descriptors of the command and common schema
 * classes it imports, and registers the generated CLR types for ClientAction and its two nested
 * messages. Reading each dependency's Descriptor in the array initializer runs that class's static
 * constructor first, so the dependencies are built before this descriptor.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace action
{
    public static class ClientActionReflection
    {

        #region Descriptor
        /// <summary>
        /// Assigned only by the static constructor, which the CLR runs before any static member is
        /// first used. If that constructor throws, every later access raises
        /// TypeInitializationException instead of returning null.
        /// </summary>
        private static Google.Protobuf.Reflection.FileDescriptor descriptor;

        /// <summary>
        /// Returns the same FileDescriptor instance on every call. Other generated code can use it
        /// to look up the ClientAction message types by reflection.
        /// </summary>
        public static Google.Protobuf.Reflection.FileDescriptor Descriptor {
            get { return descriptor; }
        }
        #endregion

        /// <summary>
        /// The CLR runs this constructor at most once per application domain and serializes
        /// concurrent first accesses. Because of that, the descriptor is never built twice.
        /// </summary>
        static ClientActionReflection() {
            // The pieces are joined into one base64 string and decoded to the serialized
            // descriptor bytes. Those bytes must stay consistent with the dependency array and CLR
            // type info passed below, since FromGeneratedCode binds them together.
            byte[] descriptorData = global::System.Convert.FromBase64String(
                string.Concat(
                  "ChlhY3Rpb24vQ2xpZW50QWN0aW9uLnByb3RvEgZhY3Rpb24aImNvbW1hbmQv",
                  "Q2xpZW50QXV0aGVudGljYXRpb24ucHJvdG8aGGNvbW1hbmQvQ2hlY2tQcm94",
                  "eS5wcm90bxobY29tbWFuZC9HZXRDbG91ZFN0YXRlLnByb3RvGhhjb21tYW5k",
                  "L0dldExvZ0ZpbGUucHJvdG8aH2NvbW1hbmQvV3JpdGVUb1NlcnZpY2VMb2cu",
                  "cHJvdG8aF2NvbW1vbi9EZXZpY2VJbmZvLnByb3RvGhtjb21tYW5kL0xpY2Vu",
                  "c2VBY3Rpb24ucHJvdG8aH2NvbW1hbmQvU2F2ZUluZmVjdGVkRmlsZXMucHJv",
                  "dG8aG2NvbW1hbmQvUmVwbGFjZURCRmlsZS5wcm90bxodY29tbWFuZC9TYXZl",
                  "U3VwcG9ydEZpbGUucHJvdG8aIGNvbW1hbmQvS2lja29mZlN0YXJ0dXBJbmZv",
                  "LnByb3RvGiNjb21tYW5kL1Nob3dUb2FzdE5vdGlmaWNhdGlvbi5wcm90byKi",
                  "CQoMQ2xpZW50QWN0aW9uEj0KFENsaWVudEF1dGhlbnRpY2F0aW9uGAEgASgL",
                  "Mh0uY29tbWFuZC5DbGllbnRBdXRoZW50aWNhdGlvbkgAEhUKC1Jlc2V0Q29u",
                  "ZmlnGAIgASgISAASKQoKQ2hlY2tQcm94eRgDIAEoCzITLmNvbW1hbmQuQ2hl",
                  "Y2tQcm94eUgAEi8KDUdldENsb3VkU3RhdGUYBCABKAsyFi5jb21tYW5kLkdl",
                  "dENsb3VkU3RhdGVIABIpCgpHZXRMb2dGaWxlGAUgASgLMhMuY29tbWFuZC5H",
                  "ZXRMb2dGaWxlSAASNwoRV3JpdGVUb1NlcnZpY2VMb2cYBiABKAsyGi5jb21t",
                  "YW5kLldyaXRlVG9TZXJ2aWNlTG9nSAASKwoNR2V0RGV2aWNlSW5mbxgIIAEo",
                  "CzISLmNvbW1vbi5EZXZpY2VJbmZvSAASLgoOR2V0TGljZW5zZUluZm8YCiAB",
                  "KAsyFC5jb21tYW5kLkJlc3RMaWNlbnNlSAASKQoKQWRkTGljZW5zZRgLIAEo",
                  "CzITLmNvbW1hbmQuQWRkTGljZW5zZUgAEhcKDURlbGV0ZUxpY2Vuc2UYDCAB",
                  "KAhIABI2CgxHZXRQcm9jZXNzZXMYDSABKAsyHi5hY3Rpb24uQ2xpZW50QWN0",
                  "aW9uLlByb2Nlc3Nlc0gAEhkKD0xhbmd1YWdlQ2hhbmdlZBgOIAEoCEgAEkgK",
                  "FUdldFByb2R1Y3RJbmZvcm1hdGlvbhgPIAEoCzInLmFjdGlvbi5DbGllbnRB",
                  "Y3Rpb24uUHJvZHVjdEluZm9ybWF0aW9uSAASNwoRU2F2ZUluZmVjdGVkRmls",
                  "ZXMYECABKAsyGi5jb21tYW5kLlNhdmVJbmZlY3RlZEZpbGVzSAASLwoNUmVw",
                  "bGFjZURCRmlsZRgRIAEoCzIWLmNvbW1hbmQuUmVwbGFjZURCRmlsZUgAEj4K",
                  "FkdldERPUkxFUklBTGljZW5zZUluZm8YEiABKAsyHC5jb21tYW5kLkRPUkxF",
                  "UklBTGljZW5zZUluZm9IABIzCg9TYXZlU3VwcG9ydEZpbGUYEyABKAsyGC5j",
                  "b21tYW5kLlNhdmVTdXBwb3J0RmlsZUgAEjkKEktpY2tvZmZTdGFydHVwSW5m",
                  "bxgUIAEoCzIbLmNvbW1hbmQuS2lja29mZlN0YXJ0dXBJbmZvSAASHQoTQWJv",
                  "cnRTeXN0ZW1TaHV0ZG93bhgVIAEoCEgAEicKHVN0YXJ0RG9ybGVyaWFTb2Fw",
                  "Q2xpZW50U2lsZW50GBYgASgISAASPwoVU2hvd1RvYXN0Tm90aWZpY2F0aW9u",
                  "GBcgASgLMh4uY29tbWFuZC5TaG93VG9hc3ROb3RpZmljYXRpb25IABoeCglQ",
                  "cm9jZXNzZXMSEQoJcHJvY2Vzc2VzGAEgAygJGkIKElByb2R1Y3RJbmZvcm1h",
                  "dGlvbhIWCg5BcHBVc2VyTW9kZWxJZBgBIAEoCRIUCgxDbG91ZFByb2R1Y3QY",
                  "AiABKAhCCAoGYWN0aW9uSgQIBxAISgQICRAKUhFHZXRTaGFyZXBvaW50SW5m",
                  "b1IOR2V0TGljZW5zZUxpc3RCCaoCBmFjdGlvbmIGcHJvdG8z"));
            // FromGeneratedCode parses the bytes and resolves imports against the dependency
            // array. The outer type info has null type and parser because it stands for the file
            // rather than a message. The ClientAction entry lists 21 property names in declaration
            // order plus one oneof exposed as Action. The nested entries describe Processes, whose
            // property is Processes_ because a property cannot share its enclosing type's name,
            // and ProductInformation with AppUserModelId and CloudProduct.
            descriptor = Google.Protobuf.Reflection.FileDescriptor.FromGeneratedCode(descriptorData,
                new Google.Protobuf.Reflection.FileDescriptor[] {
                  command.ClientAuthenticationReflection.Descriptor, command.CheckProxyReflection.Descriptor, command.GetCloudStateReflection.Descriptor, command.GetLogFileReflection.Descriptor, command.WriteToServiceLogReflection.Descriptor, common.DeviceInfoReflection.Descriptor, command.LicenseActionReflection.Descriptor, command.SaveInfectedFilesReflection.Descriptor, command.ReplaceDBFileReflection.Descriptor, command.SaveSupportFileReflection.Descriptor, command.KickoffStartupInfoReflection.Descriptor, command.ShowToastNotificationReflection.Descriptor, }, new Google.Protobuf.Reflection.GeneratedClrTypeInfo(null, null, new Google.Protobuf.Reflection.GeneratedClrTypeInfo[] { new Google.Protobuf.Reflection.GeneratedClrTypeInfo(typeof(global::action.ClientAction), global::action.ClientAction.Parser, new[]{ "ClientAuthentication", "ResetConfig", "CheckProxy", "GetCloudState", "GetLogFile", "WriteToServiceLog", "GetDeviceInfo", "GetLicenseInfo", "AddLicense", "DeleteLicense", "GetProcesses", "LanguageChanged", "GetProductInformation", "SaveInfectedFiles", "ReplaceDBFile", "GetDORLERIALicenseInfo", "SaveSupportFile", "KickoffStartupInfo", "AbortSystemShutdown", "StartDorleriaSoapClientSilent", "ShowToastNotification" }, new[]{ "Action" }, null, null, new Google.Protobuf.Reflection.GeneratedClrTypeInfo[] { new Google.Protobuf.Reflection.GeneratedClrTypeInfo(typeof(global::action.ClientAction.Types.Processes), global::action.ClientAction.Types.Processes.Parser, new[]{ "Processes_" }, null, null, null, null),
    new Google.Protobuf.Reflection.GeneratedClrTypeInfo(typeof(global::action.ClientAction.Types.ProductInformation), global::action.ClientAction.Types.ProductInformation.Parser, new[]{ "AppUserModelId", "CloudProduct" }, null, null, null, null)})
                             }));
        }
    }

}
