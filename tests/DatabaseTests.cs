/*
 * Tests the back end against its database through an SfExpressTestHost made for each test. xUnit
 * creates a new DatabaseTests instance for every test and calls Dispose after it, and the
 * exact-count and single-row assertions rely on each test starting with no rows. Each test acts
 * through services resolved in a scope with InScope, then reads what was stored through the
 * context with InDb. The tests cover the migrated schema, order ids, route and order-state pushes,
 * time parsing under a non-Gregorian culture, and PDF pushes.
 */
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Text;
using System.Text.Json;
using Belnoria.WedaDataSource.Services.Belnoria;
using Belnoria.WedaDataSource.Services.RankCert;
using Bralaria.Express.Sf.BasicGeneralAPI.Waybill;
using Bralaria.Express.Sf.BasicGeneralAPI.Waybill.PdfPush;
using Bralaria.Express.Sf.ExpressDeliveryAPI.RegistrationInquiry;
using Bralaria.Express.Sf.ExpressDeliveryAPI.RegistrationInquiry.OrderStatePush;
using Bralaria.Express.Sf.ExpressDeliveryAPI.RegistrationInquiry.RoutePush;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

namespace Bralaria.Express.Sf.Tests;

public class DatabaseTests : IDisposable
{
    private readonly SfExpressTestHost _host = new();

    public void Dispose() => _host.Dispose();

    [Fact]
    public async Task Registration_MigratesTheDatabase()
    {
        // GetAppliedMigrations is synchronous, so its list is wrapped in a finished Task for InDb,
        // which takes a Task-returning function.
        var migrations = await _host.InDb(db => Task.FromResult(db.Database.GetAppliedMigrations().ToList()));
        Assert.Equal(new[] { "20240808130352_v1.0.0.31" }, migrations);

        // For a scalar result type, SqlQueryRaw needs the column to be named Value, hence the
        // alias. DATABASE() limits the list to the schema the host is connected to.
        var tables = await _host.InDb(db => db.Database
            .SqlQueryRaw<string>("SELECT TABLE_NAME AS Value FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE()")
            .ToListAsync());
        // The list is compared in ordinal order. Names that start with upper-case letters (0x41 to
        // 0x5A) come first, and __EFMigrationsHistory, where EF Core records applied migrations,
        // comes last because '_' is 0x5F.
        Assert.Equal(new[] { "ApiUserInfos", "BaseEntitys", "ExpressInfo", "ExpressPdfDownLoadUrls", "ExpressPdfInfos", "OrderStateInfos", "WaybillRouteInfos", "__EFMigrationsHistory" },
            tables.Order(StringComparer.Ordinal));
    }

    /// <summary>A logger provider of the back end's that counts its instances and how many of them were disposed.</summary>
    private sealed class CountingLoggerProvider : ILoggerProvider
    {
        /// <summary>
        /// These counters are static, so they add up over every instance in the test process. Only
        /// the one test below may register this provider, or its exact counts of 1 break.
        /// </summary>
        public static int Created, Disposed;
        private bool _disposed;
        public CountingLoggerProvider() => Interlocked.Increment(ref Created);
        public ILogger CreateLogger(string categoryName) => NullLogger.Instance;
        /// <summary>
        /// The flag keeps a second Dispose call on the same instance from counting again, so
        /// Disposed counts instances, not calls.
        /// </summary>
        public void Dispose() { if (!_disposed) Interlocked.Increment(ref Disposed); _disposed = true; }
    }

    [Fact]
    public void Registration_DisposesTheServicesItMigratesWith()
    {
        using var host = new SfExpressTestHost(addServices: services => services.AddSingleton<ILoggerProvider, CountingLoggerProvider>());

        // The counts are read while host is still alive. The single provider created, and the one
        // disposed, must therefore have come and gone while the host was being built.
        Assert.Equal(1, CountingLoggerProvider.Created);
        Assert.Equal(1, CountingLoggerProvider.Disposed);
    }

