// Stand-in for the shared-services client library, written from this program's calls: the errors
// that the stand-in server in Store.cs raises. It is not the real library.
using System;

namespace Agilent.OpenLab.SharedServices.Common
{
    public class ApplicationNotFoundException : Exception
    {
        public ApplicationNotFoundException(string message) : base(message) { }
    }

    public class InstrumentControllerAlreadyExistsException : Exception
    {
        public InstrumentControllerAlreadyExistsException(string message) : base(message) { }
    }

    public class NotEnoughLicensesException : Exception
    {
        public NotEnoughLicensesException(string message) : base(message) { }
    }

    public class UserPermissionsException : Exception
    {
        public UserPermissionsException(string message) : base(message) { }
    }
}
