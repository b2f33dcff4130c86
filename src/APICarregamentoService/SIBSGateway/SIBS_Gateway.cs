using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using QuabeLor.CGD_GateWay;

namespace APICarregamentoService.SIBSGateway
{
    /// <summary>
    /// Own code written from its caller (Business/Documentos/DocumentoMultibanco), not from the
    /// gateway maker's documentation.
    /// Sends a payment request built by CGD_Brand (a Multibanco reference or an MB WAY payment) to
    /// the SIBS payment gateway and reads its JSON answer. The gateway's payments address is the
    /// application setting SIBSGatewayUrl.
    /// </summary>
    public static class SIBS_Gateway
    {
        /// <summary>
        /// Posts the brand's form to the gateway (with the bearer token when the brand has one)
        /// and returns the answer; null when the address is not set or the request fails.
        /// </summary>
        public static SIBSResponse Request(CGD_Brand brand)
        {
            string url = ConfigurationManager.AppSettings["SIBSGatewayUrl"];
            if (brand == null || string.IsNullOrEmpty(url))
                return null;
            try
            {
                byte[] corpo = Encoding.UTF8.GetBytes(brand.BuildQueryString());
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.Timeout = 30000;
                if (brand.authentication != null && !string.IsNullOrEmpty(brand.authentication.Authorization))
                    request.Headers.Add("Authorization", "Bearer " + brand.authentication.Authorization);
                request.ContentLength = corpo.Length;
                using (Stream s = request.GetRequestStream())
                    s.Write(corpo, 0, corpo.Length);

                string resposta;
                try
                {
                    using (WebResponse response = request.GetResponse())
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                        resposta = reader.ReadToEnd();
                }
                catch (WebException ex)
                {
                    // A refused request still carries the gateway's JSON with its result code.
                    if (ex.Response == null) return null;
                    using (StreamReader reader = new StreamReader(ex.Response.GetResponseStream()))
                        resposta = reader.ReadToEnd();
                }
                SIBSResponse r = JsonConvert.DeserializeObject<SIBSResponse>(resposta);
                return r == null || r.result == null ? null : r;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// True for the result code of an accepted request: a code whose digits are all zero ("0",
        /// "000.000"); any other code is a refusal, whose Description the caller reports.
        /// </summary>
        public static bool isSuccess(string code)
        {
            return !string.IsNullOrEmpty(code) && code.Trim('0', '.').Length == 0;
        }
    }
}
