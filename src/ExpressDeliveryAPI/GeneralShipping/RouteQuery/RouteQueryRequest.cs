using System.ComponentModel.DataAnnotations;

namespace Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.RouteQuery;

/// <summary>
/// 路由查询
/// </summary>
public class RouteQueryRequest
{
    /// <summary>
    /// 国内或者国际标识
    /// </summary>
    [StringLength(10)]
    [JsonPropertyName("language")]
    [Required]
    public string Language { get; set; }
    /// <summary>
    /// 查询单号类型
    /// </summary>
    [Required]
    [Range(1, 2)]
    [JsonPropertyName("trackingType")]
    public int TrackingType { get; set; }

    /// <summary>
    /// 单号列表，单号之间用,分隔，501行运单支持3000，502行运单支持1000
    /// </summary>
    [Required]
    [JsonPropertyName("trackingNumber")]
    public List<string> TrackingNumber { get; set; }

    /// <summary>
    /// 查询类型：不传默认为下划线【扩展属性传下划线时返回包裹级路由】
    /// <p>1-标准路由查询（返回顺丰收寄件员揽件、派件、官方签收的时间及地点，以及运单在顺丰内部仓库流转的情况，不含官方签收的操作码）</p>
    /// 2-高级路由查询（返回派件完结、退件完结以及易碎件、生鲜件等特殊场景的运单运配路由操作记录，不含官方签收的操作码）
    /// </summary>
    [Range(1, 2)]
    [JsonPropertyName("methodType")]
    public int? MethodType { get; set; }

    /// <summary>
    /// 客户订单号，多个客户单号用英文半角逗号分隔
    /// </summary>
    [StringLength(4000)]
    [JsonPropertyName("referenceNumber")]
    public string ReferenceNumber { get; set; }

    /// <summary>
    /// 手机号或座机号末四位。
    /// 开启校验功能自动查询标准路由，当手机或座机号后4位错误时，返回查询未授权提示；
    /// 手机号或座机号证明用户身份。如果为寄件方，步骤结果中会返回收件方座机或手机中间四位；如果为收件方，步骤结果中会返回寄件方座机或手机中间四位。
    /// </summary>
    [StringLength(30)]
    [JsonPropertyName("checkPhoneNo")]
    public string CheckPhoneNo { get; set; }
}
