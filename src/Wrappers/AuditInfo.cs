using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Wrappers
{
    /// <summary>
    /// The audit of a record: the request that created it and the one that last changed it.
    /// </summary>
    [DataContract]
    public class AuditInfo
    {
        [DataMember(Name="create_audit")]
        public ResourceAudit CreateAudit;
        [DataMember(Name="update_audit")]
        public ResourceAudit UpdateAudit;

        public ResourceAudit GetCreateAudit() { return CreateAudit; }
        public ResourceAudit GetUpdateAudit() { return UpdateAudit; }
    }
}
