using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Bralaria.Express.Sf.DbContexts.SfExpressDb;
using Bralaria.Express.Sf.Utils.Config;
using Bralaria.Express.Sf.OAuth2;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Configuration;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping;
using Bralaria.Express.Sf.BasicGeneralAPI.Waybill;
using Bralaria.Express.Sf.ExpressDeliveryAPI.RegistrationInquiry;
using Bralaria.Express.Sf.Utils;
using Belnoria.WedaDataSource;
using Bralaria.Aliyun;
using NLog.Web;
using NLog;

namespace Bralaria.Express.Sf;

/// <summary>
/// Extension methods for configuring services related to Sf Express.
/// </summary>
public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Configures the services for Sf Express using the given configuration.
    /// </summary>
    /// <param name="services">The IServiceCollection to which services should be added.</param>
    /// <param name="configuration">The application configuration that contains settings for Sf Express.</param>
    /// <returns>The modified IServiceCollection.</returns>
    /// <exception cref="Exception">
    /// Thrown when an error occurs while setting up the Sf Express services.
    /// </exception>
    public static IServiceCollection AddSfExpressServiceCollection(this IServiceCollection services, IConfiguration configuration)
    {
        // NLog: setup the logger first to catch all errors
        var logger = LogManager.Setup().LoadConfigurationFromAppSettings().GetCurrentClassLogger();

        try
        {
            logger.Info("AddSfExpressService");


            // 1.配置一些基础设置
            services.Configure<SfExpressConfiguration>(configuration.GetSection("SfExpressConfig"));
            // Runs inside the try block, so a failure in this registration is logged below and
            // rethrown.
            services.AddAliyunServiceCollection(configuration);
            // 2.依赖注入
            services.AddScoped<ISfTokenManagerService, SfTokenManagerService>();
            services.AddScoped<IOrderIdService, OrderIdService>();
            // 2.1 顺丰快递下单服务
            services.AddScoped<IGeneralShippingApi, GeneralShippingApi>();
            // 2.2 顺丰快递消息核实服务
            services.AddScoped<IRegistrationInquiryApi, RegistrationInquiryApi>();
            // 2.3 顺丰运单输出服务
            services.AddScoped<IWaybillApi, WaybillApi>();
            // 2.4 数据库服务
            services.AddDbContext<SfExpressDbContext>((serviceProvider, options) =>
            {
                var config = serviceProvider.GetRequiredService<IOptions<SfExpressConfiguration>>().Value;
                // A missing DatabaseConfig throws when the context is first resolved. That happens
                // during the startup migration below, so registration stops there.
                var databaseConfig = config.DatabaseConfig ?? throw new Exception("数据库配置为空");
                logger.Debug($"数据库名称: {databaseConfig.DatabaseName}.");
                // With an empty connection string, no database provider is configured on the
                // context.
                if (!string.IsNullOrEmpty(databaseConfig.ConnectionString))
                {
                    // AutoDetect connects to the server to read its version, so the database must
                    // be reachable at startup.
                    options.UseMySql(databaseConfig.ConnectionString, ServerVersion.AutoDetect(databaseConfig.ConnectionString));
                }
            });

            // 在应用启动时尝试迁移或创建数据库
            using (var serviceProvider = services.BuildServiceProvider())
            using (var scope = serviceProvider.CreateScope())
            {
                // A temporary provider is built from the registrations made so far, so that
                // migrations run before the host starts. It must follow Configure and
                // AddDbContext. It is disposed straight away, and nothing it resolves is shared
                // with the application.
                var dbContext = scope.ServiceProvider.GetRequiredService<SfExpressDbContext>();
                dbContext.MigrateDatabase();
            }

            // Registered after the migration, so the temporary provider above does not contain it.
            services.AddBelnoriaWedaDataSource(configuration);

            return services;
        }
        catch (Exception ex)
        {
            // 捕获并记录异常
            logger.Error(ex, $"An error occurred while setting up {nameof(AddSfExpressServiceCollection)}.");
            // The original exception propagates to the host. The finally block shuts NLog down on
            // success as well as on failure.
            throw; // 重抛出异常
        }
        finally
        {
            // 确保在所有情况下刷新和关闭NLog
            LogManager.Shutdown();
        }


    }
}
