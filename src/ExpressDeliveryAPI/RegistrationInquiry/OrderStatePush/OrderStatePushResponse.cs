/*
 * Reply model for an order-state push; with no JsonPropertyName attributes, its properties
 * serialize under their C# names unless the serializer options set a naming policy.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using Bralaria.Express.Sf.ExpressDeliveryAPI;
using NLog;

namespace Bralaria.Express.Sf.ExpressDeliveryAPI.RegistrationInquiry.OrderStatePush
{
    public class OrderStatePushResponse
    {
        /// <summary>
        /// 返回码
        /// 1：成功  2：失败  3：其他异常
        /// </summary>
        public string ReturnCode { get; set; }

        /// <summary>
        /// 返回描述
        /// </summary>
        public string ReturnMsg { get; set; }

    }
}
