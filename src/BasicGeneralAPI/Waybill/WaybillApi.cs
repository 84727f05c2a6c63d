/*
 * Implements the waybill service against the courier gateway, Aliyun OSS and the EF Core context.
 * CloudPrintToPdf checks configuration, wraps the caller's request with the partner ID, token and
 * service code, and posts it as form data. It then logs the exchange and returns the deserialized
 * reply, or throws when the reply reports failure. PdfPush decodes the inbound PDF through
 * ParsePdfPushRequest and uploads it under its file name. It then builds a time-limited download
 * URL and inserts or updates an ExpressPdfInfo row keyed by waybill number.
 */
using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Bralaria.Express.Sf.Utils.AliyunOss;
using Bralaria.Express.Sf.BasicGeneralAPI.Waybill.CloudPrintingWaybilltoPDF;
using Bralaria.Express.Sf.BasicGeneralAPI.Waybill.PdfPush;
using Bralaria.Express.Sf.DbContexts.SfExpressDb;
using Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities;
using Bralaria.Express.Sf.OAuth2;
using Bralaria.Express.Sf.Utils;
using Bralaria.Express.Sf.Utils.Config;
using Bralaria.Express.Sf.Utils.Exceptions;

namespace Bralaria.Express.Sf.BasicGeneralAPI.Waybill;

public class WaybillApi : IWaybillApi
{
    private readonly IOptions<SfExpressConfiguration> _sfExpressConfiguration;
    private readonly ISfTokenManagerService _sfTokenManagerService;
    private readonly IExpressPdfAliyunOssService _expressPdfAliyunOssService;
    /// <summary>
    /// PdfPush stages its insert or update on this context and commits both kinds of change with a
    /// single SaveChangesAsync.
    /// </summary>
    private readonly SfExpressDbContext _dbContext;
    private readonly ILogger<WaybillApi> _logger;


