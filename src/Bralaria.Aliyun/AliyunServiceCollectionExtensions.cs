/*
 * Registers Aliyun OSS storage: the AliyunOssConfig section is bound once at startup, a missing
 * section stops startup with a ConfigurationException, and one OssClient built from its endpoint
 * and keys is shared by the whole app.
 */
using Bralaria.Express.Sf.Utils.AliyunOss;
using Bralaria.Express.Sf.Utils.Config.ConfigModels;
using Bralaria.Express.Sf.Utils.Exceptions;
using Cuiliang.AliyunOssSdk;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Bralaria.Aliyun;

/// <summary>
/// 阿里云服务注入
/// </summary>
public static class AliyunServiceCollectionExtensions
{
    /// <summary>
    /// 注入阿里云OSS客户端（配置节 "AliyunOssConfig"）和面单PDF存储服务
    /// </summary>
    public static IServiceCollection AddAliyunServiceCollection(this IServiceCollection services, IConfiguration configuration)
    {
        var ossConfig = configuration.GetSection("AliyunOssConfig").Get<AliyunOssConfig>()
            ?? throw new ConfigurationException("AliyunOssConfig is null");
        services.AddSingleton(new OssClient(ossConfig.Endpoint, ossConfig.AccessKeyId, ossConfig.AccessKeySecret));
        // A new PDF storage service is made for each scope, unlike the single shared client above.
        services.AddScoped<IExpressPdfAliyunOssService, ExpressPdfAliyunOssService>();
        return services;
    }
}
