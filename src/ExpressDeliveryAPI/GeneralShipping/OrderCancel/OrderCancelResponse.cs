using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderUpdate;
using System.Text.Json.Serialization;

namespace Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderCancel
{
    /// <summary>
    /// 订单取消响应
    /// </summary>
    public class OrderCancelResponse : OrderUpdateResponse
    {

    }
}
