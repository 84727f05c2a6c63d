using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderUpdate;
using System.Text.Json.Serialization;

namespace Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderConfirm
{
    /// <summary>
    /// 订单确认响应
    /// </summary>
    public class OrderConfirmResponse : OrderUpdateResponse
    {

    }
}
