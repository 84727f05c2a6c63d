/*
 * Defines the fields that ApiResponse<T> and TokenResponse inherit from every gateway reply: a
 * per-response id, the result code, and an error message that is meaningful only when the code
 * signals failure.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Bralaria.Express.Sf;

/// <summary>
/// The Required and StringLength limits are data annotations. System.Text.Json does not check them
/// while deserializing.
/// </summary>
public class BaseResponse: SerializableBase
{
    /// <summary>
    /// 返回编码（每次响应，服务器产生的唯一标志）
    /// </summary>
    [Required]
    [StringLength(40, ErrorMessage = "ApiResponseId can't be longer than 40 characters.")]
    [JsonPropertyName("apiResponseID")]
    public string ApiResponseId { get; set; }

    /// <summary>
    /// 返回码（响应结果）
    /// </summary>
    [Required]
    [StringLength(10, ErrorMessage = "apiResultCode can't be longer than 10 characters.")]
    [JsonPropertyName("apiResultCode")]
    public string ApiResultCode { get; set; }

    /// <summary>
    /// 系统异常信息，前提需要知道ApiResultCode响应结果为失败(不成功)时，才解析该属性
    /// </summary>
    [StringLength(200, ErrorMessage = "apiErrorMsg can't be longer than 200 characters.")]
    [JsonPropertyName("apiErrorMsg")]
    public string? ApiErrorMsg { get; set; }
}
