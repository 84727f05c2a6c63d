namespace Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping;

/// <summary>
/// 路由信息
/// </summary>
public class RouteLabelInfo: SerializableBase
{
    /// <summary>
    /// 路由序号:001-筛选成功
    /// 219-筛选快件数量上限校验失败
    /// 9999-表示筛选失败
    /// </summary>
    [JsonPropertyName("code")]
    public string Code { get; set; }

    /// <summary>
    /// 路由标签数据
    /// </summary>
    [JsonPropertyName("routeLabelData")]
    public RouteLabelData RouteLabelData { get; set; }

    /// <summary>
    /// 错误提示信息
    /// </summary>
    [JsonPropertyName("message")]
    public string Message { get; set; }
}
