using System.Text.Json.Serialization;

namespace Bralaria.Express.Sf.BasicGeneralAPI.Waybill.PdfPush.UserRequests;

    /// <summary>
    ///     PdfUrlResponse
    /// </summary>
    public class PdfUrlResponse
    {
        /// <summary>
        ///     PdfUrlResponse
        /// </summary>
        [JsonPropertyName("message")]
        public string Message { get; set; }

        /// <summary>
        ///     PdfUrlResponse
        /// </summary>
        [JsonPropertyName("expireTimeUtc")]
        public string ExpireTimeUtc { get; set; }

        /// <summary>
        ///     PdfUrlResponse
        /// </summary>
        [JsonPropertyName("expireTime")]
        public string ExpireTime { get; set; }

        /// <summary>
        ///     PdfUrlResponse
        /// </summary>
        [JsonPropertyName("success")]
        public bool Success { get; set; }
    }
