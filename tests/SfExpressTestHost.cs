using Bralaria.Express.Sf.DbContexts.SfExpressDb;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using SfExpressServer;

namespace Bralaria.Express.Sf.Tests;

/// <summary>
/// The library as the back end registers it, with a database of its own on the MariaDB server named by
/// SF_TEST_MYSQL and a folder of its own for the OSS stand-in.
/// </summary>
public sealed class SfExpressTestHost : IDisposable
{
    public const string PartnerId = "TEST_PARTNER";
    public const string Secret = "test-secret";

    /// <summary>
    /// Each host gets a database of its own, so hosts made by parallel tests never share tables;
    /// twelve hex digits of a GUID keep the name short.
    /// </summary>
    public string DatabaseName { get; } = "sf_test_" + Guid.NewGuid().ToString("N")[..12];
    public string OssFolder { get; } = Path.Combine(Path.GetTempPath(), "sf-oss-" + Guid.NewGuid().ToString("N"));
    public ServiceProvider Services { get; }

    /// <param name="sfServerUrl">base URL of the SF Express server replacement; null where no call goes to SF</param>
    /// <param name="addServices">what the back end registers before the library</param>
    public SfExpressTestHost(string sfServerUrl = null, string secret = Secret, Action<IServiceCollection> addServices = null)
    {
        // The variable holds no database; the per-host name is appended below.
        var server = Environment.GetEnvironmentVariable("SF_TEST_MYSQL")
            ?? throw new InvalidOperationException("Set SF_TEST_MYSQL to a MariaDB connection string without a database, see README.md");
        var settings = new Dictionary<string, string>
        {
            ["SfExpressConfig:DatabaseConfig:ConnectionString"] = $"{server};Database={DatabaseName}",
            ["SfExpressConfig:DatabaseConfig:DatabaseName"] = DatabaseName,
            ["SfExpressConfig:TokenConfig:PartnerId"] = PartnerId,
            ["SfExpressConfig:TokenConfig:Secret"] = secret,
            ["SfExpressConfig:TokenConfig:TokenUrl"] = $"{sfServerUrl}/oauth2/accessToken",
            ["SfExpressConfig:BasicGeneralApiConfig:Waybill:CloudPrintingWaybillToPdf:CnUrl"] = $"{sfServerUrl}/std/service",
            ["SfExpressConfig:BasicGeneralApiConfig:Waybill:CloudPrintingWaybillToPdf:ServiceCode"] = SfOrderBook.CloudPrintServiceCode,
            ["AliyunOssConfig:Endpoint"] = OssFolder,
            ["AliyunOssConfig:AccessKeyId"] = "test-key-id",
            ["AliyunOssConfig:AccessKeySecret"] = "test-key-secret",
        };
        // Every general-shipping API gets the same URL and its own service code.
        foreach (var (name, code) in new[] { ("OrderCreateConfig", ServiceCodes.OrderCreate), ("OrderUpdateConfig", ServiceCodes.OrderUpdate),
                     ("OrderConfirmConfig", ServiceCodes.OrderConfirm), ("OrderCancelConfig", ServiceCodes.OrderCancel),
                     ("OrderResultQueryConfig", ServiceCodes.OrderResultQuery), ("RouteQueryConfig", ServiceCodes.RouteQuery) })
        {
            settings[$"SfExpressConfig:ExpressDeliveryApiConfig:GeneralShipping:{name}:CnUrl"] = $"{sfServerUrl}/std/service";
            settings[$"SfExpressConfig:ExpressDeliveryApiConfig:GeneralShipping:{name}:ServiceCode"] = code;
        }
        var configuration = new ConfigurationBuilder().AddInMemoryCollection(settings).Build();
        var services = new ServiceCollection().AddLogging(logging => logging.AddFakeLogging());
        // Runs before AddSfExpressServiceCollection, in the order the back end registers its
        // services.
        addServices?.Invoke(services);
        services.AddSfExpressServiceCollection(configuration);
        Services = services.BuildServiceProvider();
    }

    /// <summary>Runs the action in a scope of its own, as one request of the back end.</summary>
    public async Task<T> InScope<T>(Func<IServiceProvider, Task<T>> action)
    {
        // Scoped services such as the DbContext are disposed with this scope when the action
        // completes.
        using var scope = Services.CreateScope();
        return await action(scope.ServiceProvider);
    }

    public Task<T> InDb<T>(Func<SfExpressDbContext, Task<T>> query) =>
        InScope(provider => query(provider.GetRequiredService<SfExpressDbContext>()));

    public void Dispose()
    {
        // The database is dropped before the provider is disposed, because dropping it needs a
        // DbContext from that provider.
        InDb(db => db.Database.EnsureDeletedAsync()).GetAwaiter().GetResult();
        Services.Dispose();
        if (Directory.Exists(OssFolder)) Directory.Delete(OssFolder, true);
    }
}
