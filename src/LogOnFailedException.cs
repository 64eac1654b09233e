using System;

namespace Agilent.ChemStation.Tools.OLDataManager
{
    /// <summary>
    /// Logging on to the server failed; the message says why for the user.
    /// </summary>
    public class LogOnFailedException : Exception
    {
        public LogOnFailedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
