using System.Text.Json.Serialization;

namespace Bralaria.Express.Sf.BasicGeneralAPI.Waybill.PdfPush.UserRequests;

    /// <summary>
    ///     PdfUrlRequest - 物流订单号
    /// </summary>
    public class PdfUrlRequest
    {
        /// <summary>
        ///     物流订单号
        /// </summary>
        [JsonPropertyName("waybillNo")]
        public string WaybillNo { get; set; }
    }
