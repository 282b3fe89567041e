using System;

namespace PELDEBEX.ServerCluster.Extension.Example
{
    /// <summary>
    ///     Creates a company extension, sets its values and prints them back.
    /// </summary>
    public static class Program
    {
        /// <summary>
        ///     Runs the example.
        /// </summary>
        public static void Main()
        {
            var company = new CompanyExtension {Id = Guid.NewGuid(), Version = 1, Timestamp = DateTime.UtcNow};
            company.Extensions["Name"] = "Acme";
            company.Extensions["City"] = "Berlin";

            Console.WriteLine("ObjectName: " + company.ObjectName);
            Console.WriteLine("Id: " + company.Id);
            Console.WriteLine("IsRemoved: " + company.IsRemoved);
            Console.WriteLine("Version: " + company.Version);
            Console.WriteLine("Timestamp: " + company.Timestamp.ToString("o"));
            Console.WriteLine("PropertyNames: " + string.Join(", ", company.PropertyNames));
        }
    }
}
