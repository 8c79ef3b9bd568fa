/*
 * An exception that carries only a message, with no extra data.
 */
using System;

namespace Delta
{
    public class PatchException : Exception
    {
        public PatchException(string message) : base(message)
        {
        }
    }
}
