using System.ComponentModel.DataAnnotations;

namespace Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.RouteQuery;

/// <summary>
/// 路由响应明细
/// </summary>
public class RouteResps: SerializableBase
{
    /// <summary>
    /// 运单号
    /// </summary>
    [Required]
    [JsonPropertyName("mailNo")]
    public string MailNo { get; set; }

    /// <summary>
    /// 路由节点
    /// </summary>
    [Required]
    [JsonPropertyName("routes")]
    public List<Route> Routes { get; set; }
}
