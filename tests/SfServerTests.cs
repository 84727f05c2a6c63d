/*
 * Runs the library against the replacement server, which is started in-process. The class fixture
 * starts the server on a free loopback port and then builds one SfExpressTestHost pointed at its
 * URL, and xUnit shares that fixture across every test in SfServerTests. Each test resolves
 * library services inside a fresh DI scope, as one back-end request would. The tests cover token
 * issue and caching, concurrent token requests, a wrong secret, an order's whole life, calls the
 * server refuses, and cloud printing to PDF. Most order ids are new GUIDs, so tests sharing the
 * server and database don't collide.
 */
using System.Text.Json;
using Bralaria.Express.Sf.BasicGeneralAPI.Waybill;
using Bralaria.Express.Sf.BasicGeneralAPI.Waybill.CloudPrintingWaybilltoPDF;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderCancel;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderConfirm;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderCreate;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderResultQuery;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderUpdate;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.RouteQuery;
using Bralaria.Express.Sf.OAuth2;
using Bralaria.Express.Sf.Utils.Exceptions;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using SfExpressServer;

namespace Bralaria.Express.Sf.Tests;

/// <summary>The SF Express server replacement on a free loopback port, and the library registered against it.</summary>
public sealed class SfServerFixture : IAsyncLifetime
{
    /// <summary>
    /// Port 0 lets the OS pick a free port. The partner id and secret are passed as command-line
    /// configuration and match the host's defaults, so the tokens the server issues validate.
    /// </summary>
    public WebApplication Server { get; } = SfExpressServerApp.Create(["--urls", "http://127.0.0.1:0",
        $"--SfExpressServer:PartnerId={SfExpressTestHost.PartnerId}", $"--SfExpressServer:Secret={SfExpressTestHost.Secret}"]);
    /// <summary>
    /// This is the one bound address. It holds the real port only after StartAsync, which is why
    /// the host is built after the server starts.
    /// </summary>
    public string Url => Server.Urls.Single();
    public SfExpressTestHost Host { get; private set; }

    public async Task InitializeAsync()
    {
        await Server.StartAsync();
        // The host needs Url, so this must follow StartAsync.
        Host = new SfExpressTestHost(Url);
    }

    public async Task DisposeAsync()
    {
        // The null check covers an InitializeAsync that failed before Host was set. The host goes
        // first so its test database is dropped while the server is still up.
        Host?.Dispose();
        await Server.DisposeAsync();
    }
}

public class SfServerTests(SfServerFixture fixture) : IClassFixture<SfServerFixture>
{
    private Task<T> InScope<T>(Func<IServiceProvider, Task<T>> action) => fixture.Host.InScope(action);

    /// <summary>
    /// Builds a minimal create request with one sender and one receiver. The receiver's city is
    /// what the result query later reports as DestCode.
    /// </summary>
    private static OrderCreateRequest NewOrder(string orderId) => new()
    {
        OrderId = orderId, ExpressTypeId = 1, MonthlyCard = "7551234567", IsReturnRoutelabel = 1,
        CargoDetails = [new CargoDetail { Name = "文件", Count = 1 }],
        ContactInfoList =
        [
            new ContactInfo { ContactType = Enums.ContactType.Sender, Contact = "张三", Mobile = "13800000000", Country = "CN", City = "深圳市", Address = "南山区科技园" },
            new ContactInfo { ContactType = Enums.ContactType.Receiver, Contact = "李四", Mobile = "13900000000", Country = "CN", City = "上海市", Address = "浦东新区世纪大道" }
        ]
    };

    /// <summary>
    /// A new request id for every call, so no two calls share one.
    /// </summary>
    private static string RequestId() => Guid.NewGuid().ToString();

    [Fact]
    public async Task GetTokenAsync_GivesTheTokenAndKeepsItForItsLifetime()
    {
        // Resolved from the server's own container, not the library's, so the test can count the
        // tokens actually issued.
        var issuer = fixture.Server.Services.GetRequiredService<SfTokenIssuer>();
        // A baseline is needed because other tests in this class share the issuer. Under xUnit's
        // default, tests in one class run one at a time, so only this test changes the count in
        // between.
        var before = issuer.IssuedCount;

        // Both calls run in the same scope. The second must come from the kept token, which the
        // count of exactly one new issue confirms.
        var (first, second) = await InScope(async p =>
        {
            var tokens = p.GetRequiredService<ISfTokenManagerService>();
            return (await tokens.GetTokenAsync(), await tokens.GetTokenAsync());
        });

        Assert.True(issuer.IsValid(first, SfExpressTestHost.PartnerId));
        Assert.Equal(first, second);
        Assert.Equal(before + 1, issuer.IssuedCount);
    }

    [Fact]
    public async Task GetTokenAsync_FromManyScopesAtOnce_EachGetsAToken()
    {
        // Twenty rounds of 300 Task.Run calls make 6000 token requests with overlapping scopes.
        // The test passes if none of them throws.
        for (var round = 0; round < 20; round++)
            await Task.WhenAll(Enumerable.Range(0, 300).Select(_ => Task.Run(() => InScope(p => p.GetRequiredService<ISfTokenManagerService>().GetTokenAsync()))));
    }

    [Fact]
    public async Task GetTokenAsync_WithAWrongSecret_Throws()
    {
        // A host of its own, with its own database, using a secret the server rejects. Disposing
        // it drops that database.
        using var host = new SfExpressTestHost(fixture.Url, secret: "wrong-secret");

        await Assert.ThrowsAsync<GetTokenException>(() => host.InScope(p => p.GetRequiredService<ISfTokenManagerService>().GetTokenAsync()));
    }

