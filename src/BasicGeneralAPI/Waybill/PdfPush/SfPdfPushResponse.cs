/*
 * Reply body for the push; PdfPush fills Success from bool.ToString(), giving "True" or "False".
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Bralaria.Express.Sf.BasicGeneralAPI.Waybill.PdfPush;

public class SfPdfPushResponse
{
    /// <summary>
    /// 【标识数据处理结果】
    /// </summary>
    [Required]
    [JsonPropertyName("success")]
    public string Success { get; set; }
    /// <summary>
    /// 【成功处理的返回信息】
    /// </summary>
    [Required]
    [JsonPropertyName("msg")]
    public string ReturnMsg { get; set; }
}
