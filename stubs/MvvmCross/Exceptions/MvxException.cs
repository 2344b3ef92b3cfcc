// Stand-in for MvvmCross (core): its exception type.
using System;

namespace MvvmCross.Exceptions
{
    public class MvxException : Exception
    {
        public MvxException(string message) : base(message)
        {
        }

        public MvxException(Exception innerException, string message) : base(message, innerException)
        {
        }
    }
}

namespace MvvmCross.Exceptions
{
    public static class MvxExceptionExtensions
    {
        /// <summary>The exception's type, message and stack, with its inner exceptions.</summary>
        public static string ToLongString(this System.Exception exception) => exception?.ToString() ?? string.Empty;
    }
}
