/*
 * Describes one refund, and the same class is both handed to the handlers and returned by them. A
 * caller sets values through chain methods, each of which stores its argument and returns this.
 * The caller then calls Create or Get, which set the invocation context, pass the instance to a
 * handler and return whatever the handler gives back. Any failure inside those two calls leaves
 * them as LandefenApiException.
 */
using System;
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
    public class Refund : Base
    {
        [DataMember(Name = "refund_reference")]
        public string RefundReference;

        [DataMember(Name = "id")]
        public string Id;

        [DataMember(Name = "url")]
        public string Url;

        [DataMember(Name = "refund_type")]
        public string RefundType;

        [DataMember(Name = "refund_amount")]
        public string RefundAmount;

        [DataMember(Name = "fee_refund")]
        public FeeRefund FeeRefund;

        [DataMember(Name = "status")]
        public string Status;

        [DataMember(Name = "confirmation_number")]
        public string ConfirmationNumber;

        [DataMember(Name = "refund_date")]
        public string RefundDate;

        [DataMember(Name = "refund_entry_date")]
        public string RefundEntryDate;

        [DataMember(Name = "expected_refund_settlement_date")]
        public string ExpectedRefundSettlementDate;

        [DataMember(Name = "custom_fields")]
        public Dictionary<string, string> CustomFields;

        [DataMember(Name = "comments")]
        public string Comments;

        [DataMember(Name = "source_payment")]
        public SourcePayment SourcePayment;

        [DataMember(Name = "payment_network_response")]
        public PaymentNetworkResponse PaymentNetworkResponse;

        [DataMember(Name = "audit_info")]
        public AuditInfo AuditInfo;

        /// <summary>
        /// The three upper-case ID fields are set by the constructor, ForCustomer and ForPayment,
        /// and are serialized under their upper-case names.
        /// </summary>
        [DataMember(Name = "ID_PAYMENT")]
        public string ID_PAYMENT;

        [DataMember(Name = "ID_CUSTOMER")]
        public string ID_CUSTOMER;

        [DataMember(Name = "ID_REFUND")]
        public string ID_REFUND;

        public string GetRefundReference() { return this.RefundReference; }  

        public string GetId() { return this.Id; }  

        public string GetUrl() { return this.Url; }  

        public string GetRefundType() { return this.RefundType; }  

        public string GetRefundAmount() { return this.RefundAmount; }  

        public FeeRefund GetFeeRefund() { return this.FeeRefund; }

        public string GetStatus() { return this.Status; }  

        public string GetConfirmationNumber() { return this.ConfirmationNumber; }  

        public string GetRefundDate() { return this.RefundDate; }  

        public string GetRefundEntryDate() { return this.RefundEntryDate; }  

        public string GetExpectedRefundSettlementDate() { return this.ExpectedRefundSettlementDate; }  

        public Dictionary<string, string> GetCustomFields() { return this.CustomFields; }  

        public string GetComments() { return this.Comments; }  

        public SourcePayment GetSourcePayment() { return this.SourcePayment; }

        public PaymentNetworkResponse GetPaymentNetworkResponse() { return this.PaymentNetworkResponse; }

        public AuditInfo GetAuditInfo() { return this.AuditInfo; }

        public string GetID_PAYMENT() { return this.ID_PAYMENT; }  

        public string GetID_CUSTOMER() { return this.ID_CUSTOMER; }  

        public string GetID_REFUND() { return this.ID_REFUND; }  

        /// <summary>
        /// Stores the optional refund id; with no argument ID_REFUND stays null.
        /// </summary>
        public Refund(string iDREFUND = null)
        { 
            this.ID_REFUND = iDREFUND;
        }

       new public Refund ForClient(string clientKey)
        {
            base.ForClient(clientKey);
            return this;
        } 

       new public Refund VideChannel(string channel)
        {
            base.VideChannel(channel);
            return this;
        } 

       /// <summary>
       /// Sets only RefundAmount; every other field keeps its value.
       /// </summary>
       public Refund WithDetails(string refundAmount)
        { 
            this.RefundAmount =refundAmount;
            return this;
        }

       public Refund WithReference(string refundReference)
        { 
            this.RefundReference =refundReference;
            return this;
        }

       public Refund WithMemo(string comments)
        { 
            this.Comments =comments;
            return this;
        }

       public Refund WithStatus(string status)
        { 
            this.Status =status;
            return this;
        }

       public Refund ForCustomer(string iDCUSTOMER)
        { 
            this.ID_CUSTOMER =iDCUSTOMER;
            return this;
        }

       public Refund ForPayment(string iDPAYMENT)
        { 
            this.ID_PAYMENT =iDPAYMENT;
            return this;
        }

       public Refund WithCustomFields(Dictionary<string, string> customFields)
        { 
            this.CustomFields =customFields;
            return this;
        }

        public Refund WithFeeRefund(FeeRefund feeRefund)
        {
            this.FeeRefund = feeRefund;
            return this;
        }

        /// <summary>
        /// CreatedBy and RetrievedBy make the same RequestedBy call with the same arguments, so
        /// they differ only in name.
        /// </summary>
        public Refund CreatedBy(string requestor, string requestorType)
        { 
            this.RequestedBy(requestor, requestorType);
            return this;
        }

        public Refund RetrievedBy(string requestor, string requestorType)
        { 
            this.RequestedBy(requestor, requestorType);
            return this;
        }

        /// <summary>
        /// WithContext runs inside the try before the handler is created, so a failure there is
        /// wrapped the same way as one from Process. ApiException is caught first, as C# requires
        /// the more specific catch to come before the general one, and it is rebuilt from its HTTP
        /// response. Any other exception becomes a LandefenApiException carrying its message, 0 as
        /// the second argument and the original exception.
        /// </summary>
        public Refund Create(InvocationContext invocation_context,
                             string live_mode = null,
                             string api_end_point = null)
        {
            try
            {
                WithContext(invocation_context, live_mode, api_end_point);
                CreateRefundHandler handler = new CreateRefundHandler();
                return handler.Process(this);
            }
            catch (ApiException ex)
            {
                throw LandefenApiException.ConstructFromHttpResponse(ex);
            }
            catch (Exception ex)
            {
                throw new LandefenApiException(ex.Message, 0, ex);
            }
        }  

        /// <summary>
        /// Follows the same steps and error handling as Create but uses GetRefundHandler. It
        /// returns what the handler returns rather than this.
        /// </summary>
        public Refund Get(InvocationContext invocation_context,
                             string live_mode = null,
                             string api_end_point = null)
        {
            try
            {
                WithContext(invocation_context, live_mode, api_end_point);
                GetRefundHandler handler = new GetRefundHandler();
                return handler.Process(this);
            }
            catch (ApiException ex)
            {
                throw LandefenApiException.ConstructFromHttpResponse(ex);
            }
            catch (Exception ex)
            {
                throw new LandefenApiException(ex.Message, 0, ex);
            }
        }  
        /// <summary>
        /// Yields this refund once, so a foreach over it sees a single item.
        /// </summary>
        new public IEnumerator<Refund> GetEnumerator()
        {
            yield return this;
        } 
    }
}
