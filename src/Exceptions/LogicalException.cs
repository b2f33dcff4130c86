using System;

namespace QuabeLor.Exceptions
{
    /// <summary>
    /// A request that breaks a rule of the application (a missing user, a value out of range),
    /// as opposed to a fault of the program; the web service returns its message to the caller.
    /// </summary>
    public class LogicalException : Exception
    {
        public LogicalException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Throws a LogicalException carrying nome (what was looked for) when value is null.
        /// </summary>
        public static void CheckNull(object value, string nome)
        {
            if (value == null)
                throw new LogicalException(nome);
        }
    }
}
