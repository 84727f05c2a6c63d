using Bralaria.Express.Sf.BasicGeneralAPI.Waybill;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderCancel;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderConfirm;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderCreate;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderResultQuery;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderUpdate;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.RouteQuery;

namespace Bralaria.Express.Sf;

/// <summary>
///     ISfApi
/// </summary>
public interface ISfApi
{
    /// <summary>
    /// waybill service.
    /// </summary>
    public IWaybillApi Waybill { get; }
    /// <summary>
    ///     路由查询
    /// </summary>
    /// <param name="routeQueryRequest">路由查询请求参数</param>
    Task<RouteQueryResponse?> QueryRouteAsync(RouteQueryRequest routeQueryRequest);

    /// <summary>
    ///     下单
    /// </summary>
    /// <param name="orderRequest">下单请求参数</param>
    Task<OrderCreateResponse?> CreateOrderAsync(OrderCreateRequest orderRequest);

    /// <summary>
    ///     订单取消
    /// </summary>
    /// <param name="orderCancelRequest">订单取消请求参数</param>
    Task<OrderCancelResponse?> CancelOrderAsync(OrderCancelRequest orderCancelRequest);

    /// <summary>
    ///     订单更新
    /// </summary>
    /// <param name="orderUpdateRequest">订单更新请求参数</param>
    Task<OrderUpdateResponse?> UpdateOrderAsync(OrderUpdateRequest orderUpdateRequest);

    /// <summary>
    ///     订单查询
    /// </summary>
    /// <param name="orderQueryRequest">订单查询请求参数</param>
    Task<OrderResultQueryResponse?> QueryOrderAsync(OrderResultQueryRequest orderQueryRequest);

    /// <summary>
    ///    订单确认/发货
    /// </summary>
    /// <param name="orderConfirmRequest">订单确认/发货请求</param>
    Task<OrderConfirmResponse?> ConfirmOrderAsync(OrderConfirmRequest orderConfirmRequest);
}
