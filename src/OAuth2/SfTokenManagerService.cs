/*
 * Supplies an OAuth2 access token for gateway calls and fetches a new one only when the cache is
 * empty. GetTokenAsync checks the cache first; otherwise it calls GetToken, which parses the JSON
 * that GetTokenResponseAsync obtains. That JSON comes from posting the configured partner id and
 * secret through SfHttpClient. The cache belongs to the instance, and
 * AddSfExpressServiceCollection registers this service as scoped, so each new scope starts with an
 * empty cache and fetches its own token.
 */
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Bralaria.Express.Sf.Utils;
using Bralaria.Express.Sf.Utils.Config;
using System;
using System.Text.Json;
using System.Threading.Tasks;
using Bralaria.Express.Sf.Utils.Exceptions;

namespace Bralaria.Express.Sf.OAuth2;

/// <summary>
/// Token管理器服务.
/// </summary>
public class SfTokenManagerService : ISfTokenManagerService
{
    private readonly IOptions<SfExpressConfiguration> _configuration;
    private readonly ILogger<SfTokenManagerService> _logger;

    // 创建一个MemoryCache实例用于缓存
    private readonly MemoryCache _cache;

    /// <summary>
    /// Initializes a new instance of the <see cref="SfTokenManagerService"/> class.
    /// </summary>
    /// <param name="configuration">The configuration.</param>
    /// <param name="logger">The logger.</param>
    public SfTokenManagerService(IOptions<SfExpressConfiguration> configuration, ILogger<SfTokenManagerService> logger)
    {
        _configuration = configuration;
        _logger = logger;

        _cache = new MemoryCache(new MemoryCacheOptions());
    }

    /// <summary>
    /// 获取或刷新认证令牌
    /// </summary>
    public async Task<string> GetTokenAsync()
    {
        // 尝试从缓存获取令牌
        if (_cache.TryGetValue<string>("CpToSfApiToken", out var token)) return token;

        var tokenResponse = await GetToken();
        // 如果成功获取到响应，将access_token保存在缓存中
        token = tokenResponse?.AccessToken;
        // A missing or empty accessToken falls through to the exception below. The entry lives for
        // ExpiresIn seconds, so 7200 keeps it two hours. An ExpiresIn of zero or less makes the
        // MemoryCache Set call throw.
        if (!string.IsNullOrEmpty(token))
        {
            // 将令牌添加到缓存中，并设置缓存项的过期时间等于令牌的剩余时间
            _cache.Set("CpToSfApiToken", token, TimeSpan.FromSeconds(tokenResponse.ExpiresIn));
            _logger.LogWarning("Token is not in the cache, get a new one");
            return token;
        }

        // 如果没有请求到Token，抛出异常
        _logger.LogError("ERROR:获取Token失败");
        throw new GetTokenException("Get Token Error");
    }

    /// <summary>
    /// 向顺丰高效请求新的Token
    /// </summary>
    private async Task<TokenResponse?> GetToken()
    {
        try
        {
            var responseContent = await GetTokenResponseAsync();
            // Field names map through TokenResponse's JsonPropertyName attributes. A JSON null
            // body yields null, which GetTokenAsync treats as failure. A malformed body throws
            // JsonException, which is logged and rethrown.
            return JsonSerializer.Deserialize<TokenResponse>(responseContent);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex.ToString());
            throw;
        }
    }

    /// <summary>
    /// 向顺丰高效请求新的Token并返回原始数据
    /// </summary>
    private async Task<string> GetTokenResponseAsync()
    {
        var url = _configuration.Value.TokenConfig?.TokenUrl;
        if (url == null) throw new GetTokenException("TokenUrl is null, please check your configuration.");

        // A missing TokenConfig already makes url null and fails the previous check. This line is
        // therefore reached only with TokenConfig present.
        if (_configuration.Value.TokenConfig == null)
            throw new GetTokenException("_config.TokenConfig is null, please check your configuration.");

        var request = new TokenRequest
        {
            PartnerId = _configuration.Value.TokenConfig.PartnerId,
            Secret = _configuration.Value.TokenConfig.Secret
        };

        // ToFormData sends partnerID, secret and grantType=password as urlencoded fields. A
        // non-success status surfaces as HttpRequestException.
        return await SfHttpClient.PostFormDataAsync(url, request);
    }
}