    [Fact]
    public async Task GetOrderIdAsync_GivesANewIdEachTimeAndKeepsIt()
    {
        var first = await _host.InScope(p => p.GetRequiredService<IOrderIdService>().GetOrderIdAsync());
        var second = await _host.InScope(p => p.GetRequiredService<IOrderIdService>().GetOrderIdAsync());

        // Each id comes from its own scope. The kept ids are sorted before comparing because the
        // query sets no order.
        Assert.NotEqual(first, second);
        var kept = await _host.InDb(db => db.ExpressInfos.Select(e => e.OrderId).ToListAsync());
        Assert.Equal(new[] { first, second }.Order(), kept.Order());
    }

    /// <summary>
    /// The route's Id is stored in the row's SfId column, as asserted below, not in the row's Guid
    /// Id.
    /// </summary>
    private static WaybillRoute Route(string opCode, string acceptTime) => new()
    {
        Mailno = "SF1000000001", OrderId = "ORDER-1", AcceptAddress = "深圳", AcceptTime = acceptTime,
        OpCode = opCode, Id = "route-" + opCode, Remark = "remark " + opCode
    };

    [Fact]
    public async Task RoutePushAsync_KeepsEachRouteAndMarksASignedWaybillInWeDa()
    {
        var request = new RoutePushRequest { Body = new Body { WaybillRoutes = [Route("50", "2024-08-08 09:00:00"), Route("80", "2024-08-09 15:30:00")] } };

        var response = await _host.InScope(p => p.GetRequiredService<IRegistrationInquiryApi>().RoutePushAsync(request));

        Assert.Equal("0000", response.ReturnCode);
        // Sorting by AcceptTime puts the earlier opcode 50 event first.
        var rows = await _host.InDb(db => db.WaybillRouteInfos.OrderBy(r => r.AcceptTime).ToListAsync());
        // The request sets neither Status nor OpDescription, so these texts come from the back end
        // according to the opcode.
        Assert.Collection(rows,
            r => Assert.Equal(("50", "已揽收", "顺丰已收件", "SF1000000001", "route-50", new DateTime(2024, 8, 8, 9, 0, 0)),
                (r.OpCode, r.Status, r.OpDescription, r.Mailno, r.SfId, r.AcceptTime.Value)),
            r => Assert.Equal(("80", "已派送成功", "已签收,感谢使用顺丰,期待再次为您服务"), (r.OpCode, r.Status, r.OpDescription)));
        // Only the opcode 80 event's time is expected, passed on as the original string and keyed
        // by Mailno. The casts hold because the stub registers these concrete types as singletons,
        // so the root provider returns the instances the scoped call used.
        Assert.Equal("2024-08-09 15:30:00", ((RankCertWedaDbService)_host.Services.GetRequiredService<IRankCertWedaDbService>()).SignedTimes["SF1000000001"]);
        Assert.Equal("2024-08-09 15:30:00", ((BelnoriaDbService)_host.Services.GetRequiredService<IBelnoriaDbService>()).SignedTimes["SF1000000001"]);
    }

    [Fact]
    public async Task RoutePushAsync_WithoutBody_Answers10000()
    {
        var response = await _host.InScope(p => p.GetRequiredService<IRegistrationInquiryApi>().RoutePushAsync(new RoutePushRequest()));

        Assert.Equal("10000", response.ReturnCode);
    }

    private static OrderState State() => new()
    {
        OrderNo = "ORDER-1", WaybillNo = "SF1000000001", OrderStateCode = "05-40003", OrderStateDesc = "已正常收件状态",
        EmpCode = "E1", EmpPhone = "13800000000", NetCode = "755", LastTime = "2024-08-08 10:00:00", BookTime = "2024-08-08 09:00:00", CarrierCode = "SF"
    };