    [Fact]
    public async Task AnOrdersLife_CreateConfirmQueryRouteUpdateCancel()
    {
        // InScope needs a Task<T>, so the lambda returns null as object.
        await InScope<object>(async p =>
        {
            var api = p.GetRequiredService<IGeneralShippingApi>();
            // The order id comes from the library's id service, unlike the GUIDs used elsewhere.
            var orderId = (await p.GetRequiredService<IOrderIdService>().GetOrderIdAsync()).ToString();

            var order = NewOrder(orderId);
            order.IsReturnSignBackRouteLabel = 1;
            // Checks the property name casing exactly as it appears in the posted msgData.
            Assert.Contains("\"isReturnSignBackRouteLabel\":1", JsonSerializer.Serialize(order)); // msgData as it is posted
            var created = await api.CreateOrder(RequestId(), order);
            Assert.Equal("A1000", created.ApiResultCode);
            var waybillNo = Assert.Single(created.ApiResultData.MsgData.WaybillNoInfoList).WaybillNo;
            Assert.StartsWith("SF", waybillNo);
            // The trailing newline in the match keeps a longer API name that starts with
            // CreateOrder from satisfying the check.
            Assert.Contains(p.GetFakeLogCollector().GetSnapshot(), log => log.Message.Contains("ApiName:CreateOrder\n")); // the API's name, as logged

            // DealType 1 confirms the order and is answered with ResStatus 1.
            var confirmed = await api.ConfirmOrder(RequestId(), new OrderConfirmRequest { OrderId = orderId, DealType = 1 });
            Assert.Equal(1, confirmed.ApiResultData.MsgData.ResStatus);

            var result = await api.QueryOrderResult(RequestId(), new OrderResultQueryRequest { OrderId = orderId });
            Assert.Equal(waybillNo, Assert.Single(result.ApiResultData.MsgData.WaybillNoInfoList).WaybillNo);
            // DestCode matches the receiver city given in NewOrder.
            Assert.Equal("上海市", result.ApiResultData.MsgData.DestCode);

            var routes = await api.QueryRoute(RequestId(), new RouteQueryRequest { Language = "zh-CN", TrackingType = 1, TrackingNumber = [waybillNo] });
            var routeResp = Assert.Single(routes.ApiResultData.MsgData.RouteResps);
            Assert.Equal(waybillNo, routeResp.MailNo);
            // Exactly two routes, in this order.
            Assert.Equal(new[] { "50", "54" }, routeResp.Routes.Select(r => r.OpCode));

            var destination = new ContactInfo { ContactType = Enums.ContactType.Receiver, Contact = "王五", Mobile = "13700000000", Country = "CN", City = "杭州市", Address = "西湖区" };
            // Replaces the receiver. The query that follows must report the new city as DestCode.
            var updated = await api.UpdateOrder(RequestId(), new OrderUpdateRequest { OrderId = orderId, DestContactInfo = destination });
            Assert.Equal(1, updated.ApiResultData.MsgData.ResStatus);
            Assert.Equal("杭州市", (await api.QueryOrderResult(RequestId(), new OrderResultQueryRequest { OrderId = orderId })).ApiResultData.MsgData.DestCode);

            // DealType 2 cancels the order and is answered with ResStatus 2.
            var cancelled = await api.CancelOrder(RequestId(), new OrderCancelRequest { OrderId = orderId, DealType = 2 });
            Assert.Equal(2, cancelled.ApiResultData.MsgData.ResStatus);
            return null;
        });
    }

    [Fact]
    public async Task OrderCalls_TheServerRefuses_Throw()
    {
        await InScope<object>(async p =>
        {
            var api = p.GetRequiredService<IGeneralShippingApi>();
            var orderId = Guid.NewGuid().ToString();

            // The order was never created, so the cancel is refused, and the refusal surfaces as
            // SfApiResponseException.
            await Assert.ThrowsAsync<SfApiResponseException>(() => api.CancelOrder(RequestId(), new OrderCancelRequest { OrderId = orderId, DealType = 2 }));

            await api.CreateOrder(RequestId(), NewOrder(orderId));
            // A second create with the same order id is refused.
            await Assert.ThrowsAsync<SfApiResponseException>(() => api.CreateOrder(RequestId(), NewOrder(orderId)));
            return null;
        });
    }

    [Fact]
    public async Task CloudPrintToPdf_PrintsOnlyWaybillsTheServerGave()
    {
        await InScope<object>(async p =>
        {
            var created = await p.GetRequiredService<IGeneralShippingApi>().CreateOrder(RequestId(), NewOrder(Guid.NewGuid().ToString()));
            var waybillNo = created.ApiResultData.MsgData.WaybillNoInfoList[0].WaybillNo;
            var waybills = p.GetRequiredService<IWaybillApi>();
            // Builds a print request for a single master waybill. Sync is sent as the string
            // "false".
            CloudPrintRequest Print(string no) => new() { TemplateCode = "fm_150_standard_CLI001", FileType = "pdf", Sync = "false", CloudPrintWayBills = [new CloudPrintWayBill { MasterWaybillNo = no }] };

            var requestId = RequestId();
            var printed = await waybills.CloudPrintToPdf(requestId, Print(waybillNo));
            Assert.True(printed.ApiResultData.Success);
            // The response carries back the request id that was sent.
            Assert.Equal(requestId, printed.ApiResultData.RequestId);

            // A waybill number the server never issued is refused.
            await Assert.ThrowsAsync<SfApiResponseException>(() => waybills.CloudPrintToPdf(RequestId(), Print("SF9999999999999")));
            return null;
        });
    }
}
