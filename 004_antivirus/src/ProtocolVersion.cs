/// <summary>
/// Holds a fixed protocol version as static fields and implicitly converts any instance into a
/// versioning.ProtocolVersionMessage carrying those numbers.
/// </summary>
class ProtocolVersion
{
    /// <summary>
    /// The argument is ignored, so every conversion yields the same 3.4.4 message.
    /// </summary>
    public static implicit operator versioning.ProtocolVersionMessage(ProtocolVersion unused)
    {
        versioning.ProtocolVersionMessage msg = new versioning.ProtocolVersionMessage();
        msg.Major = ProtocolVersion.major;
        msg.Minor = ProtocolVersion.minor;
        msg.Patch = ProtocolVersion.patch;
        return msg;
    }

    static public readonly uint major = 3;
    static public readonly uint minor = 4;
    static public readonly uint patch = 4;
}
