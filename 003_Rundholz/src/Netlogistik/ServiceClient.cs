using System;
using System.Data;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using System.Text;
using Microsoft.Tools.ServiceModel;

[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "3.0.0.0")]
public class ServiceClient : CFClientBase<IService>, IService
{
    private const string ActionPrefix = "http://tempuri.org/IService/";

    private static readonly string[] Operations = new string[] { "UploadPolter", "GetPolterList", "GetListe" };

    public static EndpointAddress EndpointAddress = new EndpointAddress("https://polterservice.example/PolterUploadServiceDemo/Service.svc");

    public ServiceClient() : this(CreateDefaultBinding(), EndpointAddress)
    {
    }

    public ServiceClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
    {
        addProtectionRequirements(binding);
    }

    private static CFInvokeInfo CreateInvokeInfo(string operation)
    {
        CFInvokeInfo info = new CFInvokeInfo();
        info.Action = ActionPrefix + operation;
        info.RequestIsWrapped = true;
        info.ReplyAction = ActionPrefix + operation + "Response";
        info.ResponseIsWrapped = true;
        return info;
    }

    private UploadPolterResponse UploadPolter(UploadPolterRequest request)
    {
        return Invoke<UploadPolterRequest, UploadPolterResponse>(CreateInvokeInfo("UploadPolter"), request);
    }

    public bool UploadPolter(string username, string password, DataSet polterDataset, string polterXml, ref string errorMessage)
    {
        UploadPolterResponse response = UploadPolter(new UploadPolterRequest(username, password, polterDataset, polterXml, errorMessage));
        errorMessage = response.errorMessage;
        return response.UploadPolterResult;
    }

    private GetPolterListResponse GetPolterList(GetPolterListRequest request)
    {
        return Invoke<GetPolterListRequest, GetPolterListResponse>(CreateInvokeInfo("GetPolterList"), request);
    }

    public bool GetPolterList(string username, string password, string lieferant, DateTime? datefrom, DateTime? dateto, ref DataSet polterDataset, ref string polterXml, ref string errorMessage)
    {
        GetPolterListResponse response = GetPolterList(new GetPolterListRequest(username, password, lieferant, datefrom, dateto, polterDataset, polterXml, errorMessage));
        polterDataset = response.polterDataset;
        polterXml = response.polterXml;
        errorMessage = response.errorMessage;
        return response.GetPolterListResult;
    }

    private GetListeResponse GetListe(GetListeRequest request)
    {
        return Invoke<GetListeRequest, GetListeResponse>(CreateInvokeInfo("GetListe"), request);
    }

    public bool GetListe(string username, string password, string auftrag, string kaufnr, string fertigmeldungguid, ref string listeXml, ref string errorMessage)
    {
        GetListeResponse response = GetListe(new GetListeRequest(username, password, auftrag, kaufnr, fertigmeldungguid, listeXml, errorMessage));
        listeXml = response.listeXml;
        errorMessage = response.errorMessage;
        return response.GetListeResult;
    }

    public static Binding CreateDefaultBinding()
    {
        CustomBinding binding = new CustomBinding();
        binding.Elements.Add(new TextMessageEncodingBindingElement(MessageVersion.Soap11, Encoding.UTF8));
        binding.Elements.Add(new HttpsTransportBindingElement());
        return binding;
    }

    private void addProtectionRequirements(Binding binding)
    {
        if (!IsSecureMessageBinding(binding))
        {
            return;
        }

        ChannelProtectionRequirements requirements = new ChannelProtectionRequirements();
        foreach (string operation in Operations)
        {
            ApplyProtection(ActionPrefix + operation, requirements.IncomingSignatureParts, true);
            ApplyProtection(ActionPrefix + operation, requirements.IncomingEncryptionParts, true);
        }

        if ((object)binding.MessageVersion.Addressing == (object)AddressingVersion.None)
        {
            ApplyProtection("*", requirements.OutgoingSignatureParts, true);
            ApplyProtection("*", requirements.OutgoingEncryptionParts, true);
        }
        else
        {
            foreach (string operation in Operations)
            {
                ApplyProtection(ActionPrefix + operation + "Response", requirements.OutgoingSignatureParts, true);
                ApplyProtection(ActionPrefix + operation + "Response", requirements.OutgoingEncryptionParts, true);
            }
        }

        Parameters.Add(requirements);
    }
}

[System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "3.0.0.0")]
public interface IService
{
    bool UploadPolter(string username, string password, DataSet polterDataset, string polterXml, ref string errorMessage);

    bool GetPolterList(string username, string password, string lieferant, DateTime? datefrom, DateTime? dateto, ref DataSet polterDataset, ref string polterXml, ref string errorMessage);

    bool GetListe(string username, string password, string auftrag, string kaufnr, string fertigmeldungguid, ref string listeXml, ref string errorMessage);
}
