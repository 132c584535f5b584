using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Landefen.PaymentsApi.Client.Client
{
    /// <summary>
    /// Helpers that the handlers share.
    /// </summary>
    public static class CommonUtil
    {
        private static readonly Regex SensitiveValue = new Regex(
            "(\"(?:ssn|account_number|card_cvv_number|secret|api_key)\"\\s*:\\s*\")(?:[^\"\\\\]|\\\\.)*(\")",
            RegexOptions.IgnoreCase);

        /// <summary>
        /// The JSON text with the values of sensitive fields (ssn, account_number, card_cvv_number,
        /// secret, api_key) replaced by ****, for logging.
        /// </summary>
        public static string MaskData(string json)
        {
            return json == null ? null : SensitiveValue.Replace(json, "$1****$2");
        }

        /// <summary>
        /// The current UTC time in ISO 8601, for the timestamp header.
        /// </summary>
        public static string GetTimeStamp()
        {
            return DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'", CultureInfo.InvariantCulture);
        }
    }
}
