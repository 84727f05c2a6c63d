/*
 * Declares asynchronous methods for two pushes, logistics route and order state. Each takes a
 * typed request and returns a typed response directly, with no ApiResponse wrapper and no request
 * id.
 */
using System.Threading.Tasks;
using Bralaria.Express.Sf.ExpressDeliveryAPI.RegistrationInquiry.OrderStatePush;
using Bralaria.Express.Sf.ExpressDeliveryAPI.RegistrationInquiry.RoutePush;

namespace Bralaria.Express.Sf.ExpressDeliveryAPI.RegistrationInquiry;

public interface IRegistrationInquiryApi
{
    /// <summary>
    /// 物流轨迹推送
    /// </summary>
    Task<RoutePushResponse> RoutePushAsync(RoutePushRequest request);

    /// <summary>
    ///  订单状态推送 
    /// </summary>
    Task<OrderStatePushResponse> OrderStatePushAsync(OrderStatePushRequest request);
}
