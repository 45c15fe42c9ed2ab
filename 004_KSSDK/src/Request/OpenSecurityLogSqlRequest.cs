/*
 * Describes one POST call to open.security.log.sql that carries three values: type, sql and time.
 * It exposes them as a string map and as an object map under matching keys, and time is held as a
 * string and passed through in both maps without parsing.
 */
using System.Collections.Generic;
using KSSDK.Response;
using KSSDK.Common;

namespace KSSDK.Request
{
    public class OpenSecurityLogSqlRequest : IKSRequest<OpenSecurityLogSqlResponse>
    {
        public int type { get; set; }
        public string sql { get; set; }
        public string time { get; set; }

        public string GetApiName()
        {
            return "open.security.log.sql";
        }

        public string GetMethod()
        {
            return "open.security.log.sql";
        }

        public string GetOrPost()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            return new KSDictionary
            {
                {"type", type},
                {"sql", sql},
                {"time", time},
            };
        }

        public IDictionary<string, object> GetParametersForObj()
        {
            // The object map keeps type as an int, and it must list the same three keys as the
            // string map.
            return new Dictionary<string, object>
            {
                {"type", type},
                {"sql", sql},
                {"time", time},
            };
        }
    }
}
