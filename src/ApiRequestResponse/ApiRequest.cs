using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Bralaria.Express.Sf
{
    /// <summary>
    /// 顺丰标准API请求
    /// </summary>
    /// <typeparam name="T"></typeparam>
        public class ApiRequest<T> : SerializableBase
        {
            /// <summary>
            /// 顾客编码
            /// </summary>
            [Required]
            [StringLength(64)]
            [JsonPropertyName("partnerID")]
            public string PartnerId { get; set; }

            /// <summary>
            /// 请求唯一号(一般为UUID)
            /// </summary>
            [Required]
            [StringLength(40)]
            [JsonPropertyName("requestID")]
            public string RequestId { get; set; }

            /// <summary>
            /// 接口服务代码
            /// </summary>
            [Required]
            [StringLength(50)]
            [JsonPropertyName("serviceCode")]
            public string ServiceCode { get; set; }

            /// <summary>
            /// 时间戳，10位（作用：客户端和服务器端数据时区同步）
            /// </summary>
            [Required]
            [JsonPropertyName("timestamp")]
            public long Timestamp => DateTimeOffset.UtcNow.ToUnixTimeSeconds();

            /// <summary>
            /// 报文摘要，128位（作用：客户端和服务器端数据对比校验）
            /// </summary>
            [StringLength(128)]
            [JsonPropertyName("msgDigest")]
            [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
            public string? MsgDigest { get { return null; } }

            /// <summary>
            /// 访问令牌
            /// </summary>
            [JsonPropertyName("accessToken")]
            [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
            public string? AccessToken { get; set; }

            /// <summary>
            /// 订单数据
            /// </summary>
            [Required]
            [JsonPropertyName("msgData")]
            public T MsgData { get; set; }
        }
}
