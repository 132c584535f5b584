namespace Landefen.PaymentsApi.Client.Wrappers
{
    /// <summary>
    /// What every wrapper keeps beside its data, none of it serialized: the invocation context,
    /// live mode and endpoint of its call and the HTTP status of the answer. The client key,
    /// channel and requestor may be given before the context; WithContext writes them into it.
    /// </summary>
    public class Base
    {
        private InvocationContext invocationContext;
        private string liveMode;
        private string apiEndPoint;
        private int httpStatusCode;
        private string clientKey;
        private string channel;
        private string requestor;
        private string requestorType;

        public void WithContext(InvocationContext invocationContext, string liveMode, string apiEndPoint)
        {
            if (clientKey != null) invocationContext.SetClientKey(clientKey);
            if (channel != null) invocationContext.SetChannel(channel);
            if (requestor != null) invocationContext.SetRequestor(requestor);
            if (requestorType != null) invocationContext.SetRequestorType(requestorType);
            this.invocationContext = invocationContext;
            this.liveMode = liveMode;
            this.apiEndPoint = apiEndPoint;
        }

        public InvocationContext GetInvocationContext()
        {
            return invocationContext;
        }

        public void SetInvocationContext(InvocationContext invocationContext)
        {
            this.invocationContext = invocationContext;
        }

        public string GetLiveMode()
        {
            return liveMode;
        }

        public string GetApiEndPoint()
        {
            return apiEndPoint;
        }

        public int GetHttpStatusCode()
        {
            return httpStatusCode;
        }

        public void SetHttpStatusCode(int httpStatusCode)
        {
            this.httpStatusCode = httpStatusCode;
        }

        public void ForClient(string clientKey)
        {
            this.clientKey = clientKey;
        }

        public void VideChannel(string channel)
        {
            this.channel = channel;
        }

        public void RequestedBy(string requestor, string requestorType)
        {
            this.requestor = requestor;
            this.requestorType = requestorType;
        }
    }
}
