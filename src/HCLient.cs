/*
 * Sends JSON requests over HTTP and reports each outcome in a RequestResult instead of throwing.
 * Get, Post and Delete build the request with NewRequest and pass it to ReadResponse. Any
 * exception raised while building or sending the request becomes Ok = false with the exception
 * message. ReadResponse reads the whole body and tries to deserialize it first as T, then as the
 * error type, and keeps the first exception's message only when both fail.
 */
using System;
using System.IO;
using System.Net;
using Newtonsoft.Json;

public class HCLient
{
    private string BaseAddress { get; set; }

    public HCLient()
    {
        ContentType = "application/json";
    }

    public HCLient(string baseAddress) : this()
    {
        BaseAddress = baseAddress;
    }

    public string MerchantApiKey { get; set; }

    public string ContentType { get; set; }

    public Business.MeoWallet.RequestResult<T> Get<T>(string url)
    {
        Business.MeoWallet.RequestResult<T> result = new Business.MeoWallet.RequestResult<T>();
        try
        {
            WebRequest request = NewRequest(url, "GET");
            ReadResponse(request, result, null);
        }
        catch (Exception ex)
        {
            result.Message = ex.Message;
            result.Ok = false;
        }
        return result;
    }

    public Business.MeoWallet.RequestResult<T> Post<T, J>(string url, J content)
    {
        Business.MeoWallet.RequestResult<T> result = new Business.MeoWallet.RequestResult<T>();
        try
        {
            WebRequest request = NewRequest(url, "POST");
            request.PreAuthenticate = true;
            // The body is written and the writer disposed, which closes the request stream, before
            // ReadResponse asks for the response.
            using (StreamWriter writer = new StreamWriter(request.GetRequestStream()))
            {
                writer.Write(JsonConvert.SerializeObject(content));
            }
            ReadResponse(request, result, null);
        }
        catch (Exception ex)
        {
            result.Message = ex.Message;
            result.Ok = false;
        }
        return result;
    }

    public Business.MeoWallet.RequestResult<T> Delete<T>(string url, JsonSerializerSettings settings = null)
    {
        Business.MeoWallet.RequestResult<T> result = new Business.MeoWallet.RequestResult<T>();
        try
        {
            WebRequest request = NewRequest(url, "DELETE");
            ReadResponse(request, result, settings);
        }
        catch (Exception ex)
        {
            result.Message = ex.Message;
            result.Ok = false;
        }
        return result;
    }

    private WebRequest NewRequest(string url, string method)
    {
        // BaseAddress is simply prefixed to url, so after the parameterless constructor it is null
        // and url must be absolute; the timeout is 30000 ms, that is 30 seconds.
        WebRequest request = WebRequest.CreateDefault(new Uri(BaseAddress + url));
        request.Timeout = 30000;
        request.Method = method;
        request.ContentType = ContentType;
        request.Headers.Add("Authorization", "WalletPT " + MerchantApiKey);
        return request;
    }

    private static void ReadResponse<T>(WebRequest request, Business.MeoWallet.RequestResult<T> result, JsonSerializerSettings settings)
    {
        // For an HTTP request a non-success status makes GetResponse throw, so that body reaches
        // neither deserializer and the caller's catch records the message.
        HttpWebResponse response = request.GetResponse() as HttpWebResponse;
        string body;
        using (StreamReader reader = new StreamReader(response.GetResponseStream()))
        {
            body = reader.ReadToEnd();
        }

        try
        {
            result.Value = JsonConvert.DeserializeObject<T>(body, settings);
            result.Ok = true;
        }
        catch (Exception ex)
        {
            // Example: a body that fails as T but parses as Error sets Error with Ok = false.
            try
            {
                result.Error = JsonConvert.DeserializeObject<Business.MeoWallet.Error>(body, settings);
                result.Ok = false;
            }
            catch (Exception)
            {
                result.Message = ex.Message;
                result.Ok = false;
            }
        }
    }
}
