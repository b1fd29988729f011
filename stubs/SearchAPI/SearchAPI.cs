// Stand-in for the Windows Search API's interop assembly: the query helper rewrites an Advanced
// Query Syntax phrase into Windows Search SQL against the catalog it was taken from.
using System.Collections.Generic;

namespace Interop.SearchAPI
{
    public interface CSearchManager
    {
        CSearchCatalogManager GetCatalog(string pszCatalog);
    }

    public class CSearchManagerClass : CSearchManager
    {
        public CSearchCatalogManager GetCatalog(string pszCatalog)
        {
            return new CSearchCatalogManager(pszCatalog);
        }
    }

    public class CSearchCatalogManager
    {
        private readonly string catalog;

        internal CSearchCatalogManager(string catalog)
        {
            this.catalog = catalog;
        }

        public CSearchQueryHelper GetQueryHelper()
        {
            return new CSearchQueryHelper(catalog);
        }
    }

    public class CSearchQueryHelper
    {
        private readonly string catalog;

        internal CSearchQueryHelper(string catalog)
        {
            this.catalog = catalog;
        }

        /// <summary>
        /// Each property:value term restricts that property (kind:music is System.Kind = 'music'),
        /// each other word is a full-text CONTAINS term; the terms are joined with AND.
        /// </summary>
        public string GenerateSQLFromUserQuery(string pszQuery)
        {
            var terms = new List<string>();
            foreach (string word in pszQuery.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                int colon = word.IndexOf(':');
                if (colon > 0)
                {
                    string property = word.Substring(0, colon);
                    terms.Add("System." + char.ToUpperInvariant(property[0]) + property.Substring(1)
                        + " = '" + word.Substring(colon + 1).Replace("'", "''") + "'");
                }
                else
                {
                    terms.Add("CONTAINS('\"" + word.Replace("'", "''").Replace("\"", "\"\"") + "\"')");
                }
            }
            string sql = "SELECT System.ItemUrl FROM " + catalog + "..SCOPE()";
            return terms.Count == 0 ? sql : sql + " WHERE " + string.Join(" AND ", terms);
        }
    }
}
