using System.ComponentModel.DataAnnotations;

namespace Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderResultQuery;

/// <summary>
/// FilterResult is a string, so compare it with "1", "3" or "4", not with ints. The three lists
/// have no initializer and stay null when the reply leaves them out. RouteLabelInfo holds a list
/// despite its singular name. On the wire, origincode and destcode are all lowercase, unlike the
/// camelCase names of the other fields.
/// </summary>
public class OrderResultQueryResponse : SerializableBase
{
    /// <summary>
    /// 顺丰订单号
    /// </summary>
    [Required]
    [StringLength(64)]
    [JsonPropertyName("orderId")]
    public string OrderId { get; set; }

    /// <summary>
    /// 原寄地代码
    /// </summary>
    [JsonPropertyName("origincode")]
    [StringLength(30)]
    public string OriginCode { get; set; }

    /// <summary>
    /// 目的地代码
    /// </summary>
    [StringLength(30)]
    [JsonPropertyName("destcode")]
    public string DestCode { get; set; }

    /// <summary>
    /// 筛单结果（1-人工确认，3-可收派，4-不可以收派）
    /// </summary>
    [JsonPropertyName("filterResult")]
    [StringLength(30)]
    public string FilterResult { get; set; }

    /// <summary>
    /// 返回扩展信息
    /// </summary>
    [JsonPropertyName("returnExtraInfoList")]
    public List<ExtraInfo> ReturnExtraInfoList { get; set; }

    /// <summary>
    /// 运单号信息，若包含子件号，请传为逗号(，)分割。例如 SF123456789; SF123456789-1 (最多携带9个子件号) <p>
    /// 注意：1.订单为普通订单，则运单为wayBillType=1；若订单为使用COD增值服务的订单，则运单为一体化运单，即wayBillType=1；
    /// 若订单为不使用COD增值服务订单，则运单为EA运单，即wayBillType=2
    /// </p>
    /// <p>
    /// 2.散件寄件下单并确认的情况下会自动生成播种件子单号；
    /// 整包寄件渠道模式下散件寄件，需要寄方录入播种加件子单号；
    /// </p>
    /// <p>
    /// 3.整包仅支持下散件子单号，不支持包裹级建子单，母件要求传1个明细父运单
    /// </p>
    /// </summary>
    [JsonPropertyName("waybillNoInfoList")]
    public List<WaybillNoInfo> WaybillNoInfoList { get; set; }

    /// <summary>
    /// 路由标签信息
    /// </summary>
    [JsonPropertyName("routeLabelInfo")]
    public List<RouteLabelInfo> RouteLabelInfo { get; set; }
}
