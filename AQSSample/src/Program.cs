/*
 * Gets the Windows Search query helper for the "SystemIndex" catalog, turns a user query string
 * into SQL, and prints that SQL.
 */
using System;

namespace AQSSample
{
    class Program
    {
        static void Main(string[] args)
        {
            Interop.SearchAPI.CSearchManager searchManager = new Interop.SearchAPI.CSearchManagerClass();
            Interop.SearchAPI.CSearchCatalogManager catalogManager = searchManager.GetCatalog("SystemIndex");
            Interop.SearchAPI.CSearchQueryHelper helper = catalogManager.GetQueryHelper();
            // The helper is left unconfigured, so its default settings shape the generated SQL.
            string finalQuery = helper.GenerateSQLFromUserQuery("text kind:music");
            Console.WriteLine(finalQuery);
        }
    }
}
