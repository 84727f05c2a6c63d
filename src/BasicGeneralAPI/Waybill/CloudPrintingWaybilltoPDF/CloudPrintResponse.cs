using System.Text.Json.Serialization;

namespace Bralaria.Express.Sf.BasicGeneralAPI.Waybill.CloudPrintingWaybilltoPDF;

/// <summary>
/// Success carries the call result as a real bool. ErrorCode and ErrorMsg are the only detail given
/// on failure.
/// </summary>
public class CloudPrintResponse : SerializableBase
{
    /// <summary>
    /// 【接口调用结果标识】取值范围：true：成功 false：失败 长度限制：10
    /// </summary>
    [JsonPropertyName("success")]
    public bool Success { get; set; }
    /// <summary>
    /// 【返回的错误代码】
    /// </summary>
    [JsonPropertyName("errorCode")]
    public string ErrorCode { get; set; }
    /// <summary>
    /// 【错误提示文字说明】
    /// </summary>
    [JsonPropertyName("errorMessage")]
    public string ErrorMsg { get; set; }
    /// <summary>
    /// 【请求标识ID】
    /// </summary>
    [JsonPropertyName("requestId")]
    public string RequestId { get; set; }

}
