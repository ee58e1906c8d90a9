using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace RemoteDesktopAgent
{
    // Client of the update service, in the form a service reference generates it.
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/SRAService")]
    public class SRA_Update
    {
        [DataMember]
        public string PackageLink { get; set; }

        [DataMember]
        public string Version { get; set; }
    }

    [ServiceContract(Namespace = "http://tempuri.org/")]
    public interface ISRAService
    {
        [OperationContract]
        SRA_Update GetLastVersion();
    }

    public class SRAServiceClient : ClientBase<ISRAService>, ISRAService
    {
        public SRAServiceClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public SRA_Update GetLastVersion()
        {
            return Channel.GetLastVersion();
        }
    }
}
