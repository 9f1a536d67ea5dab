using System;
using LicenseArchitectureNet;

namespace LicenseArchitectureExample
{
    /// <summary>
    /// Plays a plugin's caller: reads results the way a plugin reports them and prints each one.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            Print("new ErrorCode", new ErrorCode());
            Print("expired license", new ErrorCode(KnownPublicErrorCode.LicenseExpired, 42, "license ended"));
            Print("Ok with internal code", new ErrorCode(KnownPublicErrorCode.Ok, 7, "served from cache"));
        }

        static void Print(string label, ErrorCode result)
        {
            Console.WriteLine("{0}: IsSuccess={1} PublicError={2} ({3}) InternalError={4} What=\"{5}\"",
                label, result.IsSuccess(), result.PublicError, (int)result.PublicError, result.InternalError, result.What);
        }
    }
}
