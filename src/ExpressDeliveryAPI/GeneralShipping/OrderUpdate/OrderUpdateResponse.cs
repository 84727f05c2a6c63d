using System.ComponentModel.DataAnnotations;

namespace Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderUpdate;

/// <summary>
/// 订单修改响应报文
/// </summary>
public class OrderUpdateResponse : SerializableBase
{
    /// <summary>
    /// 顺丰订单号
    /// </summary>
    [Required]
    [StringLength(64)]
    [JsonPropertyName("orderId")]
    public string OrderId { get; set; }

    /// <summary>
    /// 原单打印返回运单号信息，若包含子单的情况，请告知开发者按序号顺序分配包裹。电子运单打印不再返回子件运单号
    /// </summary>
    [JsonPropertyName("waybillNoInfoList")]
    public List<WaybillNoInfo> WaybillNoInfoList { get; set; }

    /// <summary>
    /// 下单结果状态(1：表示订单受理成功，2：表示订单已取消或者异常)
    /// </summary>
    [Required]
    [Range(1, 2)]
    [JsonPropertyName("resStatus")]
    public int ResStatus { get; set; }

    /// <summary>
    /// 其他扩展响应字段
    /// </summary>
    [JsonPropertyName("extraInfoList")]
    public List<ExtraInfo> ExtraInfoList { get; set; }
}
