/*
 * Contract for uploading express PDFs to OSS and getting download links for them.
 */
using Cuiliang.AliyunOssSdk.Api;
using Cuiliang.AliyunOssSdk.Api.Object.Put;

namespace Bralaria.Express.Sf.Utils.AliyunOss;

public interface IExpressPdfAliyunOssService
{
    Task<OssResult<PutObjectResult>> PushExpressPdfToOss(string fileName, Stream pdfFileStream);
    string GetFileUrlByFileNameAndTime(string fileName, int expireTime);
    /// <summary>
    /// A default interface method, so callers using the interface type get an expiry of 3600
    /// without naming it.
    /// </summary>
    public string GetFileUrlByFileNameAndTime(string fileName) => GetFileUrlByFileNameAndTime(fileName, 3600);
}
