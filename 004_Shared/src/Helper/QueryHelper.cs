namespace Alea.Shared.Helper
{
    public static class QueryHelper
    {
        /// <summary>
        /// Adds key value pair to url parameter list - or appends parameter to end of url
        /// </summary>
        /// <param name="query">Url which might already contain parameters and can be extended</param>
        /// <param name="name">Key of new name value pair</param>
        /// <param name="value">Value of new name value pair</param>
        public static string AddQueryParameter(this string query, string name, string value)
        {
            // Blank values drop the parameter; otherwise "/runs" with ("q", "a b") gives
            // "/runs?q=a%20b", and a later parameter is joined with '&'. The name is not escaped.
            if (string.IsNullOrWhiteSpace(value))
            {
                return query;
            }
            if (!query.Contains("?", StringComparison.Ordinal))
            {
                query += "?";
            }
            else
            {
                query += "&";
            }
            return query + name + "=" + Uri.EscapeDataString(value);
        }
    }
}
