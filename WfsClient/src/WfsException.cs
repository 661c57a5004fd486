/*
 * Exception type for WFS errors that carries only a message.
 */
using System;

namespace WfsClient.WFS
{
    public class WfsException : Exception
    {
        public WfsException(string message) : base(message)
        { }

    }
}
