// Stand-in for the package Cuiliang.AliyunOssSdk (Aliyun OSS client), which no registry here serves.
// Only the members this project calls. OSS is replaced by this machine's file system: the client's
// root folder holds one folder per region, each bucket is a folder in it and each object a file there.
using System.Security.Cryptography;
using System.Text;
using Cuiliang.AliyunOssSdk.Api;
using Cuiliang.AliyunOssSdk.Api.Bucket.List;
using Cuiliang.AliyunOssSdk.Api.Object.Put;
using Cuiliang.AliyunOssSdk.Entites;

namespace Cuiliang.AliyunOssSdk
{
    /// <summary>
    /// Neither listing nor upload checks the access keys here, unlike OSS, which rejects a request
    /// that is not signed with a valid key pair.
    /// </summary>
    public class OssClient
    {
        private readonly string _rootFolder;
        private readonly string _accessKeyId;
        private readonly string _accessKeySecret;

        /// <param name="rootFolder">the folder that stands for the OSS service</param>
        public OssClient(string rootFolder, string accessKeyId, string accessKeySecret)
        {
            _rootFolder = Path.GetFullPath(rootFolder);
            _accessKeyId = accessKeyId;
            _accessKeySecret = accessKeySecret;
        }

        public Task<OssResult<ListBucketsResult>> ListBucketsAsync(string region)
        {
            var regionFolder = Path.Combine(_rootFolder, region);
            var buckets = Directory.Exists(regionFolder)
                ? Directory.GetDirectories(regionFolder).Select(Path.GetFileName).ToList()
                : new List<string>();
            return Task.FromResult(OssResult<ListBucketsResult>.Success(new ListBucketsResult { Buckets = buckets }));
        }

        public async Task<OssResult<PutObjectResult>> PutObjectAsync(BucketInfo bucket, string key, Stream content)
        {
            try
            {
                var path = ObjectPath(bucket, key);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                using var buffer = new MemoryStream();
                await content.CopyToAsync(buffer);
                var bytes = buffer.ToArray();
                await File.WriteAllBytesAsync(path, bytes);
                return OssResult<PutObjectResult>.Success(new PutObjectResult { ETag = Convert.ToHexString(MD5.HashData(bytes)) });
            }
            catch (Exception e) when (e is IOException or UnauthorizedAccessException or ArgumentException)
            {
                return new OssResult<PutObjectResult> { IsSuccess = false, ErrorMessage = e.Message, ErrorResult = e.ToString() };
            }
        }

        /// <summary>
        /// Link to the stored object, signed with the access key secret and valid for expireSeconds.
        /// </summary>
        public string GetFileDownloadLink(BucketInfo bucket, string key, int expireSeconds)
        {
            var expires = DateTimeOffset.UtcNow.AddSeconds(expireSeconds).ToUnixTimeSeconds();
            var toSign = $"GET\n\n\n{expires}\n/{bucket.BucketName}/{key}";
            var signature = Convert.ToBase64String(HMACSHA1.HashData(Encoding.UTF8.GetBytes(_accessKeySecret), Encoding.UTF8.GetBytes(toSign)));
            // The link is a file URI to the local copy, so the bucket's UseHttps plays no part and
            // nothing enforces Expires; OSS itself gives a web link on the bucket's host that
            // stops working once it expires.
            return new Uri(ObjectPath(bucket, key)).AbsoluteUri
                + $"?OSSAccessKeyId={Uri.EscapeDataString(_accessKeyId)}&Expires={expires}&Signature={Uri.EscapeDataString(signature)}";
        }

        private string ObjectPath(BucketInfo bucket, string key)
        {
            return Path.Combine(_rootFolder, bucket.Region, bucket.BucketName, key);
        }
    }
}

namespace Cuiliang.AliyunOssSdk.Api
{
    public class OssResult<T>
    {
        public bool IsSuccess { get; set; }
        public string ErrorMessage { get; set; }
        public string ErrorResult { get; set; }
        public T SuccessResult { get; set; }

        public static OssResult<T> Success(T result) => new() { IsSuccess = true, SuccessResult = result };
    }
}

namespace Cuiliang.AliyunOssSdk.Api.Bucket.List
{
    public class ListBucketsResult
    {
        public List<string> Buckets { get; set; }
    }
}

namespace Cuiliang.AliyunOssSdk.Api.Object.Put
{
    public class PutObjectResult
    {
        public string ETag { get; set; }
    }
}

namespace Cuiliang.AliyunOssSdk.Entites
{
    public class BucketInfo
    {
        public string Region { get; private set; }
        public string BucketName { get; private set; }
        public bool UseHttps { get; private set; }

        public static BucketInfo CreateByRegion(string region, string bucketName, bool useHttps)
        {
            return new BucketInfo { Region = region, BucketName = bucketName, UseHttps = useHttps };
        }
    }
}
