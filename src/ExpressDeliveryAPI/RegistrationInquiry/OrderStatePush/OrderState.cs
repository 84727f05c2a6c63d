/*
 * Carries one order-status entry from a pushed order-state message. System.Text.Json maps each
 * property to the camelCase key named in its JsonPropertyName. The DataAnnotations attributes
 * declare required fields and maximum lengths, but they check nothing by themselves and apply only
 * when a DataAnnotations validator is run over the object.
 */
using System.Text.Json.Serialization;

namespace Bralaria.Express.Sf.ExpressDeliveryAPI.RegistrationInquiry.OrderStatePush
{
    /// <summary>
    /// Required is set only on OrderStateCode, OrderStateDesc and CarrierCode. OrderNo and
    /// WaybillNo have no Required, so the rule in their comments, where cash customers need the
    /// order number and monthly customers need the waybill number, is left to the caller. LastTime
    /// and BookTime are strings, so the timestamp text is kept as received and never converted.
    /// Unlike the shipping models, this class does not derive from SerializableBase.
    /// </summary>
    public class OrderState
    {
        /// <summary>
        /// 订单号
        /// 现结客户：必填 月结客户：非必填
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(64, ErrorMessage = "OrderNo can't be longer than 64 characters.")]
        [JsonPropertyName("orderNo")]
        public string OrderNo { get; set; }

        /// <summary>
        /// 运单号
        /// 现结客户：非必填 月结客户：必填
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(64, ErrorMessage = "WaybillNo can't be longer than 64 characters.")]
        [JsonPropertyName("waybillNo")]
        public string WaybillNo { get; set; }

        /// <summary>
        /// 订单状态
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(20, ErrorMessage = "OrderStateCode can't be longer than 20 characters.")]
        [JsonPropertyName("orderStateCode")]
        public string OrderStateCode { get; set; }

        /// <summary>
        /// 订单状态描述
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(200, ErrorMessage = "OrderStateDesc can't be longer than 200 characters.")]
        [JsonPropertyName("orderStateDesc")]
        public string OrderStateDesc { get; set; }

        /// <summary>
        /// 操作员
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(100, ErrorMessage = "EmpCode can't be longer than 100 characters.")]
        [JsonPropertyName("empCode")]
        public string EmpCode { get; set; }

        /// <summary>
        /// 操作员联系电话
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(100, ErrorMessage = "EmpPhone can't be longer than 100 characters.")]
        [JsonPropertyName("empPhone")]
        public string EmpPhone { get; set; }

        /// <summary>
        /// 网点代码
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(20, ErrorMessage = "NetCode can't be longer than 20 characters.")]
        [JsonPropertyName("netCode")]
        public string NetCode { get; set; }

        /// <summary>
        /// 最后操作时间
        /// 时间格式：UTC 时间戳
        /// </summary>
        [JsonPropertyName("lastTime")]
        public string LastTime { get; set; }

        /// <summary>
        /// 揽件时间
        /// 时间格式：UTC 时间戳
        /// </summary>
        [JsonPropertyName("bookTime")]
        public string BookTime { get; set; }

        /// <summary>
        /// 快递公司编码
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(10, ErrorMessage = "CarrierCode can't be longer than 10 characters.")]
        [JsonPropertyName("carrierCode")]
        public string CarrierCode { get; set; }
    }
}
