/*
 * Exception types used by the pipe command layer. ProtoException carries the optional error object
 * from a failed reply so callers can branch on its case; the other two carry at most a message.
 */
using System;
using common.errors;

namespace RenmeVia
{
    public class ProtoException : Exception
    {
        public Error error;

        public ProtoException() { }
        public ProtoException(string message, Error error = null) : base(message) => this.error = error;
    }
    public class AllItemsSentException : Exception
    {
        public AllItemsSentException() { }
    }
    public class ProxyException : Exception
    {
        public ProxyException() { }
        public ProxyException(string message) : base(message) { }
    }
}
