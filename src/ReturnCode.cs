/*
 * Numbers the outcomes reported on exit, with 0 alone meaning success; each value is set
 * explicitly, so reordering members leaves the numbers unchanged.
 */
namespace Agilent.ChemStation.Tools.OLDataManager
{
    /// <summary>
    /// The process exit codes.
    /// </summary>
    internal enum ReturnCode
    {
        NoError = 0,
        InvalidArgument = 1,
        InvalidLanguage = 2,
        FileNotFound = 3,
        LogOnFailed = 4,
        NoPermission = 5,
        NotEnoughLicenses = 6,
        AlreadyRegistered = 7,
        AddingControllerFailed = 8,
        RemovingControllerFailed = 9
    }
}
