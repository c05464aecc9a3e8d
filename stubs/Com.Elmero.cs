// Stand-in for the outside library Com.Elmero.Network.Soap.WsClient: the request-type value the SOAP client
// sends in the request header, with the one member its callers read.
namespace Com.Elmero.Network.Soap.WsClient
{
    public struct RequestTypeStruct
    {
        public RequestTypeStruct(string name)
            : this()
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
