/*
 * Registers the SF express integration in dependency injection. It binds the "SfExpressConfig"
 * section and adds scoped token, order-id, shipping, inquiry and waybill APIs plus OSS services.
 * It then registers a MySQL DbContext whose options are read from that bound configuration. While
 * still registering, it builds a throwaway provider to migrate the database, then adds the
 * TaldeMex database services. The DbContext must be registered before that temporary provider is
 * built, because the migration resolves the context from it.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using NLog;
using NLog.Web;
using TaldeMex.Express.WeDaModels;
using Bralaria.Express.Sf;
using Bralaria.Express.Sf.DbContexts.SfExpressDb;
using Bralaria.Express.Sf.OAuth2;
using Bralaria.Express.Sf.Utils.Config.ConfigModels;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping;
using Bralaria.Express.Sf.ExpressDeliveryAPI.RegistrationInquiry;
using Bralaria.Express.Sf.BasicGeneralAPI.Waybill;
using Bralaria.Express.Sf.Utils.Config;

//注入顺丰服务
public static class ServiceCollectionExtensions
{
    /// <summary>
    /// 注入顺丰快递服务
    /// </summary>
    /// <param name="services"></param>
    /// <param name="configuration"></param>
    /// <returns></returns>
    public static IServiceCollection AddSfExpressServiceCollection(this IServiceCollection services, IConfiguration configuration)
    {
        // The logger is loaded from the NLog settings in appsettings. The DbContext options lambda
        // below captures it and logs through it each time options are built.
        var  logger = LogManager.Setup().LoadConfigurationFromAppSettings().GetCurrentClassLogger();
        logger.Info("AddSfExpressService");
        // 加载配置文件信息
        services.Configure<SfExpressConfiguration>(configuration.GetSection("SfExpressConfig"));
        // 1、注册 令牌管理服务（必要服务）
        services.AddScoped<ISfTokenManagerService, SfTokenManagerService>();

        // 注册订单ID服务
        services.AddScoped<IOrderIdService, OrderIdService>();

        // 注册通用寄件API服务
        services.AddScoped<IGeneralShippingApi, GeneralShippingApi>();

        // 注册注册查询API服务
        services.AddScoped<IRegistrationInquiryApi, RegistrationInquiryApi>();

        // 注册运单API服务
        services.AddScoped<IWaybillApi, WaybillApi>();

        // 注册OSS服务
        services.AddExpressOssService(configuration);

        // 3、注册数据库服务
        services.AddDbContext<SfExpressDbContext>((serviceProvider, options) =>
        {
            // 获取 SfExpressConfiguration 配置对象
            DatabaseConfig databasecfg = serviceProvider.GetRequiredService<IOptions<SfExpressConfiguration>>().Value.DatabaseConfig;
            // 添加日志信息
            logger.Debug($"数据库名称:{databasecfg?.DatabaseName}.");
            // With options lifetime Scoped, this lambda runs once per scope, so the database name
            // is printed for every new context. When DatabaseConfig is null or its connection
            // string is empty, no provider is set on the options.
            Console.WriteLine($"数据库名称:{databasecfg?.DatabaseName}.");
            // 检查 DatabaseConfig 配置对象是否被正确加载
            if (databasecfg != null && !string.IsNullOrEmpty(databasecfg.ConnectionString))
            {
                // 配置数据库上下文 选项
                options.UseMySql(databasecfg.ConnectionString, ServerVersion.AutoDetect(databasecfg.ConnectionString));
            }
        }, ServiceLifetime.Scoped, ServiceLifetime.Scoped);

        // 迁移数据库
        using (var serviceProvider = services.BuildServiceProvider())
        using (var scope = serviceProvider.CreateScope())
        {
            // Resolving the context runs the options lambda. ServerVersion.AutoDetect therefore
            // contacts the database here, during registration. This temporary provider does not
            // contain services added after this point, such as AddTaldeMexDbService.
            var dbContext = scope.ServiceProvider.GetRequiredService<SfExpressDbContext>();
            // Migration happens at registration time, before the application's own provider
            // exists. The temporary provider and scope are disposed right after.
            dbContext.MigrateDatabase();
        }

        // 添加数据模型数据库服务
        services.AddTaldeMexDbService();

        // Returns the same collection so calls can be chained.
        return services;
    }
}
