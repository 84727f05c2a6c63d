/*
 * Envelope of an order-state push: a request id, a numeric timestamp and the list of OrderState
 * entries.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Bralaria.Express.Sf.ExpressDeliveryAPI.RegistrationInquiry.OrderStatePush
{
    public class OrderStatePushRequest
    {
        /// <summary>
        /// 交互报文序列号
        /// </summary>
        [JsonPropertyName("requestId")]
        public string RequestId { get; set; }

        /// <summary>
        /// 时间戳（格式 yyyyMMddHHmmssSSSS）
        /// 事件发生的时间，数据变更发生的时间
        /// </summary>
        [JsonPropertyName("timestamp")]
        public long Timestamp { get; set; }

        /// <summary>
        /// The JSON key is the singular "orderState" even though it holds a list, and a payload
        /// without that key leaves the list null.
        /// </summary>
        [JsonPropertyName("orderState")]
        public List<OrderState> OrderStates { get; set; }

    }
}
