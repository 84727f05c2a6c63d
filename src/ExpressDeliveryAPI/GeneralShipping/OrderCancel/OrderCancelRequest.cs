using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderUpdate;

namespace Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderCancel
{
    /// <summary>
    /// 订单取消请求
    /// </summary>
    public class OrderCancelRequest : OrderUpdateRequest
    {

    }
}