    /// <summary>
    /// WaybillApi.
    /// </summary>
    public WaybillApi(IOptions<SfExpressConfiguration> sfExpressConfiguration, ISfTokenManagerService sfTokenManagerService, IExpressPdfAliyunOssService expressPdfAliyunOssService, SfExpressDbContext dbContext, ILogger<WaybillApi> logger)
    {
        _sfExpressConfiguration = sfExpressConfiguration;
        _sfTokenManagerService = sfTokenManagerService;
        _expressPdfAliyunOssService = expressPdfAliyunOssService;
        _dbContext = dbContext;
        _logger = logger;
    }
    /// <inheritdoc />
    public async Task<ApiResponse<CloudPrintResponse>> CloudPrintToPdf(string requestId, CloudPrintRequest cloudPrintRequest)
    {
        var accessToken = await _sfTokenManagerService.GetTokenAsync();
        // The token is fetched first. Each configuration check below then throws with the request
        // ID before any HTTP call is made.
        if (_sfExpressConfiguration.Value.TokenConfig == null)
        {
            throw new ConfigurationException("ApiRequestId:" + requestId + " TokenConfig is null");
        }
        if (_sfExpressConfiguration.Value.BasicGeneralApiConfig == null)
        {
            throw new ConfigurationException("ApiRequestId:" + requestId + " ExpressDeliveryApiConfig is null");
        }
        if (_sfExpressConfiguration.Value.BasicGeneralApiConfig.Waybill == null)
        {
            throw new ConfigurationException("ApiRequestId:" + requestId + " GeneralShipping is null");
        }

        // The endpoint and service code for this call come from the
        // Waybill.CloudPrintingWaybillToPdf section.
        var cloudPrintApiConfig = _sfExpressConfiguration.Value.BasicGeneralApiConfig.Waybill.CloudPrintingWaybillToPdf;
        if (cloudPrintApiConfig == null)
        {
            throw new ConfigurationException("ApiRequestId:" + requestId + " ApiRequestConfig is null");
        }
        // The caller's request becomes MsgData, alongside the partner ID from TokenConfig and the
        // fresh token.
        var apiRequest = new ApiRequest<CloudPrintRequest>
        {
            RequestId = requestId,
            PartnerId = _sfExpressConfiguration.Value.TokenConfig.PartnerId,
            AccessToken = accessToken,
            MsgData = cloudPrintRequest,
            ServiceCode = cloudPrintApiConfig.ServiceCode
        };

        // Only the CnUrl endpoint is used.
        var requestUrl = cloudPrintApiConfig.CnUrl;

        if (requestUrl == null)
        {
            throw new ConfigurationException("ApiRequestId:" + apiRequest.RequestId + " request url is null");
        }
        // The request is sent before the document list is checked below, so a null list is
        // rejected only after the call returns.
        var responseString =
            await SfHttpClient.PostFormDataAsync(requestUrl, apiRequest);
        // Fetch the name of the current method and store it in a local variable
        var apiName = nameof(CloudPrintToPdf);
        // The log line below prints the first document. First() throws on an empty list, so
        // callers must pass at least one waybill.
        if (cloudPrintRequest.CloudPrintWayBills == null)
        {
            throw new SfException("CloudPrintWayBills is null");
        }
        // Logs the first waybill, the full request JSON and the raw response at Information level,
        // tagged with the method name.
        _logger.LogInformation($"ApiLogger: \n" +
        $"ApiName:{apiName}\n" +
        $"ApiRequestId:{apiRequest.RequestId}\n" +
        $"CloudPrintWayBill:{cloudPrintRequest.CloudPrintWayBills.First()}\n" +
        $"RequestUrl:{requestUrl}\n" +
        $"RequestContent:{cloudPrintRequest.ToJson()}\n" +
        $"Response:{responseString}");
        // Default serializer options are case-sensitive, so the reply's property names must match
        // the JsonPropertyName values exactly.
        var apiResponse = JsonSerializer.Deserialize<ApiResponse<CloudPrintResponse>>(responseString);
        // A literal JSON null yields null here. A reply without result data is caught by the next
        // check.
        if (apiResponse == null)
        {
            throw new SfApiResponseException("ApiRequestId:" + apiRequest.RequestId + " apiResponse is null");
        }
        if (apiResponse.ApiResultData == null)
        {
            throw new SfApiResponseException("ApiRequestId:" + apiRequest.RequestId + " apiResponse.ApiResultData is null");
        }

        _logger.LogDebug("\n ApiRequestSucess:" + apiRequest.RequestId + "\n");
        // Success false becomes an SfApiResponseException carrying the gateway's error message, so
        // a caller only ever receives successful replies.
        if (!apiResponse.ApiResultData.Success)
        {
            _logger.LogError("ApiRequestFailed: {0}", apiRequest.RequestId);
            _logger.LogError("ErrorMsg:" + apiResponse.ApiResultData.ErrorMsg);
            throw new SfApiResponseException(apiResponse.ApiResultData.ErrorMsg);
        }
        else
        {
            return apiResponse;
        }



    }
    /// <inheritdoc />
    public async Task<PdfPushResponse> PdfPush(PdfPushRequest pdfPushRequest)
    {
        // Parsing throws on a wrong service code, missing msgData or content, or invalid Base64,
        // so those cases never reach the checks below.
        var pdfRequestParse = ParsePdfPushRequest(pdfPushRequest);

        var pdfFileStream = pdfRequestParse.PdfFileStream;

        var fileName = pdfRequestParse.FileName;
        // A missing name or stream returns a failure result instead of throwing.
        if (fileName == null)
        {
            return new PdfPushResponse { SfPdfPushResponse = new SfPdfPushResponse { Success = false.ToString(), ReturnMsg = "fileName is null" }, Result = false, Message = "fileName is null" };
        }
        if (pdfFileStream == null)
        {
            return new PdfPushResponse { SfPdfPushResponse = new SfPdfPushResponse { Success = false.ToString(), ReturnMsg = "Parse stream failed" }, Result = false, Message = "Parse stream failed" };
        }
        // Uploads under the pushed file name. A failed upload throws before any database change is
        // staged.
        var pushResult = await _expressPdfAliyunOssService.PushExpressPdfToOss(fileName, pdfFileStream);
        if (!pushResult.IsSuccess)
        {
            _logger.LogError("FileName:" + fileName + " PushExpressPdfToOss failed");
            throw new Exception("FileName:" + fileName + " PushExpressPdfToOss failed");
        }

        //构架pdf的下载链接
        var expireSeconds = 3600;
        // With expireSeconds at 3600 the URL lives one hour, while the recorded expiry is local
        // time now plus 3540 seconds.
        var expireDatetime = DateTime.Now.AddSeconds(expireSeconds - 60);//60s是为了防止时间差导致的下载失败
        var pdfDownloadUrlFromAliyunOss = _expressPdfAliyunOssService.GetFileUrlByFileNameAndTime(fileName, expireSeconds);

        // A name that does not fit the expected pattern throws ArgumentException here, after the
        // upload has already completed.
        var pdfFileNameParse = PdfFileNameParser.Parse(fileName);

        // The row is matched on the waybill number from the message body, not the one inside the
        // file name.
        var expressPdfInfo = await _dbContext.ExpressPdfInfos.FirstOrDefaultAsync(x => x.WaybillNo == pdfRequestParse.WaybillNo);
        if (expressPdfInfo != null)
        {
            // An existing row only gets a fresh URL and expiry. Its FileName and parsed parts stay
            // as first stored.
            expressPdfInfo.ExpressPdfDownLoadUrl = new ExpressPdfDownLoadUrl
            {
                ExpireTime = expireDatetime,
                Url = pdfDownloadUrlFromAliyunOss,
            };
            _dbContext.ExpressPdfInfos.Update(expressPdfInfo);
        }
        else
        {
            // A new row also stores every part parsed from the file name.
            var newExpressPdfInfo = new ExpressPdfInfo
            {
                WaybillNo = pdfRequestParse.WaybillNo,
                FileName = fileName,
                ExpressPdfDownLoadUrl = new ExpressPdfDownLoadUrl
                {
                    Url = pdfDownloadUrlFromAliyunOss,
                    ExpireTime = expireDatetime
                },
                ClientCode = pdfFileNameParse.ClientCode,
                RequestId = pdfFileNameParse.RequestId,
                TemplateCode = pdfFileNameParse.TemplateCode,
                SfDataId = pdfFileNameParse.SfDataId,
                PdfUnionId = pdfFileNameParse.PdfUnionId,
                PdfPageId = pdfFileNameParse.PdfPageId,
                FileType = pdfFileNameParse.FileType,
            };
            await _dbContext.ExpressPdfInfos.AddAsync(newExpressPdfInfo);
        }
        // One commit covers the insert or update, and its affected-row count is returned as
        // DbChangeCount.
        var effectRowCount = await _dbContext.SaveChangesAsync();
        // The invariant culture keeps the expiry string independent of the server's locale.
        return new PdfPushResponse
        {
            SfPdfPushResponse = new SfPdfPushResponse { Success = true.ToString(), ReturnMsg = "success" },
            Result = true,
            Message = "success",
            FileName = fileName,
            ExpireDatetime = expireDatetime.ToString(System.Globalization.CultureInfo.InvariantCulture),
            FileUrl = pdfDownloadUrlFromAliyunOss,
            DbChangeCount = effectRowCount
        };
    }

