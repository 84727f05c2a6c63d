// Stand-in for SF Express's open platform server (顺丰开放平台), which can't be had here.
// It listens on 127.0.0.1 ("Urls" in appsettings.json, or --urls) and accepts the partner ID and secret
// in its settings (section "SfExpressServer"). Two URLs, as the library posts to them:
//   POST /oauth2/accessToken  the OAuth2 token (partnerID, secret, grantType=password)
//   POST /std/service         every service (partnerID, requestID, serviceCode, timestamp, accessToken, msgData)
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text.Json;
using Bralaria.Express.Sf;
using Bralaria.Express.Sf.OAuth2;

namespace SfExpressServer;

public static class SfExpressServerApp
{
    public static WebApplication Create(string[] args)
    {
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
        builder.Services.AddSingleton<SfTokenIssuer>();
        builder.Services.AddSingleton<SfOrderBook>();
        var app = builder.Build();

        app.MapPost("/oauth2/accessToken", async (HttpRequest request, SfTokenIssuer issuer, IConfiguration configuration) =>
        {
            var form = await request.ReadFormAsync();
            string partnerId = form["partnerID"], secret = form["secret"];
            if (string.IsNullOrEmpty(partnerId) || string.IsNullOrEmpty(secret) || form["grantType"] != "password")
                return Results.Json(TokenError("A1001", "必传参数不可为空"));
            if (partnerId != configuration["SfExpressServer:PartnerId"] || secret != configuration["SfExpressServer:Secret"])
                return Results.Json(TokenError("A1006", "数字签名无效"));
            return Results.Json(new TokenResponse
            {
                ApiResponseId = Guid.NewGuid().ToString(), ApiResultCode = "A1000",
                AccessToken = issuer.Issue(partnerId), ExpiresIn = SfTokenIssuer.LifetimeSeconds
            });
        });

        app.MapPost("/std/service", async (HttpRequest request, SfTokenIssuer issuer, SfOrderBook orders) =>
        {
            var form = await request.ReadFormAsync();
            string serviceCode = form["serviceCode"], msgData = form["msgData"];
            if (string.IsNullOrEmpty(serviceCode) || string.IsNullOrEmpty(msgData) || string.IsNullOrEmpty(form["requestID"]))
                return Results.Json(ServiceAnswer("A1001", "必传参数不可为空", null));
            if (!issuer.IsValid(form["accessToken"], form["partnerID"]))
                return Results.Json(ServiceAnswer("A1002", "请求时效已过期", null));
            var resultData = orders.Handle(serviceCode, form["requestID"], msgData);
            return Results.Json(resultData == null
                ? ServiceAnswer("A1004", "无对应服务权限", null)
                : ServiceAnswer("A1000", null, JsonSerializer.Serialize(resultData)));
        });

        return app;
    }

    private static TokenResponse TokenError(string code, string message) => new()
    {
        ApiResponseId = Guid.NewGuid().ToString(), ApiResultCode = code, ApiErrorMsg = message, AccessToken = null
    };

    private static ApiResponse<object> ServiceAnswer(string code, string message, string resultDataJson) => new()
    {
        ApiResponseId = Guid.NewGuid().ToString(), ApiResultCode = code, ApiErrorMsg = message, ApiResultDataJson = resultDataJson
    };
}

/// <summary>The access tokens this server gave, each valid for LifetimeSeconds.</summary>
public class SfTokenIssuer
{
    public const int LifetimeSeconds = 7200;
    private readonly ConcurrentDictionary<string, (string PartnerId, DateTimeOffset Expiry)> _tokens = new();

    public int IssuedCount => _tokens.Count;

    public string Issue(string partnerId)
    {
        var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
        _tokens[token] = (partnerId, DateTimeOffset.UtcNow.AddSeconds(LifetimeSeconds));
        return token;
    }

    public bool IsValid(string token, string partnerId) =>
        token != null && _tokens.TryGetValue(token, out var issued) && issued.PartnerId == partnerId && issued.Expiry > DateTimeOffset.UtcNow;
}
