using System.ComponentModel.DataAnnotations;

namespace Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.RouteQuery;

/// <summary>
/// "路由查询响应"
/// </summary>
public class RouteQueryResponse
{
    /// <summary>
    /// "路由响应信息"
    /// </summary>
    [JsonPropertyName("routeResps")]
    [Required]
    public List<RouteResps> RouteResps { get; set; }
}
