/*
 * Declares the asynchronous contract for shipping-order operations: creating, updating, confirming
 * and cancelling an order, plus querying an order's result and its route. Every call takes a
 * request id string alongside a typed request object.
 */
using System.Threading.Tasks;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderCancel;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderConfirm;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderCreate;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderResultQuery;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderUpdate;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.RouteQuery;

namespace Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping
{
    /// <summary>
    /// Each method returns its typed response nested in ApiResultData inside ApiResponse, so
    /// callers unwrap two layers to reach the payload.
    /// </summary>
    public interface IGeneralShippingApi
    {
        /// <summary>
        /// The requestId is passed separately from the request body, the same way on every method
        /// here.
        /// </summary>
        Task<ApiResponse<ApiResultData<OrderCreateResponse>>> CreateOrder(string requestId, OrderCreateRequest orderCreateRequest);
        Task<ApiResponse<ApiResultData<OrderUpdateResponse>>> UpdateOrder(string requestId, OrderUpdateRequest orderUpdateRequest);
        Task<ApiResponse<ApiResultData<OrderConfirmResponse>>> ConfirmOrder(string requestId, OrderConfirmRequest orderConfirmRequest);
        Task<ApiResponse<ApiResultData<OrderCancelResponse>>> CancelOrder(string requestId, OrderCancelRequest orderCancelRequest);
        Task<ApiResponse<ApiResultData<OrderResultQueryResponse>>> QueryOrderResult(string requestId, OrderResultQueryRequest orderResultQueryRequest);
        Task<ApiResponse<ApiResultData<RouteQueryResponse>>> QueryRoute(string requestId, RouteQueryRequest routeQueryRequest);
    }
}
