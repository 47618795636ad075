// Client of the Business web service (SOAP 1.1, document/literal, wrapped), in the style of the
// generated proxy. Each operation is the request element <Operazione> in the namespace
// http://www.vendor.example/BUSService, with SOAPAction "http://www.vendor.example/BUSService/Operazione",
// holding one element per parameter under the parameter's name below; the answer is
// <OperazioneResponse> holding <OperazioneResult>:
//   Inizializza(utente, password)                      -> Resp
//   EsisteContoCodditt(ID, codditt, conto)             -> Resp
//   EsisteArticolo(ID, codart)                         -> Resp
//   GetStrutturaArticoloEx()                           -> ArticoloEx
//   SalvaArticolo(articolo: ArticoloEx)                -> Resp
//   GetStrutturaTestataDocumentoEx()                   -> TestataDocumentoEx
//   NuovoDocumentoEx(testata: TestataDocumentoEx)      -> Resp
//   GetStrutturaRigaDocumentoEx()                      -> RigaDocumentoEx
//   NuovaRigaDocumentoEx(riga: RigaDocumentoEx)        -> Resp
//   SalvaDocumento(ID)                                 -> Resp
// The members of Resp, ArticoloEx, TestataDocumentoEx and RigaDocumentoEx are elements in their
// declaration order, in the same namespace.
namespace JalteRio.EvleTraSRV
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://www.vendor.example/BUSService", ConfigurationName = "EvleTraSRV.BUSServiceSoap")]
    public interface BUSServiceSoap
    {
        [System.ServiceModel.OperationContractAttribute(Action = "http://www.vendor.example/BUSService/Inizializza", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        Resp Inizializza(string utente, string password);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.vendor.example/BUSService/EsisteContoCodditt", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        Resp EsisteContoCodditt(int ID, string codditt, int conto);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.vendor.example/BUSService/EsisteArticolo", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        Resp EsisteArticolo(int ID, string codart);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.vendor.example/BUSService/GetStrutturaArticoloEx", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        ArticoloEx GetStrutturaArticoloEx();

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.vendor.example/BUSService/SalvaArticolo", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        Resp SalvaArticolo(ArticoloEx articolo);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.vendor.example/BUSService/GetStrutturaTestataDocumentoEx", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        TestataDocumentoEx GetStrutturaTestataDocumentoEx();

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.vendor.example/BUSService/NuovoDocumentoEx", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        Resp NuovoDocumentoEx(TestataDocumentoEx testata);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.vendor.example/BUSService/GetStrutturaRigaDocumentoEx", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        RigaDocumentoEx GetStrutturaRigaDocumentoEx();

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.vendor.example/BUSService/NuovaRigaDocumentoEx", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        Resp NuovaRigaDocumentoEx(RigaDocumentoEx riga);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.vendor.example/BUSService/SalvaDocumento", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        Resp SalvaDocumento(int ID);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface BUSServiceSoapChannel : BUSServiceSoap, System.ServiceModel.IClientChannel
    {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class BUSServiceSoapClient : System.ServiceModel.ClientBase<BUSServiceSoap>, BUSServiceSoap
    {
        public BUSServiceSoapClient()
        {
        }

        public BUSServiceSoapClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public Resp Inizializza(string utente, string password)
        {
            return base.Channel.Inizializza(utente, password);
        }

        public Resp EsisteContoCodditt(int ID, string codditt, int conto)
        {
            return base.Channel.EsisteContoCodditt(ID, codditt, conto);
        }

        public Resp EsisteArticolo(int ID, string codart)
        {
            return base.Channel.EsisteArticolo(ID, codart);
        }

        public ArticoloEx GetStrutturaArticoloEx()
        {
            return base.Channel.GetStrutturaArticoloEx();
        }

        public Resp SalvaArticolo(ArticoloEx articolo)
        {
            return base.Channel.SalvaArticolo(articolo);
        }

        public TestataDocumentoEx GetStrutturaTestataDocumentoEx()
        {
            return base.Channel.GetStrutturaTestataDocumentoEx();
        }

        public Resp NuovoDocumentoEx(TestataDocumentoEx testata)
        {
            return base.Channel.NuovoDocumentoEx(testata);
        }

        public RigaDocumentoEx GetStrutturaRigaDocumentoEx()
        {
            return base.Channel.GetStrutturaRigaDocumentoEx();
        }

        public Resp NuovaRigaDocumentoEx(RigaDocumentoEx riga)
        {
            return base.Channel.NuovaRigaDocumentoEx(riga);
        }

        public Resp SalvaDocumento(int ID)
        {
            return base.Channel.SalvaDocumento(ID);
        }
    }
}
