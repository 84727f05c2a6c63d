// Stand-in for SF Express's open platform server: the orders it keeps, in memory, and the services that work on
// them. What it answers is what the library's classes read (their JSON as apiResultData), made from what was
// posted. The routes of an order are what happened to it here: opCode 50 created, 54 confirmed, 131 cancelled.
using System.Text.Json;
using Bralaria.Express.Sf;
using Bralaria.Express.Sf.BasicGeneralAPI.Waybill.CloudPrintingWaybilltoPDF;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderCreate;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderResultQuery;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderUpdate;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.RouteQuery;
using Route = Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.RouteQuery.Route;

namespace SfExpressServer;

public class SfOrderBook
{
    public const string CloudPrintServiceCode = "COM_RECE_CLOUD_PRINT_WAYBILLS";

    private class StoredOrder
    {
        public OrderCreateRequest Order { get; init; }
        public string WaybillNo { get; init; }
        public bool Cancelled { get; set; }
        public List<Route> Routes { get; } = new();

        public List<WaybillNoInfo> WaybillNoInfoList => [new WaybillNoInfo { WaybillType = 1, WaybillNo = WaybillNo }];
        public ContactInfo Contact(Enums.ContactType type) => Order.ContactInfoList?.FirstOrDefault(c => c.ContactType == type);