    [Fact]
    public async Task OrderStatePushAsync_KeepsTheState()
    {
        var requestId = Guid.NewGuid();
        var monthly = State(); // a monthly-settlement customer's state comes with no order number
        monthly.OrderNo = null;
        monthly.WaybillNo = "SF1000000002";
        // Every annotated property is checked, not only required ones, so this shows that a state
        // with no OrderNo passes validation.
        Assert.True(Validator.TryValidateObject(monthly, new ValidationContext(monthly), null, validateAllProperties: true));
        var request = new OrderStatePushRequest { RequestId = requestId.ToString(), OrderStates = [State(), monthly] };

        var response = await _host.InScope(p => p.GetRequiredService<IRegistrationInquiryApi>().OrderStatePushAsync(request));

        Assert.Equal("0000", response.ReturnCode);
        var rows = await _host.InDb(db => db.OrderStateInfos.OrderBy(r => r.WaybillNo).ToListAsync());
        // Sorting by WaybillNo makes rows[0] the full state. Its TimeStamp comes from LastTime
        // (10:00), not BookTime (09:00), and the string RequestId returns as the same Guid.
        Assert.Equal((requestId, "05-40003", "SF1000000001", new DateTime(2024, 8, 8, 10, 0, 0)), (rows[0].RequestId, rows[0].OrderStateCode, rows[0].WaybillNo, rows[0].TimeStamp));
        Assert.Equal(("SF1000000002", null), (rows[1].WaybillNo, rows[1].OrderNo));
    }

    [Fact]
    public async Task OrderStatePushAsync_WithNoStateOrABadRequestId_Answers10000AndKeepsNothing()
    {
        var empty = new OrderStatePushRequest { RequestId = Guid.NewGuid().ToString(), OrderStates = [] };
        // A valid state does not save a request whose id is not a Guid; the count check below
        // shows that neither request stored anything.
        var badRequestId = new OrderStatePushRequest { RequestId = "not-a-guid", OrderStates = [State()] };

        foreach (var request in new[] { empty, badRequestId })
        {
            var response = await _host.InScope(p => p.GetRequiredService<IRegistrationInquiryApi>().OrderStatePushAsync(request));
            Assert.Equal("10000", response.ReturnCode);
        }
        Assert.Equal(0, await _host.InDb(db => db.OrderStateInfos.CountAsync()));
    }

    [Fact]
    public async Task Pushes_UnderACultureWithAnotherCalendar_KeepSfsTimes()
    {
        // The Thai culture uses the Buddhist calendar, which runs 543 years ahead. If the back end
        // parsed with this culture, 2024 would be read as a Buddhist year, Gregorian 1481. The
        // asserts therefore show the times are parsed independently of the current culture.
        CultureInfo.CurrentCulture = new CultureInfo("th-TH"); // flows into this test's awaited calls only
        var routes = new RoutePushRequest { Body = new Body { WaybillRoutes = [Route("50", "2024-08-08 09:00:00")] } };
        var states = new OrderStatePushRequest { RequestId = Guid.NewGuid().ToString(), OrderStates = [State()] };

        Assert.Equal("0000", (await _host.InScope(p => p.GetRequiredService<IRegistrationInquiryApi>().RoutePushAsync(routes))).ReturnCode);
        Assert.Equal("0000", (await _host.InScope(p => p.GetRequiredService<IRegistrationInquiryApi>().OrderStatePushAsync(states))).ReturnCode);
        Assert.Equal(new DateTime(2024, 8, 8, 9, 0, 0), (await _host.InDb(db => db.WaybillRouteInfos.SingleAsync())).AcceptTime);
        Assert.Equal(new DateTime(2024, 8, 8, 10, 0, 0), (await _host.InDb(db => db.OrderStateInfos.SingleAsync())).TimeStamp);
    }

