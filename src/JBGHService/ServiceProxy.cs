using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;



namespace cn.fennonex.desktop.fenxiao.service.JBGHService
{
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped = false)]
    public class RequestDealRequest
    {

        [MessageBodyMemberAttribute(Name = "RequestDeal", Namespace = "http://tempuri.org/", Order = 0)]
        public RequestDealRequestBody Body;
        public RequestDealRequest()
        {
        }

        public RequestDealRequest(RequestDealRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [DataContractAttribute(Namespace = "http://tempuri.org/")]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class RequestDealRequestBody
    {

        [DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public string requestXML;
        public RequestDealRequestBody()
        {
        }

        public RequestDealRequestBody(string requestXML)
        {
            this.requestXML = requestXML;
        }
    }

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped = false)]
    public class RequestDealResponse
    {

        [MessageBodyMemberAttribute(Name = "RequestDealResponse", Namespace = "http://tempuri.org/", Order = 0)]
        public RequestDealResponseBody Body;
        public RequestDealResponse()
        {
        }

        public RequestDealResponse(RequestDealResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [DataContractAttribute(Namespace = "http://tempuri.org/")]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class RequestDealResponseBody
    {

        [DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public string RequestDealResult;
        public RequestDealResponseBody()
        {
        }

        public RequestDealResponseBody(string RequestDealResult)
        {
            this.RequestDealResult = RequestDealResult;
        }
    }

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class ServiceSoapClient : ClientBase<ServiceSoap>, ServiceSoap
    {

        public ServiceSoapClient()
        {
        }

        public ServiceSoapClient(string endpointConfigurationName) :
            base(endpointConfigurationName)
        {
        }

        public ServiceSoapClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public ServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public ServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
            base(binding, remoteAddress)
        {
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        RequestDealResponse ServiceSoap.RequestDeal(RequestDealRequest request)
        {
            return base.Channel.RequestDeal(request);
        }

        public string RequestDeal(string requestXML)
        {
            RequestDealRequest inValue = new RequestDealRequest();
            inValue.Body = new RequestDealRequestBody();
            inValue.Body.requestXML = requestXML;
            RequestDealResponse retVal = ((ServiceSoap)(this)).RequestDeal(inValue);
            return retVal.Body.RequestDealResult;
        }
    }
}