    /// <summary>
    /// Checks the push envelope and decodes the Base64 PDF content into a MemoryStream positioned
    /// at the start.
    /// </summary>
    private PdfRequestParse ParsePdfPushRequest(PdfPushRequest pdfPushRequest)
    {
        _logger.LogWarning("-------------------------收到面单推送-------------------------");
        const string serviceCode = "COM_PUSH_CLOUD_PRINT_WAYBILLS";
        // The code is compared now but enforced only after msgData is parsed, so the error message
        // can include the waybill number.
        bool isServiceCodeValid = pdfPushRequest.ServiceCode == serviceCode;
        var msgData = pdfPushRequest.MsgData ?? throw new Exception("msgDataString is null");
        // MsgData is itself JSON. The text "null" yields null and throws here, and malformed JSON
        // throws JsonException.
        var msgDataObject = JsonSerializer.Deserialize<PdfPushMsgData>(msgData) ?? throw new Exception("msgData is null");

        var fileContent = msgDataObject.Content;
        var fileName = msgDataObject.FileName;
        var waybillNo = msgDataObject.WaybillNo;

        if (!isServiceCodeValid)
        {
            throw new Exception("接口服务码校验错误:\r\n 运单号:" + waybillNo + " \r\n 收到的服务代码:" + pdfPushRequest.ServiceCode);
        }
        if (fileContent == null)
        {
            throw new Exception("fileContent is null 运单号:" + waybillNo);
        }
        // Text that is not valid Base64 throws FormatException.
        var fileBytes = Convert.FromBase64String(fileContent);

        MemoryStream pdfFileStream = new(fileBytes)
        {
            Position = 0
        };

        _logger.LogInformation($"运单号:{waybillNo} request: {pdfPushRequest}");
        // The raw MsgData, including the Base64 PDF content, is written to the log.
        _logger.LogInformation("运单号:" + waybillNo + " MsgData: " + pdfPushRequest.MsgData);


        return new PdfRequestParse
        {
            PdfFileStream = pdfFileStream,
            FileName = fileName,
            WaybillNo = waybillNo
        };
    }

}
