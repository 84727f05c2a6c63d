using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderCreate
{
    /// <summary>
    /// 订单创建响应
    /// </summary>
    public class OrderCreateResponse : SerializableBase
    {
        /// <summary>
        /// 订单号
        /// </summary>
        [JsonPropertyName("orderId")]
        public string OrderId { get; set; }
        /// <summary>
        /// 原寄地区域代码
        /// </summary>
        [JsonPropertyName("originCode")]
        public string OriginCode { get; set; }
        /// <summary>
        /// 目的地区域代码
        /// </summary>
        [JsonPropertyName("destCode")]
        public string DestCode { get; set; }
        /// <summary>
        /// 筛单结果，1-人工确认，2-可收派，3-不可以收派
        /// </summary>
        [JsonPropertyName("filterResult")]
        public int? FilterResult { get; set; }
        /// <summary>
        /// 协商寄件费用，需要人工审核
        /// </summary>
        [JsonPropertyName("remark")]
        public string Remark { get; set; }
        /// <summary>
        /// 链接地址，需要跳转此地址人工确认
        /// </summary>
        [JsonPropertyName("url")]
        public string Url { get; set; }
        /// <summary>
        /// 当orderConfirmFlag=4时返回该值，用于查询支付状态。
        /// 字符串。链接有效期：1200秒。
        /// 注意：该链接通用，若需生成新的付款链接需要重新创建订单
        /// </summary>
        [JsonPropertyName("paymentLink")]
        public string PaymentLink { get; set; }
        /// <summary>
        /// 是否产生上楼费用标示，0 或 1  返回 0，标识运单不产生上楼费用，返回1 标识运单产生上楼费用
        /// </summary>
        [JsonPropertyName("isUpstairs")]
        public string IsUpstairs { get; set; }
        /// <summary>
        /// 是否产生外部仓服务标示，0 或 1  返回0，标识运单不产生外部仓服务，返回1 标识运单产生外部仓服务
        /// </summary>
        [JsonPropertyName("isSpecialWarehouseService")]
        public string IsSpecialWarehouseService { get; set; }
        /// <summary>
        /// Bound to the JSON key serviceList. When the response omits the key, the list stays null
        /// rather than empty, so it needs a null check before iterating.
        /// </summary>
        [JsonPropertyName("serviceList")]
        public List<Service> ServiceList { get; set; }
        /// <summary>
        /// Bound to returnExtraInfoList. This list also stays null when the key is absent. Like the
        /// other list properties here, each element is deserialized into the named type by matching
        /// its JSON property names.
        /// </summary>
        [JsonPropertyName("returnExtraInfoList")]
        public List<ExtraInfo> ReturnExtraInfoList { get; set; }
        /// <summary>
        /// 运单号集合，不是所有产品都有此参数
        /// </summary>
        [JsonPropertyName("waybillNoInfoList")]
        public List<WaybillNoInfo> WaybillNoInfoList { get; set; }
        /// <summary>
        /// 路由标签内容（推荐IsReturnRoutelabel传1 ）
        /// </summary>
        [JsonPropertyName("routeLabelInfo")]
        public List<RouteLabelInfo> RouteLabelInfo { get; set; }
    }
}
