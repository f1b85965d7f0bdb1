using System;
using Talmevik.Core.Dal;

namespace Example
{
    // Does the host program's part: hands the library its database connection, then uses it.
    static class Program
    {
        static void Main(string[] args)
        {
            EFCoreConnectionHelper.Instance.ProviderConnectionString = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("TALMEVIK_PG");
            Console.WriteLine("CoreEntities:     " + EFCoreConnectionHelper.Instance.CoreConnectionString);
            Console.WriteLine("CommonEntities:   " + EFCoreConnectionHelper.Instance.CommonConnectionString);
            Console.WriteLine("CoreViewEntities: " + EFCoreConnectionHelper.Instance.CoreViewConnectionString);
            Console.WriteLine("MedicareEntities: " + EFCoreConnectionHelper.Instance.MedicareConnectionString);
        }
    }
}
