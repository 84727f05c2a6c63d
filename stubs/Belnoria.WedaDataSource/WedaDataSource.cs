// Stand-in for the package Belnoria.WedaDataSource, whose services mark a waybill signed in data models
// on WeDa, Tencent's low-code platform, which can't be had here. Each service here records, per waybill
// number, the signed time it is given, and logs it.
using System.Collections.Concurrent;
using Belnoria.WedaDataSource.Services;
using Belnoria.WedaDataSource.Services.Belnoria;
using Belnoria.WedaDataSource.Services.RankCert;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace Belnoria.WedaDataSource
{
    public static class WedaDataSourceServiceCollectionExtensions
    {
        public static IServiceCollection AddBelnoriaWedaDataSource(this IServiceCollection services, IConfiguration configuration)
        {
            services.AddSingleton<IRankCertWedaDbService, RankCertWedaDbService>();
            services.AddSingleton<IBelnoriaDbService, BelnoriaDbService>();
            return services;
        }
    }
}

namespace Belnoria.WedaDataSource.Services
{
    public abstract class WedaSignedStatusRecorder(ILogger logger)
    {
        /// <summary>Signed time per waybill number, as this data source was given it.</summary>
        public ConcurrentDictionary<string, string> SignedTimes { get; } = new();

        public Task UpdateExpressSignedStatusToWedaByWaybillNo(string waybillNo, string acceptTime)
        {
            SignedTimes[waybillNo] = acceptTime;
            logger.LogInformation("{DataSource}: waybill {WaybillNo} signed at {AcceptTime}", GetType().Name, waybillNo, acceptTime);
            return Task.CompletedTask;
        }
    }
}

namespace Belnoria.WedaDataSource.Services.RankCert
{
    public interface IRankCertWedaDbService
    {
        Task UpdateExpressSignedStatusToWedaByWaybillNo(string waybillNo, string acceptTime);
    }

    public class RankCertWedaDbService(ILogger<RankCertWedaDbService> logger) : WedaSignedStatusRecorder(logger), IRankCertWedaDbService;
}

namespace Belnoria.WedaDataSource.Services.Belnoria
{
    public interface IBelnoriaDbService
    {
        Task UpdateExpressSignedStatusToWedaByWaybillNo(string waybillNo, string acceptTime);
    }

    public class BelnoriaDbService(ILogger<BelnoriaDbService> logger) : WedaSignedStatusRecorder(logger), IBelnoriaDbService;
}
