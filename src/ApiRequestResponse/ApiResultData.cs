using System.Text.Json.Serialization;


namespace Bralaria.Express.Sf;

/// <summary>
/// 特殊业务数据
/// </summary>
/// <typeparam name="T"></typeparam>
public class ApiResultData<T>: SerializableBase
{
    /// <summary>
    /// 服务代码
    /// </summary>
    [JsonPropertyName("success")]
    public bool Success { get; set; }

    /// <summary>
    /// 错误代码
    /// </summary>
    [JsonPropertyName("errorCode")]
    public string? ErrorCode { get; set; }

    /// <summary>
    /// 返回信息
    /// </summary>
    [JsonPropertyName("errorMsg")]
    public string? ErrorMsg { get; set; }

    /// <summary>
    /// 响应数据
    /// </summary>
    [JsonPropertyName("msgData")]
    public T? MsgData { get; set; }
}
