/*
 * Talks to the Multibanco payment server at ServidorMB through JSON over HTTP. The DataContract
 * classes give the JSON key names, which Newtonsoft.Json honours through DataMember.
 * RegistarPagamento builds a reference request and POSTs it to /references. ProcessarPagamentos
 * GETs pending payment events from /events/payments and passes each one to
 * APIPagamentos.PagarDocumento. When that call returns a Documento, it DELETEs the event at
 * /events/payments/{id}. An event that is not deleted is returned again by the next fetch. Every
 * call sends MBPassword as the Authorization header and uses a 30-second timeout.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using QuabeLor.Applications;
using System.IO;
using QuabeLor.PlataformaMB;
using QuabeLor.Business.Documentos;

namespace QuabeLor.Business.ProxyPay
{
    /// <summary>
    /// The reference object that the server returns inside ProxyReferenceResponse after a POST to
    /// /references.
    /// </summary>
    [DataContract]
    public class ProxyReference
    {
        [DataMember(Name = "updated_at")]
        public DateTime updated_at { get; set; }

        [DataMember(Name = "status")]
        public string status { get; set; }

        [DataMember(Name = "number")]
        public string number { get; set; }

        [DataMember(Name = "id")]
        public string id { get; set; }

        [DataMember(Name = "expiry_date")]
        public DateTime expiry_date { get; set; }

        [DataMember(Name = "entity_id")]
        public long entity_id { get; set; }

        [DataMember(Name = "custom_fields")]
        public ProxyCustomFields custom_fields { get; set; }

        [DataMember(Name = "created_at")]
        public DateTime created_at { get; set; }

        [DataMember(Name = "amount")]
        public decimal amount { get; set; }

    }
    
    /// <summary>
    /// One payment event from /events/payments. Its custom_fields.invoice carries the descricao
    /// given to RegistarPagamento, which is the key used to find the document.
    /// </summary>
    [DataContract]
    public class ProxyPayments
    {
        [DataMember(Name = "terminal_type")]
        public string terminal_type { get; set; }

        [DataMember(Name = "terminal_transaction_id")]
        public string terminal_transaction_id { get; set; }

        [DataMember(Name = "terminal_location")]
        public string terminal_location { get; set; }

        [DataMember(Name = "terminal_id")]
        public string terminal_id { get; set; }

        [DataMember(Name = "reference_number")]
        public string reference_number { get; set; }

        [DataMember(Name = "reference_id")]
        public string reference_id { get; set; }

        [DataMember(Name = "id")]
        public string id { get; set; }

        [DataMember(Name = "entity_id")]
        public string entity_id { get; set; }

        [DataMember(Name = "datetime")]
        public DateTime datetime { get; set; }

        [DataMember(Name = "custom_fields")]
        public ProxyCustomFields custom_fields { get; set; }

        [DataMember(Name = "amount")]
        public decimal amount { get; set; }

        
    }

    [DataContract]
    public class ProxyPaymentsResponse
    {
        [DataMember(Name = "payments")]
        public List<ProxyPayments> payments { get; set; }
    }

    [DataContract]
    public class ProxyReferenceResponse
    {
        [DataMember(Name = "reference")]
        public ProxyReference reference { get; set; }
    }

    /// <summary>
    /// Wraps ProxyRequest under a top-level "reference" key, the body that EnviarPedidoReferencia
    /// POSTs.
    /// </summary>
    [DataContract]
    public class ProxyReferenceRequest
    {
        [DataMember(Name = "reference")]
        public ProxyRequest reference { get; set; }
    }

    [DataContract]
    public class ProxyRequest
    {
        /// <summary>
        /// A string, not a decimal, so RegistarPagamento controls the exact text, with two decimals
        /// and a dot separator.
        /// </summary>
        [DataMember(Name = "amount")]
        public string amount { get; set; }

        [DataMember(Name = "expiry_date")]
        public DateTime expiry_date { get; set; }

        [DataMember(Name = "custom_fields")]
        public ProxyCustomFields custom_fields { get; set; }

    }

    public class ProxyPayAPI
    {
        /// <summary>
        /// On success, Result.Dados holds the ProxyReferenceResponse. Network errors and HTTP error
        /// statuses raised by GetResponse go to the catch and come back as Result.Error(e).
        /// </summary>
        private static Result EnviarPedidoReferencia(ProxyReferenceRequest pr)
        {
            MioApplication.Log("EnviarPedidoReferencia|" + MioApplication.SIGE.Params.ServidorMB + "/references", System.Diagnostics.EventLogEntryType.Error);

            

            try
            {
                WebRequest request = WebRequest.CreateDefault(new Uri(MioApplication.SIGE.Params.ServidorMB + "/references"));
                // The timeout is in milliseconds, so this is 30 seconds, the same as the other two
                // calls.
                request.Timeout = 30000;
                request.Method = "POST";
                (request as HttpWebRequest).ContentType = "application/json; charset=UTF-8";
                request.Headers.Add("Authorization", MioApplication.Params.MBPassword);

                Stream requestStream = request.GetRequestStream();
                string json = JsonConvert.SerializeObject(pr);

                UTF8Encoding encoding = new UTF8Encoding();
                byte[] byteArray = encoding.GetBytes(json);

                requestStream.Write(byteArray, 0, byteArray.Length);
                requestStream.Flush();
                requestStream.Close();

                ProxyReferenceResponse o = null;
                // HttpWebRequest throws WebException for error statuses, so the check below also
                // turns any non-200 success status, such as 201, into an error result.
                WebResponse resposta = (request as HttpWebRequest).GetResponse();
                if (resposta == null) return Result.Error("Sem Resposta");

                HttpWebResponse httpResponse = resposta as HttpWebResponse;
                if (httpResponse.StatusCode != HttpStatusCode.OK)
                {
                    return Result.Error("Erro a obter Resposta a pedido referencia");
                }

                using (TextReader tr = new StreamReader(httpResponse.GetResponseStream(), true))
                {
                    o = JsonConvert.DeserializeObject<ProxyReferenceResponse>(tr.ReadToEnd());
                }

                // Deserialization returns null for an empty body or a literal null.
                if (o == null) return Result.Error("Sem Resposta");

                return Result.NewOk(o);
            }
            catch (Exception e)
            {
                MioApplication.Log("EnviarPedidoCarregamento|" + e.ToString(), System.Diagnostics.EventLogEntryType.Error);
                return Result.Error(e);
            }
        }

        /// <summary>
        /// Deletes the payment event so the server stops returning it. The response body is read
        /// but not used, and any failure is only logged, so the event stays pending and comes back
        /// on the next fetch.
        /// </summary>
        private static void ConfirmaPagamentoDocumento(string p)
        {
            MioApplication.Log("ConfirmaPagamentoDocumento|" + MioApplication.SIGE.Params.ServidorMB + "/events/payments", System.Diagnostics.EventLogEntryType.Information);

            try
            {
                WebRequest request = WebRequest.CreateDefault(new Uri(MioApplication.SIGE.Params.ServidorMB + "/events/payments/" + p));
                request.Timeout = 30000;
                request.Method = "DELETE";
                (request as HttpWebRequest).ContentType = "application/json; charset=UTF-8";
                request.Headers.Add("Authorization", MioApplication.Params.MBPassword);

                WebResponse resposta = (request as HttpWebRequest).GetResponse();
                if (resposta == null) return;

                HttpWebResponse httpResponse = resposta as HttpWebResponse;
                string s = "";
                using (TextReader tr = new StreamReader(httpResponse.GetResponseStream(), true))
                {
                    s = tr.ReadToEnd();
                }

            }
            catch (Exception e)
            {
                MioApplication.Log("ConfirmaPagamentoDocumento|" + e.ToString(), System.Diagnostics.EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// On success, Result.Dados holds the ProxyPaymentsResponse, which ProcessarPagamentos
        /// casts back.
        /// </summary>
        private static Result PedirPagamentos()
        {
            MioApplication.Log("EnviarPedidoReferencia|" + MioApplication.SIGE.Params.ServidorMB + "/events/payments", System.Diagnostics.EventLogEntryType.Information);

            try
            {
                WebRequest request = WebRequest.CreateDefault(new Uri(MioApplication.SIGE.Params.ServidorMB + "/events/payments"));
                request.Timeout = 30000;
                request.Method = "GET";
                (request as HttpWebRequest).ContentType = "application/json; charset=UTF-8";
                request.Headers.Add("Authorization", MioApplication.Params.MBPassword);

            

                ProxyPaymentsResponse o = null;
                WebResponse resposta = (request as HttpWebRequest).GetResponse();
                if (resposta == null) return Result.Error("Sem Resposta");

                HttpWebResponse httpResponse = resposta as HttpWebResponse;
                if (httpResponse.StatusCode != HttpStatusCode.OK)
                    return Result.Error("Erro a obter Resposta a pedido referencia");

                using (TextReader tr = new StreamReader(httpResponse.GetResponseStream(), true))
                {
                    o = JsonConvert.DeserializeObject<ProxyPaymentsResponse>(tr.ReadToEnd());
                }

                if (o == null) return Result.Error("Sem Resposta");

                return Result.NewOk(o);
            }
            catch (Exception e)
            {
                MioApplication.Log("EnviarPedidoCarregamento|" + e.ToString(), System.Diagnostics.EventLogEntryType.Error);
                return Result.Error(e);
            }
        }

        /// <summary>
        /// Worked amounts: 12.5 becomes "12.50". Under a culture with a comma separator, "12,50"
        /// becomes "12.50". Because '#' is optional, 0.5 becomes ".50". chave is sent as
        /// description and descricao as invoice, the field that ProcessarPagamentos later uses to
        /// find the document.
        /// </summary>
        public static Result RegistarPagamento(string nome, string morada, string localidade, string cp, string mobile, string email, string chave, decimal valor, DateTime validade, string descricao)
        {
            ProxyReferenceRequest pr = new ProxyReferenceRequest();
            pr.reference = new ProxyRequest();
            pr.reference.amount = valor.ToString("#.00").Replace(',', '.');
            pr.reference.expiry_date = validade;

            pr.reference.custom_fields = new ProxyCustomFields();

            pr.reference.custom_fields.invoice = descricao;
            pr.reference.custom_fields.name = nome;
            pr.reference.custom_fields.description = chave;
            pr.reference.custom_fields.mobile = mobile;
            pr.reference.custom_fields.email = email;

            return EnviarPedidoReferencia(pr);
        }

        /// <summary>
        /// When PedirPagamentos fails, nothing is processed and no error is returned. The try block
        /// is per payment, so one failing event does not stop the rest.
        /// </summary>
        public static void ProcessarPagamentos()
        {
            Result r = PedirPagamentos();
            if (r.Ok)
            {
                ProxyPaymentsResponse prpr = (ProxyPaymentsResponse)r.Dados;
                foreach (ProxyPayments pr in prpr.payments)
                {
                    try
                    {
                        Documento d = APIPagamentos.PagarDocumento(pr.custom_fields.invoice, pr.amount, pr.id);

                        // Confirms only when a Documento comes back, so payments that match no
                        // document stay queued on the server.
                        if (d != null) ConfirmaPagamentoDocumento(pr.id);
                    }
                    catch (Exception e)
                    {
                        // The null-conditional operators keep this log call from throwing when
                        // custom_fields is null.
                        MioApplication.Log(e?.ToString() + " | invoice = " + pr.custom_fields?.invoice);
                    }
                }
            }
        }
    }
}