    /// <summary>
    /// The values expected at 619 are all parts of this name; the template code part itself
    /// contains underscores.
    /// </summary>
    private const string PdfFileName = "CLI001_REQ1_SF1000000001_fm_150_standard_CLI001_DATA1_U1_P1.pdf";

    private static PdfPushRequest PdfPushRequest(byte[] pdf, string serviceCode = "COM_PUSH_CLOUD_PRINT_WAYBILLS") => new()
    {
        LogisticID = "SFEXPRESS", RequestID = "REQ1", ServiceCode = serviceCode, Timestamp = 1723100000000,
        MsgData = JsonSerializer.Serialize(new PdfPushMsgData
        {
            Content = Convert.ToBase64String(pdf), WaybillNo = "SF1000000001", FileName = PdfFileName, FileType = "pdf",
            SeqNo = "1", AreaNo = "1", PageNo = "1", TemplateCode = "fm_150_standard_CLI001"
        })
    };

    [Fact]
    public async Task PdfPush_StoresThePdfAndKeepsItsDownloadUrl()
    {
        // These bytes are not a full PDF, only a header and text; the check below expects them
        // stored byte for byte.
        var pdf = Encoding.ASCII.GetBytes("%PDF-1.4 waybill SF1000000001");

        var response = await _host.InScope(p => p.GetRequiredService<IWaybillApi>().PdfPush(PdfPushRequest(pdf)));

        Assert.True(response.Result);
        Assert.Equal(pdf, await File.ReadAllBytesAsync(Path.Combine(_host.OssFolder, "oss-cn-shanghai", "sf-express-push-pdf", PdfFileName)));
        var info = Assert.Single(await _host.InDb(db => db.ExpressPdfInfos.Include(i => i.ExpressPdfDownLoadUrl).ToListAsync()));
        Assert.Equal(("SF1000000001", "CLI001", "REQ1", "fm_150_standard_CLI001", "DATA1", "U1", "P1", "pdf"),
            (info.WaybillNo, info.ClientCode, info.RequestId, info.TemplateCode, info.SfDataId, info.PdfUnionId, info.PdfPageId, info.FileType));
        Assert.Equal(response.FileUrl, info.ExpressPdfDownLoadUrl.Url);
        // ExpireTime is compared with local time and must fall 55 to 60 minutes ahead; the
        // 5-minute margin allows for a slow run.
        Assert.Contains("Expires=", info.ExpressPdfDownLoadUrl.Url);
        Assert.InRange(info.ExpressPdfDownLoadUrl.ExpireTime, DateTime.Now.AddMinutes(55), DateTime.Now.AddMinutes(60));

        await Task.Delay(1100); // the next link expires a second later, so it differs
        var again = await _host.InScope(p => p.GetRequiredService<IWaybillApi>().PdfPush(PdfPushRequest(pdf)));

        Assert.True(again.Result);
        Assert.NotEqual(response.FileUrl, again.FileUrl);
        // There is still one row, so the second push updated the row and its link instead of
        // adding a row. This matches the migration's unique index on ExpressPdfInfos.WaybillNo.
        var updated = Assert.Single(await _host.InDb(db => db.ExpressPdfInfos.Include(i => i.ExpressPdfDownLoadUrl).ToListAsync()));
        Assert.Equal(again.FileUrl, updated.ExpressPdfDownLoadUrl.Url);
    }

    [Fact]
    public async Task PdfPush_WithAnotherServiceCode_Throws()
    {
        var request = PdfPushRequest(Encoding.ASCII.GetBytes("%PDF"), "COM_PUSH_SOMETHING_ELSE");

        // ThrowsAsync matches the exact type, so the push has to throw System.Exception itself and
        // not a subclass. The count shows that nothing was stored before the throw.
        await Assert.ThrowsAsync<Exception>(() => _host.InScope(p => p.GetRequiredService<IWaybillApi>().PdfPush(request)));
        Assert.Equal(0, await _host.InDb(db => db.ExpressPdfInfos.CountAsync()));
    }
}
