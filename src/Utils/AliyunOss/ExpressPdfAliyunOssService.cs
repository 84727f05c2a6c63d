/*
 * Stores express PDF streams in one OSS bucket in the Shanghai region and builds time-limited
 * download links to files in that bucket. The constructor sets the bucket and logger once, so
 * uploads and links always use the same bucket. An upload first lists the region's buckets and
 * logs the outcome, then puts the object. A failed put is logged and thrown, so a returned result
 * is always a successful one.
 */
using Cuiliang.AliyunOssSdk;
using Cuiliang.AliyunOssSdk.Api;
using Cuiliang.AliyunOssSdk.Api.Bucket.List;
using Cuiliang.AliyunOssSdk.Api.Object.Put;
using Cuiliang.AliyunOssSdk.Entites;
using NLog;

namespace Bralaria.Express.Sf.Utils.AliyunOss
{
    public class ExpressPdfAliyunOssService : IExpressPdfAliyunOssService
    {
        private readonly OssClient _ossClient;
        private readonly BucketInfo _pdfBucket;
        private readonly Logger _nLogger;

        public ExpressPdfAliyunOssService(OssClient ossClient)
        {
            _ossClient = ossClient;
            // Built once here and shared by both methods, so a file uploaded by
            // PushExpressPdfToOss can be found again by GetFileUrlByFileNameAndTime with the same
            // file name.
            _pdfBucket = BucketInfo.CreateByRegion("oss-cn-shanghai", "sf-express-push-pdf", true);
            _nLogger = LogManager.GetCurrentClassLogger();
        }

        public async Task<OssResult<PutObjectResult>> PushExpressPdfToOss(string fileName,
            Stream stream)
        {
            // The listing result is only written to the log, so a failed listing does not stop the
            // upload that follows.
            var listBucketsResult = await _ossClient.ListBucketsAsync("oss-cn-shanghai");
            _nLogger.Warn($"{listBucketsResult.IsSuccess}:{listBucketsResult.ErrorMessage}");

            var putObjectResult = await _ossClient.PutObjectAsync(_pdfBucket, fileName, stream);

            // A failure becomes a plain Exception carrying the error message and error result, so
            // callers must catch it rather than check IsSuccess.
            if (! putObjectResult.IsSuccess)
            {
                var msg =
                    $"存储到Oss失败,错误日志:{putObjectResult.ErrorMessage} \r\n {putObjectResult.ErrorResult}";
                _nLogger.Error(msg);
                throw new Exception(msg);
            }
            _nLogger.Warn($"Put  object  {putObjectResult.IsSuccess} {putObjectResult.ErrorMessage}  Etag:{putObjectResult.SuccessResult.ETag}");
            return putObjectResult;
        }

        /// <summary>
        /// expireTime defaults to 3600 and is passed unchanged to GetFileDownloadLink.
        /// </summary>
        public string GetFileUrlByFileNameAndTime(string fileName, int expireTime = 3600)
        {
            var url = _ossClient.GetFileDownloadLink(_pdfBucket, fileName, expireTime);
            _nLogger.Info($"RequestPdfUrl From Oss \r\n FileName: {fileName} \r\n Url: {url} \r\n ExpireTime: {expireTime}");
            return url;
        }
    }
}
