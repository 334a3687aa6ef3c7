/*
 * Calls a SOAP web service's getChavesAcesso operation with a CNPJ and returns its two results
 * through out parameters: an array of stcDadosNFe, each an access key with its note number, and a
 * message. The enum's members take the values 0 to 8 in declaration order.
 */
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Draberix.Beldelin.EFD.IcmsIpi.wsNFe
{
    /// <summary>
    /// Client of the NF-e web service that gives the access keys of the company's notes.
    /// </summary>
    [WebServiceBinding(Name = "Service1Soap", Namespace = "http://tempuri.org/")]
    public class Service1 : SoapHttpClientProtocol
    {
        [SoapDocumentMethod("http://tempuri.org/getChavesAcesso", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void getChavesAcesso(string cnpj, out stcDadosNFe[] chaves, out string msg)
        {
            // Invoke returns the response parts in the order of the out parameters; a null part
            // stays null through the casts.
            object[] r = Invoke("getChavesAcesso", new object[] { cnpj });
            chaves = (stcDadosNFe[])r[0];
            msg = (string)r[1];
        }
    }

    [XmlType(Namespace = "http://tempuri.org/")]
    public class stcDadosNFe
    {
        public string chave_acesso { get; set; }
        public string numero_nota { get; set; }
    }

    /// <summary>
    /// Origin of the goods (NF-e field orig, codes 0 to 8).
    /// </summary>
    [XmlType(Namespace = "http://tempuri.org/")]
    public enum EnmOrigemMercadoria
    {
        /// <summary>
        /// The numeric value is the code, so reordering or inserting members would change every
        /// code after that point: Nacional is 0 and NacionalConteudoImportacaoSuperior70 is 8.
        /// </summary>
        Nacional,
        EstrangeiraImportacaoDireta,
        EstrangeiraAdquiridaMercadoInterno,
        NacionalConteudoImportacaoSuperior40,
        NacionalProcessosProdutivosBasicos,
        NacionalConteudoImportacaoInferior40,
        EstrangeiraImportacaoDiretaSemSimilar,
        EstrangeiraMercadoInternoSemSimilar,
        NacionalConteudoImportacaoSuperior70
    }
}
