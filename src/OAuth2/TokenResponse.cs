using System.Text.Json.Serialization;

namespace Bralaria.Express.Sf.OAuth2
{
    /// <summary>
    /// Token响应类.
    /// </summary>
    public class TokenResponse : BaseResponse
    {
        /// <summary>
        /// 获取或设置到期时间.
        /// </summary>
        [JsonPropertyName("expiresIn")]
        public int ExpiresIn { get; set; }

        /// <summary>
        /// 获取或设置访问令牌.
        /// </summary>
        [JsonPropertyName("accessToken")]
        public string AccessToken { get; set; } = string.Empty;
    }
}
