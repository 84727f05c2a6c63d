/*
 * Wraps a reply whose apiResultData arrives as a JSON string. ApiResultDataJson holds the raw
 * text, and ApiResultData parses it into T on first read and then caches it.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Bralaria.Express.Sf;

/// <summary>
/// 顺丰标准API返回
/// </summary>
/// <typeparam name="T"></typeparam>
public class ApiResponse<T> : BaseResponse
{

    private T? _apiResultData;
    /// <summary>
    /// 特殊业务数据json格式
    /// </summary>
    [JsonPropertyName("apiResultData")]
    public string? ApiResultDataJson { get; set; }

    /// <summary>
    /// 特殊业务数据 需要反序列化
    /// </summary>
    [JsonIgnore]
    public T? ApiResultData
    {
        get
        {
            // A null parse result is not cached, so the next read parses again. A value assigned
            // through the setter wins over the JSON.
            if (_apiResultData == null && ApiResultDataJson != null)
            {
                _apiResultData = JsonSerializer.Deserialize<T>(ApiResultDataJson);
            }

            return _apiResultData;
        }

        set
        {
            _apiResultData = value;
        }

    }
}
