/*
 * Posts a model as a urlencoded form to an SF Express endpoint and returns the response body as
 * text. PostFormDataAsync rejects null input, builds the body with ToFormData, and returns only on
 * a 2xx status. Any other status is logged and thrown as HttpRequestException. A random trace id
 * ties each call's request and response log lines together.
 */
using System.Net.Http.Json;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Net.Http;
using System;
using NLog;


namespace Bralaria.Express.Sf.Utils;

/// <summary>
/// 顺丰HTTP客户端用于POST顺丰接口FORM数据请求
/// </summary>
public abstract class SfHttpClient
{
    /// <summary>
    /// A single static HttpClient is shared by all calls and asks for JSON replies. No timeout is
    /// set here, so the default of 100 seconds applies.
    /// </summary>
    private static readonly HttpClient HttpClient = new HttpClient { DefaultRequestHeaders = { Accept = { new MediaTypeWithQualityHeaderValue("application/json") } } };
    private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// 提交顺丰devform请求
    /// </summary>
    /// <typeparam name="TRequest"></typeparam>
    /// <param name="url"></param>
    /// <param name="requestData"></param>
    /// <returns></returns>
    public static async Task<String> PostFormDataAsync<TRequest>(string url, TRequest requestData) where TRequest : ISerializable
    {
        string loggerTraceId = Guid.NewGuid().ToString();

        if (requestData == null)
        {
            Logger.Error($"HttpClientlogId:{loggerTraceId}\n  Request:\n Request url :{url} \n RequestMethod:Post\n RequestContent:NULL");
            throw new HttpRequestException("HTTP request failed ，RequestData is NULL");
        }
        Logger.Debug($"HttpClientlogId:{loggerTraceId}\n  Request:\n Request url :{url} \n RequestMethod:Post");

        var requestContent = requestData.ToFormData();
        // Network errors and timeouts propagate from PostAsync without any log entry.
        var response = await HttpClient.PostAsync(url, requestContent);

        if (response.IsSuccessStatusCode)
        {
            string responseContent = await response.Content.ReadAsStringAsync();
            Logger.Debug($"HttpClientlogId:{loggerTraceId}\n Response:\n ResponseStatusCode {response.StatusCode}");
            return responseContent ??
                throw new InvalidOperationException("PostFormData Response is NULL");
        }
        // Only the status code is logged; the error body is not read.
        Logger.Error($"HttpClientlogId:{loggerTraceId}\n  Response:\n ResponseStatusCode {response.StatusCode}");
        throw new HttpRequestException($"HTTP request failed with status code: {response.StatusCode}");
    }

}
