/*
 * Client for a remote payment server whose base address is SIGE.Params.ServidorMB. Every request
 * carries MBPassword as the Authorization header, uses JSON and has a 30-second timeout. Public
 * methods build a PedidoReferencia or PedidoCarregamentoPagamento from a user or a
 * ReferenciaUtilizador and pass it to a private sender. The result comes back as a Result whose
 * Dados holds the deserialized reply. Registration and data changes run the remote call first and
 * touch the local ReferenciaUtilizador row only after it succeeds. Remote records are keyed by the
 * trimmed licence SYSID, a tag (_USER_, _EPAG_ or _CARR_) and an id.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using QuabeLor.Applications;
using QuabeLor.Business;
using System.Net;
using System.IO;
using Newtonsoft.Json;
using System.Data.SqlClient;
using QuabeLor.Business.Utilizadores.MB;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Documentos;
using QuabeLor.Strings;
using QuabeLor.Business.Licences;
using QuabeLor.Business.NotasFaltas;
using QuabeLor.Sige3.Business;

namespace QuabeLor.PlataformaMB
{
    /// <summary>
    /// Body posted to /api/PedidoCarregamento by Carregar. It is serialized as-is, so the property
    /// names are the JSON keys the server reads, and renaming one changes the request.
    /// CarregarUtilizador fills it and leaves EntidadeApiKey and Teste at their defaults.
    /// </summary>
    public class PedidoCarregamentoPagamento
    {
        public string Chave { get; set; }
        public decimal Valor { get; set; }
        public string EntidadeApiKey { get; set; }
        public string Nome { get; set; }
        public string NIF { get; set; }
        public string Morada { get; set; }
        public string CodPostal { get; set; }
        public string Localidade { get; set; }
        public string Telemovel { get; set; }
        public string TelemovelAlternativo { get; set; }
        public string UrlCallback { get; set; }
        public string CancelCallback { get; set; }
        public string ConfirmCallBack { get; set; }
        public string Sistema { get; set; }
        public string ProcessoNum { get; set; }
        public string Provider { get; set; }
        public bool Teste { get; set; }
    }

    /// <summary>
    /// Body shared by the reference, payment and user-data requests. Fields a caller does not set
    /// go out as JSON null, or 0 for Valor.
    /// </summary>
    public class PedidoReferencia
    {
        public string Chave { get; set; }
        public decimal Valor { get; set; }
        /// <summary>
        /// Nullable, so a request without a validity date serializes it as null rather than
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? DataValidade { get; set; }
        public string Contacto { get; set; }
        public string Morada { get; set; }
        public string CodPostal { get; set; }
        public string Localidade { get; set; }

        public string Nome { get; set; }
        public string NIF { get; set; }
        public string Telemovel { get; set; }
        public string TelemovelAlternativo { get; set; }

        public string Sistema { get; set; }
        public string ProcessoNum { get; set; }
        public string Provider { get; set; }



    }

    public class PlataformaCarregamento
    {



        /// <summary>
        /// Posts a user's reference request to /api/PedidoRefCarregamento. On success Dados holds
        /// the PedidoReferenciaResponse, which RegistarUtilizador reads for Entidade, Referencia
        /// and MontanteMinimo.
        /// </summary>
        private static Result EnviarPedidoCarregamento(PedidoReferencia pr)
        {
            // The target URL is logged on every call, before the request is made and whether or
            // not it succeeds.
            MioApplicationBase.Log("EnviarPedidoCarregamento|" + MioApplication.SIGE.Params.ServidorMB + "/api/PedidoRefCarregamento", EventLogEntryType.Error);

            try
            {

                    WebRequest req = WebRequest.CreateDefault(new Uri(MioApplication.SIGE.Params.ServidorMB + "/api/PedidoRefCarregamento"));
                    req.Timeout = 30000;
                    req.Method = "POST";
                    req.ContentType = "application/json; charset=UTF-8";

                    req.Headers.Add("Authorization", MioApplication.Params.MBPassword);

                    // Getting the request stream opens the connection. The body must be written
                    // and the stream closed before GetResponse, or the request is not sent
                    // complete.
                    Stream dataStream = req.GetRequestStream();

                    string json = JsonConvert.SerializeObject(pr);
                    // GetBytes writes no byte-order mark, so the body starts directly with the
                    // JSON, matching the UTF-8 charset in ContentType.
                    System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
                    Byte[] postByteArray = encoding.GetBytes(json);
                    dataStream.Write(postByteArray, 0, postByteArray.Length);

                    dataStream.Flush();
                    dataStream.Close();
                    PedidoReferenciaResponse r = null;
                    // GetResponse throws a WebException for 4xx and 5xx statuses, which the catch
                    // turns into Result.Error. The status check below only sees codes that did not
                    // throw.
                    WebResponse resp = req.GetResponse();
                    if (resp == null)
                        return Result.Error("Sem Resposta");
                    HttpWebResponse hresp = resp as HttpWebResponse;
                    if (hresp.StatusCode != HttpStatusCode.OK)
                        return Result.Error("Erro a obter Resposta a pedido referencia");
                    // The true argument lets a byte-order mark choose the encoding; without one
                    // the reader decodes as UTF-8.
                    using (TextReader reader = new StreamReader(hresp.GetResponseStream(), true))
                    {
                        r = JsonConvert.DeserializeObject<PedidoReferenciaResponse>(reader.ReadToEnd());
                    }
                    // DeserializeObject yields null when the body is JSON null or empty, and that
                    // case is reported as no reply.
                    if (r == null) return Result.Error("Sem Resposta");

                    return Result.NewOk(r);
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log("EnviarPedidoCarregamento|" + ex.ToString(), EventLogEntryType.Error);
                return Result.Error(ex);
            }
        }

        /// <summary>
        /// Reads the movements recorded under a remote key with a GET to /api/Response. On success
        /// Dados holds a MovimentosResponseList.
        /// </summary>
        private static Result GetListaMovimentos(string chave)
        {

            try
            {
                // The key goes straight into the query string, so GetListaMovimentosByUser's
                // "SYSID_USER_42" becomes ?Chave=SYSID_USER_42.
                WebRequest req = WebRequest.CreateDefault(new Uri(MioApplication.SIGE.Params.ServidorMB + "/api/Response?Chave=" + chave));
                req.Timeout = 30000;
                req.Method = "GET";
                req.ContentType = "application/json; charset=UTF-8";

                req.Headers.Add("Authorization", MioApplication.Params.MBPassword);
                MovimentosResponseList r = null;
                WebResponse resp = req.GetResponse();
                if (resp == null)
                    return Result.Error("Sem Resposta");
                HttpWebResponse hresp = resp as HttpWebResponse;
                if (hresp.StatusCode != HttpStatusCode.OK)
                    return Result.Error("Erro a obter Resposta a lista de movimentos");
                using (TextReader reader = new StreamReader(hresp.GetResponseStream(), true))
                {
                    r = JsonConvert.DeserializeObject<MovimentosResponseList>(reader.ReadToEnd());
                }
                if (r == null)
                        return Result.Error("Sem Resposta");

                return Result.NewOk(r);
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log("EnviarPedidoCarregamento|" + ex.ToString(), EventLogEntryType.Error);
                return Result.Error(ex);
            }
        }

        /// <summary>
        /// Posts a one-off payment reference request to /api/PedidoRefPagamento. RegistarPagamento
        /// and CarregarUtilizadorNow both use it, and on success Dados holds a
        /// PedidoReferenciaResponse.
        /// </summary>
        private static Result EnviarPedidoRefPagamento(PedidoReferencia pr)
        {
            try
            {
                WebRequest req = WebRequest.CreateDefault(new Uri(MioApplication.SIGE.Params.ServidorMB + "/api/PedidoRefPagamento"));
                req.Timeout = 30000;
                req.Method = "POST";
                req.ContentType = "application/json; charset=UTF-8";

                req.Headers.Add("Authorization", MioApplication.Params.MBPassword);

                Stream dataStream = req.GetRequestStream();

                string json = JsonConvert.SerializeObject(pr);
                // Unlike the other senders, this one writes the whole request JSON, including
                // name, NIF and contact, to the log before sending.
                MioApplicationBase.Log(json);
                System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
                Byte[] postByteArray = encoding.GetBytes(json);
                dataStream.Write(postByteArray, 0, postByteArray.Length);

                dataStream.Flush();
                dataStream.Close();
                PedidoReferenciaResponse resposta = null;
                WebResponse resp = req.GetResponse();
                if (resp == null)
                    return Result.Error("Sem Resposta");
                HttpWebResponse hresp = resp as HttpWebResponse;
                if (hresp.StatusCode != HttpStatusCode.OK)
                    return Result.Error("Erro a obter Resposta a pedido de pagamento");
                using (TextReader reader = new StreamReader(hresp.GetResponseStream(), true))
                {
                    resposta = JsonConvert.DeserializeObject<PedidoReferenciaResponse>(reader.ReadToEnd());
                }
                if (resposta == null) return Result.Error("Sem Resposta");

                return Result.NewOk(resposta);
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log("EnviarPedidoPagamento|" + ex.ToString(), EventLogEntryType.Error);
                return Result.Error(ex);
            }
        }

        /// <summary>
        /// Posts a top-up request to /api/PedidoCarregamento. The reply is read as
        /// CarregamentoPagamentoResponse instead of the reference response the other senders use.
        /// </summary>
        private static Result Carregar(PedidoCarregamentoPagamento item)
        {
            try
            {
                WebRequest req = WebRequest.CreateDefault(new Uri(MioApplication.SIGE.Params.ServidorMB + "/api/PedidoCarregamento"));
                req.Timeout = 30000;
                req.Method = "POST";
                req.ContentType = "application/json; charset=UTF-8";

                req.Headers.Add("Authorization", MioApplication.Params.MBPassword);

                Stream dataStream = req.GetRequestStream();

                string json = JsonConvert.SerializeObject(item);
                System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
                Byte[] postByteArray = encoding.GetBytes(json);
                dataStream.Write(postByteArray, 0, postByteArray.Length);

                dataStream.Flush();
                dataStream.Close();
                CarregamentoPagamentoResponse resposta = null;
                WebResponse resp = req.GetResponse();
                if (resp == null)
                    return Result.Error("Sem Resposta");
                HttpWebResponse hresp = resp as HttpWebResponse;
                if (hresp.StatusCode != HttpStatusCode.OK)
                    return Result.Error("Erro a obter Resposta a carregamento");
                using (TextReader reader = new StreamReader(hresp.GetResponseStream(), true))
                {
                    resposta = JsonConvert.DeserializeObject<CarregamentoPagamentoResponse>(reader.ReadToEnd());
                }
                if (resposta == null) return Result.Error("Sem Resposta");

                return Result.NewOk(resposta);
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log("EnviarPedidoCarregamento|" + ex.ToString(), EventLogEntryType.Error);
                return Result.Error(ex);
            }
        }

        /// <summary>
        /// Sends changed user data with a PUT to /api/Response, the same path GetListaMovimentos
        /// reads with GET. The server answers with a bare JSON boolean rather than an object.
        /// </summary>
        private static Result EnviarAlteraDadosUtilizador(PedidoReferencia pr)
        {
            try
            {
                WebRequest req = WebRequest.CreateDefault(new Uri(MioApplication.SIGE.Params.ServidorMB + "/api/Response"));
                req.Timeout = 30000;
                req.Method = "PUT";
                req.ContentType = "application/json; charset=UTF-8";

                req.Headers.Add("Authorization", MioApplication.Params.MBPassword);

                Stream dataStream = req.GetRequestStream();

                string json = JsonConvert.SerializeObject(pr);
                System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
                Byte[] postByteArray = encoding.GetBytes(json);
                dataStream.Write(postByteArray, 0, postByteArray.Length);
                
                dataStream.Flush();
                dataStream.Close();
                bool alterado = false;

                WebResponse resp = req.GetResponse();
                if (resp == null)
                    return Result.Error("Sem Resposta");
                HttpWebResponse hresp = resp as HttpWebResponse;
                if (hresp.StatusCode != HttpStatusCode.OK)
                    return Result.Error("Erro a obter Resposta a pedido referencia");
                using (TextReader reader = new StreamReader(hresp.GetResponseStream(), true))
                {
                    // A body of "true" gives Ok, and "false" gives an error even though HTTP
                    // returned 200. A body that is not a boolean makes DeserializeObject throw,
                    // which ends in the catch.
                    alterado = JsonConvert.DeserializeObject<bool>(reader.ReadToEnd());
                }
                if (alterado) return Result.NewOk();
                return Result.Error("Não foi possivel alterar dados de utilizador");
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log("EnviarPedidoCarregamento|" + ex.ToString(), EventLogEntryType.Error);
                return Result.Error(ex);
            }
        }

        /// <summary>
        /// Creates a user's remote reference and then stores it locally as a new
        /// ReferenciaUtilizador row. The user id must resolve to a Utilizador, because its Processo
        /// goes into the request.
        /// </summary>
        public static Result RegistarUtilizador(string nome, string morada, string localidade, string cp, string nif, string email, long userid)
        {
            Utilizador utilizador = Utilizador.GetByID(userid);
            if (utilizador == null)
                return Result.Error(MioResources.UtilizadorInvalido);
            
            // An invalid NIF is replaced by the fixed value before it is used. The remote request
            // and the local row therefore both hold the same NIF.
            if (!QuabeLor.Utils.Validacao.IsValidNIF(nif))
                nif = "999999990";

            PedidoReferencia pr = new PedidoReferencia();
            pr.Nome = nome;
            pr.NIF = nif;
            pr.Morada = morada;
            pr.Localidade = localidade;
            pr.CodPostal = cp;
            // With a trimmed SYSID of "ESC01" and userid 42 the key is "ESC01_USER_42".
            // AlteraDadosUtilizador and GetListaMovimentosByUser build the same key, so all three
            // address one remote record.
            pr.Chave = Licenca.SYSID.Trim() + "_USER_" + userid.ToString();
            pr.Contacto = email;
            // Validity ends at the end (Fim) of the active AnoLectivo. The same date becomes the
            // local row's DataLimite.
            pr.DataValidade = AnoLectivo.GetActivo().Fim;
            pr.Valor = 0;
            pr.Sistema = Sige3AppBase.Instance.Sistema.ToString();
            pr.ProcessoNum = utilizador.Processo.ToString();
        

            // Pedido referência PLC Base de Dados
            Result ret = EnviarPedidoCarregamento(pr);

            if (!ret.Ok)
                return ret;
            
            // Every Ok result from EnviarPedidoCarregamento carries a PedidoReferenciaResponse,
            // which is what this cast relies on.
            PedidoReferenciaResponse rec = (PedidoReferenciaResponse)ret.Dados;

            ReferenciaUtilizador ru = new ReferenciaUtilizador(Sige3AppBase.Database);
            ru.DataInicio = DateTime.Now;
            ru.DataLimite = AnoLectivo.GetActivo().Fim;
            // The minimum amount comes from the server's reply, while the maximum is fixed in code
            // at 200.
            ru.MontanteMinimo = rec.MontanteMinimo;
            ru.MontanteMaximo = 200;
            ru.Activa = 1;
            ru.Entidade = rec.Entidade.ToString();
            ru.Referencia = rec.Referencia.ToString();

            ru.refUtilizador = userid;
            ru.NomeCliente = nome;
            ru.EmailCliente = email;
            ru.MoradaCliente = morada;
            ru.LocalidadeCliente = localidade;
            ru.CodigoPostal = cp;
            ru.NIFCliente = nif;
            // Insert returns a positive value on success. The remote reference already exists by
            // now, so a failed insert leaves it with no local row.
            if (ru.Insert() > 0)
            {
                return Result.NewOk();
            }
            else
                return Result.Error(ru.ErrorMsg());

        }

        /// <summary>
        /// Updates an existing ReferenciaUtilizador passed in by the caller. The remote record
        /// under the _USER_ key changes first, and the local row changes only if the server answers
        /// true.
        /// </summary>
        public static Result AlteraDadosUtilizador(ReferenciaUtilizador ru, string nome, string morada, string localidade, string cp, string nif, string email, string telemovel, string telemovelAlternativo, long userid)
        {
            Utilizador utilizador = Utilizador.GetByID(userid);
            if (utilizador == null)
                return Result.Error(MioResources.UtilizadorInvalido);

            if (!QuabeLor.Utils.Validacao.IsValidNIF(nif))
                nif = "999999990";


            PedidoReferencia pr = new PedidoReferencia();
            pr.Nome = nome;
            pr.NIF = nif;
            pr.Morada = morada;
            pr.Localidade = localidade;
            pr.CodPostal = cp;
            pr.Chave = Licenca.SYSID.Trim() + "_USER_" + userid.ToString();
            pr.Contacto = email;
            pr.Telemovel = telemovel;
            pr.TelemovelAlternativo = telemovelAlternativo;
            pr.DataValidade = AnoLectivo.GetActivo().Fim;
            pr.Valor = 0;
            pr.Sistema = Sige3AppBase.Instance.Sistema.ToString();
            pr.ProcessoNum = utilizador.Processo.ToString(); 


            Result ret = EnviarAlteraDadosUtilizador(pr);

            if (!ret.Ok)
                return ret;


            // Em principio como foi actualizado na PLC, passa a actualizar na Base de dados...

            ru.DataInicio = DateTime.Now;
            ru.DataLimite = AnoLectivo.GetActivo().Fim;
            // Here the minimum comes from the Multibanco parameters, not from a server reply as in
            // RegistarUtilizador. The same user can therefore get a different minimum after a data
            // change.
            ru.MontanteMinimo = (decimal)MioApplication.SIGE.Params.Multibanco.MontanteMinimo;
            ru.MontanteMaximo = 200;
            ru.Activa = 1;

            ru.refUtilizador = userid;
            ru.NomeCliente = nome;
            ru.EmailCliente = email;
            ru.NIFCliente = nif;
            ru.MoradaCliente = morada;
            ru.LocalidadeCliente = localidade;
            ru.CodigoPostal = cp;
            ru.Telemovel = telemovel;
            ru.TelemovelAlternativo = telemovelAlternativo;
            // When Update fails, the remote data has already changed, so the two copies differ
            // until the update is retried.
            if (ru.Update())
                return Result.NewOk();
            else
                return Result.Error(ru.ErrorMsg());

        }

        /// <summary>
        /// Builds the same _USER_ key as RegistarUtilizador, so it lists movements on the reference
        /// that registration created.
        /// </summary>
        public static Result GetListaMovimentosByUser(long userid)
        {
            return GetListaMovimentos(Licenca.SYSID.Trim() + "_USER_" + userid.ToString());
        }

        /// <summary>
        /// Requests a one-off payment reference for a caller-supplied key and amount and writes
        /// nothing locally. With SYSID "ESC01" and chave "123" the key is "ESC01_EPAG_123".
        /// ProcessoNum is sent empty because there is no user.
        /// </summary>
        public static Result RegistarPagamento(string nome, string morada, string localidade, string cp, string nif, string email, string chave, decimal valor, DateTime validade)
        {
            if (!QuabeLor.Utils.Validacao.IsValidNIF(nif)) 
                nif = "999999990"; //"999999990" nif estrangeiro

            PedidoReferencia pr = new PedidoReferencia();
            pr.Nome = nome;
            pr.NIF = nif;
            pr.Morada = morada;
            pr.Localidade = localidade;
            pr.CodPostal = cp;
            pr.Chave = Licenca.SYSID.Trim() + "_EPAG_" + chave;
            pr.Contacto = email;
            pr.DataValidade = validade;
            pr.Valor = valor;
            pr.Sistema = Sige3AppBase.Instance.Sistema.ToString();
            pr.ProcessoNum = "";
            return EnviarPedidoRefPagamento(pr);
        }

        /// <summary>
        /// Requests a top-up for a user who already has a local reference. Address and callback
        /// fields are sent empty, and the provider defaults to an empty string.
        /// </summary>
        public static Result CarregarUtilizador(ReferenciaUtilizador user, decimal valor, string provider ="")
        {
            if (user == null) 
                return Result.Error(MioResources.UtilizadorInvalido);

            string nif = user.NIFCliente;
            if (!QuabeLor.Utils.Validacao.IsValidNIF(nif)) 
                nif = "999999990"; //"999999990" nif estrangeiro

            PedidoCarregamentoPagamento pr = new PedidoCarregamentoPagamento();
            pr.Nome = user.NomeCliente;
            pr.NIF = nif;
            pr.Morada = "";
            pr.Localidade = "";
            pr.CodPostal = "";
            pr.Telemovel = user.Telemovel;
            pr.TelemovelAlternativo = user.TelemovelAlternativo;
            // The key uses the _CARR_ tag with refUtilizador, so a top-up for user 42 is keyed
            // "ESC01_CARR_42" rather than the _USER_ key of the registration.
            pr.Chave = Licenca.SYSID.Trim() + "_CARR_" + user.refUtilizador.ToString();
            pr.Valor = valor;
            pr.Sistema = Sige3AppBase.Instance.Sistema.ToString();
            pr.UrlCallback = "";
            pr.CancelCallback = "";
            pr.ConfirmCallBack = "";
            pr.Provider = provider;
            // Without a linked Utilizador, ProcessoNum stays null and is serialized as null.
            if(user.Utilizador!=null)
                pr.ProcessoNum = user.Utilizador.Processo.ToString(); 
            return Carregar(pr);
            
        }
        /// <summary>
        /// Uses the same _CARR_ key as CarregarUtilizador but goes through the payment-reference
        /// endpoint. It also sends the email as contact and sets a validity of one month from the
        /// current time.
        /// </summary>
        public static Result CarregarUtilizadorNow(ReferenciaUtilizador user, decimal valor)
        {
            if (user == null)
                return Result.Error(MioResources.UtilizadorInvalido);

            string nif = user.NIFCliente;
            if (!QuabeLor.Utils.Validacao.IsValidNIF(nif))
                nif = "999999990"; //"999999990" nif estrangeiro

            PedidoReferencia pr = new PedidoReferencia();
            pr.Nome = user.NomeCliente;
            pr.NIF = nif;
            pr.Morada = "";
            pr.Localidade = "";
            pr.CodPostal = "";
            pr.Telemovel = user.Telemovel;
            pr.TelemovelAlternativo = user.TelemovelAlternativo;
            pr.Chave = Licenca.SYSID.Trim() + "_CARR_" + user.refUtilizador.ToString();
            pr.Contacto = user.EmailCliente;
            pr.DataValidade = DateTime.Now.AddMonths(1);
            pr.Valor = valor;
            pr.Sistema = Sige3AppBase.Instance.Sistema.ToString();
            if (user.Utilizador != null)
                pr.ProcessoNum = user.Utilizador.Processo.ToString();  
            return EnviarPedidoRefPagamento(pr);
        }



        /// <summary>
        /// Asks the server to confirm an operation id by posting it wrapped in VerifyOperation. On
        /// success Dados holds the CallBackResponse.
        /// </summary>
        public static Result VerificaCallback(string opid)
        {
            try
            {
                WebRequest req = WebRequest.CreateDefault(new Uri(MioApplication.SIGE.Params.ServidorMB + "/CallBack/Verify"));
                req.Timeout = 30000;
                req.Method = "POST";
                req.ContentType = "application/json; charset=UTF-8";

                req.Headers.Add("Authorization", MioApplication.Params.MBPassword);

                Stream dataStream = req.GetRequestStream();
                VerifyOperation v = new VerifyOperation();
                v.OperationID = opid;
                string json = JsonConvert.SerializeObject(v);

                System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
                Byte[] postByteArray = encoding.GetBytes(json);
                dataStream.Write(postByteArray, 0, postByteArray.Length);
                dataStream.Flush();
                dataStream.Close();
                CallBackResponse resposta = null;
                WebResponse resp = req.GetResponse();
                if (resp == null)
                    return Result.Error("Sem Resposta");
                HttpWebResponse hresp = resp as HttpWebResponse;
                if (hresp.StatusCode != HttpStatusCode.OK)
                    return Result.Error("Erro a obter Resposta a pedido de pagamento");
                using (TextReader reader = new StreamReader(hresp.GetResponseStream(), true))
                {
                    resposta = JsonConvert.DeserializeObject<CallBackResponse>(reader.ReadToEnd());
                }
                if (resposta == null) return Result.Error("Sem Resposta");

                return Result.NewOk(resposta);
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log("EnviarPedidoPagamento|" + ex.ToString(), EventLogEntryType.Error);
                return Result.Error(ex);
            }
        }
        /// <summary>
        /// Asks the server for the fee on an amount. Dados holds the raw response text, not a
        /// parsed object, so callers read the fee from that string.
        /// </summary>
        public static Result GetTaxa(string valor, int tipo)
        {

            try
            {
                // The comma becomes a dot so a value written with a decimal comma, such as
                // "12,50", is sent as "12.50". The tipo value is appended as an integer.
                WebRequest req = WebRequest.CreateDefault(new Uri(MioApplication.SIGE.Params.ServidorMB + "/api/TaxaResponse?valor=" + valor.Replace(',', '.') + "&tipo=" + tipo.ToString()));
                req.Timeout = 30000;
                req.Method = "GET";
                req.ContentType = "application/json; charset=UTF-8";

                req.Headers.Add("Authorization", MioApplication.Params.MBPassword);
                string taxa = "";
                WebResponse resp = req.GetResponse();
                if (resp == null)
                    return Result.Error("Sem Resposta");
                HttpWebResponse hresp = resp as HttpWebResponse;
                if (hresp.StatusCode != HttpStatusCode.OK)
                    return Result.Error("Erro a obter Resposta a pedido de pagamento");
                using (TextReader reader = new StreamReader(hresp.GetResponseStream(), true))
                {
                    taxa = reader.ReadToEnd();
                }
                if (taxa == null) return Result.Error("Valor de movimento inválido");

                return Result.NewOk(taxa);
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log("EnviarPedidoPagamento|" + ex.ToString(), EventLogEntryType.Error);
                return Result.Error(ex);
            }
        }

        /// <summary>
        /// Links a document number to an operation id on the server. Only the HTTP status is
        /// checked; the response body is not read.
        /// </summary>
        public static Result RegistaDocumento(string opid, string documento)
        {
            try
            {
                DocNumberRegister r = new DocNumberRegister();
                r.DocNumber = documento;
                r.OperationId = opid;
                WebRequest req = WebRequest.CreateDefault(new Uri(MioApplication.SIGE.Params.ServidorMB + "/CallBack/RegistaDocNumber"));
                req.Timeout = 30000;
                req.Method = "POST";
                req.ContentType = "application/json; charset=UTF-8";

                req.Headers.Add("Authorization", MioApplication.Params.MBPassword);

                Stream dataStream = req.GetRequestStream();

                string json = JsonConvert.SerializeObject(r);
                System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
                Byte[] postByteArray = encoding.GetBytes(json);
                dataStream.Write(postByteArray, 0, postByteArray.Length);

                dataStream.Flush();
                dataStream.Close();

                WebResponse resp = req.GetResponse();
                if (resp == null)
                    return Result.Error("Sem Resposta");
                HttpWebResponse hresp = resp as HttpWebResponse;
                if (hresp.StatusCode != HttpStatusCode.OK)
                    return Result.Error("Erro a obter Resposta de Documento");
                // Closing the response releases the connection, since no reader disposes it on
                // this path.
                hresp.Close();
                return Result.NewOk();
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log("EnviarPedidoPagamento|" + ex.ToString(), EventLogEntryType.Error);
                return Result.Error(ex);
            }
        }


        /// <summary>
        /// Fetches a list of operation ids from /CallBack/GetBrokenOperationIds. It returns null on
        /// any failure or a JSON null body, and an empty list when the server sends an empty array,
        /// so callers must check for null.
        /// </summary>
        public static List<string> GetCalbacks()
        {
            try
            {
                // This call logs its URL at Information level, unlike the Error level
                // EnviarPedidoCarregamento uses for the same kind of log line.
                MioApplicationBase.Log("GetCalbacks|" + MioApplication.SIGE.Params.ServidorMB + "/CallBack/GetBrokenOperationIds", EventLogEntryType.Information);
                WebRequest req = WebRequest.CreateDefault(new Uri(MioApplication.SIGE.Params.ServidorMB + "/CallBack/GetBrokenOperationIds"));
                req.Timeout = 30000;
                req.Method = "GET";
                req.ContentType = "application/json; charset=UTF-8";

                req.Headers.Add("Authorization", MioApplication.Params.MBPassword);
                List<string> resposta = null;
                WebResponse resp = req.GetResponse();
                if (resp == null)
                    return null;
                HttpWebResponse hresp = resp as HttpWebResponse;
                if (hresp.StatusCode != HttpStatusCode.OK)
                    return null;
                using (TextReader reader = new StreamReader(hresp.GetResponseStream(), true))
                {
                    resposta = JsonConvert.DeserializeObject<List<string>>(reader.ReadToEnd());
                }
                if (resposta == null) return null;
                return resposta;
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log("GetCalbacks|" + ex.ToString(), EventLogEntryType.Error);
                return null;
            }
        }

        /// <summary>
        /// Sends every local document of the configured top-up series to the server in one request.
        /// Nothing is returned: exceptions are only logged, and a non-OK status returns silently.
        /// </summary>
        public static void EnviaTodosDocumentos()
        {
            // Without a configured series the method stops before any database or network work.
            if (MioApplication.SIGE.Params.Multibanco.SerieCarregamentoMB == null)
            {
                MioApplicationBase.Log("EnviaTodosDocumentos série nula", EventLogEntryType.Error);
                return;
            }

            try
            {
                List<DocumentosCliente> docs = new List<DocumentosCliente>();
                DocumentoList dl = new DocumentoList(Sige3AppBase.Database);
                // Loads all documents of the series, so the request grows with the number of
                // documents stored there.
                dl.SelectRowBySerie(MioApplication.SIGE.Params.Multibanco.SerieCarregamentoMB.ID);
                foreach (Documento d in dl)
                {
                    DocumentosCliente c = new DocumentosCliente();
                    c.Descricao = d.Descricao;
                    c.refUtilizador = d.refUtilizador;
                    c.Data = d.Data;
                    // The document's Total is what the server receives as Valor.
                    c.Valor = d.Total;
                    docs.Add(c);
                }
                WebRequest req = WebRequest.CreateDefault(new Uri(MioApplication.SIGE.Params.ServidorMB + "/CallBack/RegistaDocumentos"));
                req.Timeout = 30000;
                req.Method = "POST";
                req.ContentType = "application/json; charset=UTF-8";

                req.Headers.Add("Authorization", MioApplication.Params.MBPassword);

                Stream dataStream = req.GetRequestStream();

                // The list is wrapped so the JSON body is an object with a Lista property rather
                // than a bare array.
                ListaDocumentosClientes ld = new ListaDocumentosClientes();
                ld.Lista = docs;

                string json = JsonConvert.SerializeObject(ld);
                System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
                Byte[] postByteArray = encoding.GetBytes(json);
                dataStream.Write(postByteArray, 0, postByteArray.Length);

                dataStream.Flush();
                dataStream.Close();

                WebResponse resp = req.GetResponse();
                if (resp == null)
                    return;
                HttpWebResponse hresp = resp as HttpWebResponse;
                if (hresp.StatusCode != HttpStatusCode.OK)
                    return;
                hresp.Close();
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log("EnviaTodosDocumentos|" + ex.ToString(), EventLogEntryType.Error);
            }

        }
    }
}
