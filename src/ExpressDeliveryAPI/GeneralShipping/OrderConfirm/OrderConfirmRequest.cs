using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderUpdate;

namespace Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderConfirm
{
    /// <summary>
    /// 订单确认请求
    /// </summary>
    public class OrderConfirmRequest : OrderUpdateRequest
    {

    }
}
