/*
 * Builds the protobuf file descriptor for common/User.proto once, when the class is first used,
 * and exposes it through Descriptor, linking it to the generated User class and its parser.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace common
{
    /// <summary>Holder for reflection information generated from common/User.proto</summary>
    public static class UserReflection
    {
        #region Descriptor

        /// <summary>
        /// Set only by the static constructor, so it is already filled by the time Descriptor is
        /// read.
        /// </summary>
        private static pbr::FileDescriptor descriptor;

        /// <summary>File descriptor for common/User.proto</summary>
        public static pbr::FileDescriptor Descriptor
        {
            get { return descriptor; }
        }

        static UserReflection()
        {
            byte[] descriptorData = global::System.Convert.FromBase64String(
                string.Concat(
                    "ChFjb21tb24vVXNlci5wcm90bxIGY29tbW9uIjUKBFVzZXISEAoIdXNlcm5h",
                    "bWUYASABKAkSDgoGZG9tYWluGAIgASgJEgsKA3NpZBgDIAEoCUIJqgIGY29t",
                    "bW9uYgZwcm90bzM="));
            // No dependency descriptors are passed, and the property names listed for User are
            // matched to the message's fields in order.
            descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
                new pbr::FileDescriptor[] { },
                new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
                    new pbr::GeneratedClrTypeInfo(typeof(global::common.User), global::common.User.Parser, new[] { "Username", "Domain", "Sid" }, null, null, null, null)
                }));
        }

        #endregion
    }
}