        public void AddRoute(string opCode, string remark)
        {
            var now = DateTime.Now;
            Routes.Add(new Route
            {
                AcceptTime = now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond)), OpCode = opCode, Remark = remark,
                AcceptAddress = Contact(Enums.ContactType.Sender)?.City
            });
        }
    }

    private readonly Dictionary<string, StoredOrder> _orders = new();
    private long _lastWaybillNo = 1000000000000;

    /// <summary>The apiResultData of the service, or null where this server has no such service.</summary>
    public object Handle(string serviceCode, string requestId, string msgData)
    {
        // No partner id, timestamp or msgDigest reaches this method, so nothing is authenticated
        // here, whereas SF's server rejects a request whose digest does not verify.
        lock (_orders)
        {
            return serviceCode switch
            {
                "EXP_RECE_CREATE_ORDER" => Create(Read<OrderCreateRequest>(msgData)),
                "EXP_RECE_UPDATE_ORDER" => Update(Read<OrderUpdateRequest>(msgData)),
                "EXP_RECE_SEARCH_ORDER_RESP" => Query(Read<OrderResultQueryRequest>(msgData)),
                "EXP_RECE_SEARCH_ROUTES" => QueryRoutes(Read<RouteQueryRequest>(msgData)),
                CloudPrintServiceCode => Print(requestId, Read<CloudPrintRequest>(msgData)),
                _ => null
            };
        }
    }

    private static T Read<T>(string msgData) => JsonSerializer.Deserialize<T>(msgData);

    private static ApiResultData<T> Success<T>(T msgData) => new() { Success = true, ErrorCode = "S0000", MsgData = msgData };

    private static ApiResultData<T> Failure<T>(string errorCode, string errorMsg) => new() { Success = false, ErrorCode = errorCode, ErrorMsg = errorMsg };

    private ApiResultData<OrderCreateResponse> Create(OrderCreateRequest order)
    {
        var stored = new StoredOrder { Order = order, WaybillNo = "SF" + (_lastWaybillNo + 1) };
        if (string.IsNullOrEmpty(stored.Contact(Enums.ContactType.Sender)?.Address))
            return Failure<OrderCreateResponse>("1010", "寄件地址不能为空");
        if (string.IsNullOrEmpty(stored.Contact(Enums.ContactType.Receiver)?.Address))
            return Failure<OrderCreateResponse>("1014", "到件地址不能为空");
        if (order.OrderId == null || _orders.ContainsKey(order.OrderId))
            return Failure<OrderCreateResponse>("8016", "重复下单");

        _lastWaybillNo++;
        _orders[order.OrderId] = stored;
        stored.AddRoute("50", "订单已创建");
        return Success(new OrderCreateResponse
        {
            OrderId = order.OrderId, FilterResult = 2, WaybillNoInfoList = stored.WaybillNoInfoList,
            OriginCode = stored.Contact(Enums.ContactType.Sender).City, DestCode = stored.Contact(Enums.ContactType.Receiver).City
        });
    }

    /// <summary>dealType 1 confirms, 2 cancels, none applies the fields sent.</summary>
    private ApiResultData<OrderUpdateResponse> Update(OrderUpdateRequest update)
    {
        if (update.OrderId == null || !_orders.TryGetValue(update.OrderId, out var stored))
            return Failure<OrderUpdateResponse>("8018", "未获取到订单信息");
        if (stored.Cancelled)
            return Failure<OrderUpdateResponse>("8037", "订单已取消");

        switch (update.DealType)
        {
            case 1:
                stored.AddRoute("54", "订单已确认");
                break;
            case 2:
                stored.Cancelled = true;
                stored.AddRoute("131", "订单已取消");
                break;
            default:
                Apply(stored.Order, update);
                break;
        }
        return Success(new OrderUpdateResponse { OrderId = update.OrderId, WaybillNoInfoList = stored.WaybillNoInfoList, ResStatus = stored.Cancelled ? 2 : 1 });
    }

    private static void Apply(OrderCreateRequest order, OrderUpdateRequest update)
    {
        if (update.DestContactInfo != null)
        {
            order.ContactInfoList.RemoveAll(c => c.ContactType == Enums.ContactType.Receiver);
            order.ContactInfoList.Add(update.DestContactInfo);
        }
        if (update.TotalWeight != null) order.TotalWeight = (decimal)update.TotalWeight;
        if (update.TotalVolume != null) order.TotalVolume = (decimal)update.TotalVolume;
        if (update.ExpressTypeId != null) order.ExpressTypeId = update.ExpressTypeId.Value;
    }

    private ApiResultData<OrderResultQueryResponse> Query(OrderResultQueryRequest query)
    {
        if (query.OrderId == null || !_orders.TryGetValue(query.OrderId, out var stored))
            return Failure<OrderResultQueryResponse>("8018", "未获取到订单信息");
        return Success(new OrderResultQueryResponse
        {
            OrderId = query.OrderId, FilterResult = "2", WaybillNoInfoList = stored.WaybillNoInfoList,
            OriginCode = stored.Contact(Enums.ContactType.Sender)?.City, DestCode = stored.Contact(Enums.ContactType.Receiver)?.City
        });
    }

    /// <summary>trackingType 1: waybill numbers, 2: order ids; one routeResps entry per known number.</summary>
    private ApiResultData<RouteQueryResponse> QueryRoutes(RouteQueryRequest query)
    {
        var numbers = query.TrackingNumber ?? new List<string>();
        var found = _orders.Values.Where(o => numbers.Contains(query.TrackingType == 2 ? o.Order.OrderId : o.WaybillNo));
        return Success(new RouteQueryResponse
        {
            RouteResps = found.Select(o => new RouteResps { MailNo = o.WaybillNo, Routes = o.Routes.ToList() }).ToList()
        });
    }

    private CloudPrintResponse Print(string requestId, CloudPrintRequest print)
    {
        var waybillNos = print.CloudPrintWayBills?.Select(d => d.MasterWaybillNo).ToList() ?? new List<string>();
        var unknown = waybillNos.Where(no => !_orders.Values.Any(o => o.WaybillNo == no)).ToList();
        if (waybillNos.Count == 0 || unknown.Count > 0)
            return new CloudPrintResponse { Success = false, ErrorCode = "8247", ErrorMsg = "运单号不合法: " + string.Join(",", unknown), RequestId = requestId };
        // Success here carries no printed document; SF's cloud print service returns the generated
        // waybill files, not only the request id.
        return new CloudPrintResponse { Success = true, RequestId = requestId };
    }
}
