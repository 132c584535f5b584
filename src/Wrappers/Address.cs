/*
 * Holds one postal address as six public string fields, each mapped to a snake_case data-contract
 * name and mirrored by a plain getter.
 */
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Wrappers
{
    /// <summary>
    /// A postal address (of a customer, a customer account or a funding account).
    /// </summary>
    [DataContract]
    public class Address
    {
        /// <summary>
        /// These members do not set EmitDefaultValue=false, unlike the request models, so a null
        /// field is still written out rather than omitted.
        /// </summary>
        [DataMember(Name="address_line1")]
        public string AddressLine1;
        [DataMember(Name="address_line2")]
        public string AddressLine2;
        [DataMember(Name="city")]
        public string City;
        [DataMember(Name="state")]
        public string State;
        [DataMember(Name="zip_code")]
        public string ZipCode;
        [DataMember(Name="country")]
        public string Country;

        public string GetAddressLine1() { return AddressLine1; }
        public string GetAddressLine2() { return AddressLine2; }
        public string GetCity() { return City; }
        public string GetState() { return State; }
        public string GetZipCode() { return ZipCode; }
        public string GetCountry() { return Country; }

        /// <summary>
        /// Every argument is optional; one not given stays null.
        /// </summary>
        public Address(string addressLine1 = null, string addressLine2 = null, string city = null, string state = null, string zipCode = null, string country = null)
        {
            // Named arguments let a caller fill any subset: new Address(city: "X", zipCode: "Y")
            // leaves both address lines, state and country null.
            AddressLine1 = addressLine1;
            AddressLine2 = addressLine2;
            City = city;
            State = state;
            ZipCode = zipCode;
            Country = country;
        }
    }
}
