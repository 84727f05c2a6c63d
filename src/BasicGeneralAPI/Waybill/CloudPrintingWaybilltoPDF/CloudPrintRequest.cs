/*
 * Request body for the cloud-print call that renders waybills to PDF. CloudPrintToPdf places it as
 * MsgData inside an ApiRequest and posts it. The Required attributes mark TemplateCode, the
 * document list and FileType as mandatory.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Bralaria.Express.Sf.BasicGeneralAPI.Waybill.CloudPrintingWaybilltoPDF;

/// <summary>
/// The document list is serialized under "documents" even though the property is named
/// CloudPrintWayBills. ToJson, called on this object for the request log, comes from
/// SerializableBase.
/// </summary>
public class CloudPrintRequest : SerializableBase

{
    /// <summary>
    /// 【模板code】说明：S代表使用顺丰的模版编号，T代表自定义模版编码 长度限制：100
    /// </summary>
    [Required]
    [JsonPropertyName("templateCode")]
    public string TemplateCode { get; set; }
    /// <summary>
    /// 【文档列表】说明：同一批打印配置的相同参数，format&&version&&template&&...
    /// </summary>
    [Required]
    [JsonPropertyName("documents")]
    public List<CloudPrintWayBill> CloudPrintWayBills { get; set; }
    /// <summary>
    /// 【版本号】说明：当前是1.1
    /// </summary>
    [JsonPropertyName("version")]
    public string Version { get; set; }
    /// <summary>
    /// 【返回PDF文件类型】说明：支持单面单&&多联面单，且只支持产出格式是PDF的场景，不支持image
    /// </summary>
    [Required]
    [JsonPropertyName("fileType")]
    public string FileType { get; set; }
    /// <summary>
    /// 【是否同步】说明：0：异步（2.5秒内给返回）非0：同步（20秒内欧给返回）长度限制：3
    /// </summary>
    [JsonPropertyName("sync")]
    public string Sync { get; set; }
    /// <summary>
    /// 【自定义模版】长度限制：80
    /// </summary>
    [JsonPropertyName("customTemplateCode")]
    public string CustomTemplateCode { get; set; }
    /// <summary>
    /// 【扩展字段】说明：JSON格式，传递业务信息
    /// </summary>
    [JsonPropertyName("extJson")]
    public string ExtJson { get; set; }

}
