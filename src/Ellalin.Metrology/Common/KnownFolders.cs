using System;
using System.IO;

namespace Ellalin.Metrology.Common
{
    /// <summary>
    /// The folders a program keeps its files in, under the company and product names it gives.
    /// </summary>
    public static class KnownFolders
    {
        private static string company;
        private static string product;

        public static void Initialize(string companyName, string productName)
        {
            company = companyName;
            product = productName;
        }

        /// <summary>The user's application data folder for this company and product.</summary>
        public static string UserAppDataPath
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), company, product);
            }
        }
    }
}
