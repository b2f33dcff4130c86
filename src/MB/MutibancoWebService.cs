/*
 * A SOAP client for the Multibanco payment service. Each public method puts its arguments into an
 * object array and passes it, with the operation name, to SoapHttpClientProtocol.Invoke. Invoke
 * posts the request synchronously and blocks until the reply arrives, and the method then casts
 * the first element of the returned array to its declared type. The only state shared between
 * calls is Url and the connection settings inherited from the base class, so every call on one
 * instance goes to the same address.
 */
namespace QuabeLor.MB {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    /// <summary>
    /// SOAP client of the Multibanco web service (namespace http://tempuri.org/). The address comes
    /// from the BusinessLayer_MB_MutibancoWebService setting; callers usually set Url themselves.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="MutibancoWebServiceSoap", Namespace="http://tempuri.org/")]
    public partial class MutibancoWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public MutibancoWebService() {
            // The setting is read once, at construction. Changing the stored setting later does
            // not move an existing instance, and a Url the caller assigns afterwards replaces this
            // value for all later calls.
            this.Url = global::QuabeLor.Properties.Settings.Default.BusinessLayer_MB_MutibancoWebService;
        }
        
        /// <summary>The server's date and time (used to test the connection).</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime GetData() {
            // GetData has no parameters, so the request carries an empty argument array.
            object[] results = this.Invoke("GetData", new object[0]);
            // Invoke returns the reply's values in an array whose first element is the return
            // value; this line unboxes it to DateTime.
            return ((System.DateTime)(results[0]));
        }
        
        /// <summary>Top-ups paid and not yet marked as processed, for this installation.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCarregamentos", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Carregamentos[] GetCarregamentos(string sysid) {
            // The name passed to Invoke must match this method's name, because Invoke finds the
            // SOAP settings in the attribute above through it.
            object[] results = this.Invoke("GetCarregamentos", new object[] {
                        sysid});
            return ((Carregamentos[])(results[0]));
        }
        
        /// <summary>Third-party payments not yet marked as processed, for this installation.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPagamentos", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Pagamentos[] GetPagamentos(string sysid) {
            // This request has the same shape as GetCarregamentos, and only the operation name and
            // the reply's element type differ. A change to one must therefore be made to both.
            object[] results = this.Invoke("GetPagamentos", new object[] {
                        sysid});
            return ((Pagamentos[])(results[0]));
        }
        
        /// <summary>Marks top-ups and payments (by ID) as processed.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MarcarCarregamentosComoProcessados", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool MarcarCarregamentosComoProcessados(long[] ids) {
            // The bool reply goes back to the caller unchanged, and no exception is raised when it
            // is false, so the caller must test it.
            object[] results = this.Invoke("MarcarCarregamentosComoProcessados", new object[] {
                        ids});
            return ((bool)(results[0]));
        }
        
        /// <summary>Registers a user and returns the reference the user pays to.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RegistaAdesao", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSReferencia RegistaAdesao(WSUser user, string nome, string nif, string morada, string email) {
            // The five values are serialized by position against the method's parameters, so
            // reordering this array would send each value under the wrong element.
            object[] results = this.Invoke("RegistaAdesao", new object[] {
                        user,
                        nome,
                        nif,
                        morada,
                        email});
            // A SOAP fault from the server makes Invoke throw SoapException, so this cast is
            // reached only when a normal reply arrived.
            return ((WSReferencia)(results[0]));
        }
        
        /// <summary>The client data kept for a user of this installation.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDadosCliente", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSTerceiro GetDadosCliente(long id, string sysid) {
            // id goes first and sysid second, matching the method's parameter order.
            object[] results = this.Invoke("GetDadosCliente", new object[] {
                        id,
                        sysid});
            return ((WSTerceiro)(results[0]));
        }
        
        /// <summary>Every reference of this installation, with its details.</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetReferenciaListByEntidade", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSReferenciaDetalhes[] GetReferenciaListByEntidade(string sysid) {
            // Unlike the WSReferencia that RegistaAdesao returns, each element here also carries
            // Processo and Activa.
            object[] results = this.Invoke("GetReferenciaListByEntidade", new object[] {
                        sysid});
            return ((WSReferenciaDetalhes[])(results[0]));
        }
    }
}
