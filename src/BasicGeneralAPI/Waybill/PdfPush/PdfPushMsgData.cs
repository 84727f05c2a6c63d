using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Bralaria.Express.Sf.BasicGeneralAPI.Waybill.PdfPush;

/// <summary>
/// 顺丰推送的PDF数据
/// </summary>
public class PdfPushMsgData
{

    /// <summary>
    /// 【Pdf文件流】
    /// </summary>
    [JsonPropertyName("content")]
    [Required]
    public string Content { get; set; }
    /// <summary>
    /// 【运单号】
    /// </summary>
    [JsonPropertyName("waybillNo")]
    [Required]
    public string WaybillNo { get; set; }
    /// <summary>
    /// 【文件名】
    /// </summary>
    [JsonPropertyName("fileName")]
    [Required]
    public string FileName { get; set; }
    /// <summary>
    /// 【PDF的文件格式】说明：PDF、JPG、PNG
    /// </summary>
    [JsonPropertyName("fileType")]
    [Required]
    public string FileType { get; set; }
    /// <summary>
    /// 【页码】
    /// </summary>
    [JsonPropertyName("seqNo")]
    [Required]
    public string SeqNo { get; set; }
    /// <summary>
    /// 【面单页码的区域分区号】如A4只有一个，填1。Label面单有分区的，则需要对应标上具体分区号
    /// </summary>
    [JsonPropertyName("areaNo")]
    [Required]
    public string AreaNo { get; set; }
    /// <summary>
    /// 【面单页码】如是A4面单，页码从1开始；是Label面单,页码为0
    /// </summary>
    [JsonPropertyName("pageNo")]
    [Required]
    public string PageNo { get; set; }
    /// <summary>
    /// 【模板编码】
    /// </summary>
    [JsonPropertyName("templateCode")]
    [Required]
    public string TemplateCode { get; set; }
}
