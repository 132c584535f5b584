/*
 * Holds one audit entry of four strings (channel, requestor type, requestor and timestamp) with
 * plain getters. It does not derive from Base, so it has no chain methods, and GetEnumerator
 * yields the entry itself once.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RestSharp;
using Newtonsoft.Json;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Models;
using Landefen.PaymentsApi.Client.Handlers;

namespace Landefen.PaymentsApi.Client.Wrappers
{
    [DataContract]
    public class ResourceAudit
    {
        [DataMember(Name = "channel")]
        public string Channel;

        [DataMember(Name = "requestor_type")]
        public string RequestorType;

        [DataMember(Name = "requestor")]
        public string Requestor;

        [DataMember(Name = "timestamp")]
        public string Timestamp;

        public string GetChannel() { return this.Channel; }  

        public string GetRequestorType() { return this.RequestorType; }  

        public string GetRequestor() { return this.Requestor; }  

        public string GetTimestamp() { return this.Timestamp; }  
        /// <summary>
        /// Lets a foreach visit this single entry.
        /// </summary>
        public IEnumerator<ResourceAudit> GetEnumerator()
        {
            yield return this;
        } 
    }
}
