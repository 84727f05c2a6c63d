/*
 * Carries the parameters of an order-result query: an order ID, an optional query type and a reply
 * language. The Required and StringLength attributes make the order ID non-empty and at most 64
 * characters. Each property goes to JSON under the camel-case name in its JsonPropertyName
 * attribute.
 */
using System.ComponentModel.DataAnnotations;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderCreate;

namespace Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderResultQuery;

/// <summary>
/// Language starts as OrderLanguages.ZhCN, so it has a value even when the caller never sets it.
/// SearchType takes the "1"/"2" codes that SearchTypes exposes.
/// </summary>
public class OrderResultQueryRequest : SerializableBase
{
    /// <summary>
    /// 顺丰订单号
    /// </summary>
    [JsonPropertyName("orderId")]
    [Required]
    [StringLength(64, ErrorMessage ="OrderId can't be longer than 64 characters.")]
    public string OrderId { get; set; }

    /// <summary>
    /// 查询类型（1 正向单，2 退货单）
    /// </summary>
    [JsonPropertyName("searchType")]
    [StringLength(64, ErrorMessage = "OrderId can't be longer than 64 characters.")]
    public string SearchType { get; set; }

    /// <summary>
    /// 接口返回语言类型
    /// <p>
    /// 1.zh-CN（中文（简体，中国）默认值）
    /// 2.en-US（英语（美国））
    /// 3.ko-KR（韩国语）
    /// </p>
    /// </summary>
    [JsonPropertyName("language")]
    [StringLength(64, ErrorMessage = "OrderId can't be longer than 64 characters.")]
    public string Language { get; set; } = OrderLanguages.ZhCN;
}
