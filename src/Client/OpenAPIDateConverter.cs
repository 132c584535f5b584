using Newtonsoft.Json.Converters;

namespace Landefen.PaymentsApi.Client.Client
{
    /// <summary>
    /// Reads and writes a date without its time (yyyy-MM-dd), for model members that hold a date.
    /// </summary>
    public class OpenAPIDateConverter : IsoDateTimeConverter
    {
        public OpenAPIDateConverter()
        {
            DateTimeFormat = "yyyy-MM-dd";
        }
    }
}
