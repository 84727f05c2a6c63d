/*
 * Envelope of the push that delivers a rendered waybill PDF. Routing and signing fields sit beside
 * MsgData, a JSON string that ParsePdfPushRequest deserializes into PdfPushMsgData.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Bralaria.Express.Sf.BasicGeneralAPI.Waybill.PdfPush;

/// <summary>
/// Of these fields, the shown handler reads only ServiceCode and MsgData. The validation attributes
/// take effect only where the model is validated. Timestamp is nullable so that Required can tell a
/// missing value from zero.
/// </summary>
public class PdfPushRequest
{
    /// <summary>
    /// 【物流服务体系ID】说明：1. matching参考如下map：SFEXPRESS-对应顺丰自有快递品牌“顺丰速运”的logisticID； SFCFW-对应顺丰自有快递品牌“丰网速运”的logisticID。 2. isMatching为true时，顾客通过接入网关传入的logisticID值会与消息路由绑定的logisticID库值做匹配判断，顾客传入的值不等于库值时，接入网关会报错。 3. isMatching为true时，如果不传logisticID，接入网关自动将消息路由绑定的logisticID值传入后端顾客服务 长度限制：20
    /// </summary>
    [JsonPropertyName("logisticID")]
    [Required]
    [StringLength(20)]
    public string LogisticID { get; set; }
    /// <summary>
    /// 【自定义请求ID】说明:需唯一 长度限制：40
    /// </summary>
    [JsonPropertyName("requestID")]
    [Required]
    [StringLength(40)]
    public string RequestID { get; set; }
    /// <summary>
    /// 【接口服务代码】长度限制：50
    /// </summary>
    [JsonPropertyName("serviceCode")]
    [Required]
    [StringLength(50)]
    public string ServiceCode { get; set; }
    /// <summary>
    /// 【时间戳】说明：客户触发消息的请求时间，要求用系统的当前时间毫秒数；且与顺丰的服务器时间误差在20分钟内
    /// </summary>
    [JsonPropertyName("timestamp")]
    [Required]
    public long? Timestamp { get; set; }
    /// <summary>
    /// 【消息摘要】说明：以业务接口为单位进行数字签名：BASE64编码（MD5（UTF-8编码（报文mgs_data字段的字符值+时间戳+校验码）） 长度限制：128
    /// </summary>
    [JsonPropertyName("msgDigest")]
    [Required]
    [StringLength(128)]
    public string MsgDigest { get; set; }
    /// <summary>
    /// 【请求报文内容】
    /// </summary>
    [JsonPropertyName("msgData")]
    [Required]
    public string MsgData { get; set; }
    /// <summary>
    /// 【随机串】说明：传入随机串，用于防止重放攻击：传入32位随机数（字母小写和数字组合）
    /// </summary>
    [JsonPropertyName("nonce")]
    public string Nonce { get; set; }
}
