using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Bralaria.Express.Sf.BasicGeneralAPI.Waybill.CloudPrintingWaybilltoPDF;
/// <summary>
/// One waybill entry in the print request; MasterWaybillNo is its only required field.
/// </summary>
public class CloudPrintWayBill : SerializableBase
{
    /// <summary>
    /// 【面单编码（母）】长度限制：100
    /// </summary>
    [Required]
    [JsonPropertyName("masterWaybillNo")]
    public string MasterWaybillNo { get; set; }
    /// <summary>
    /// 【面单编码（子）】说明：部分场景需要传（比如在类型为"大票直发业务"的下单场景）长度限制：100
    /// </summary>
    [JsonPropertyName("branchWaybillNo")]
    public string BranchWaybillNo { get; set; }
    /// <summary>
    /// 【面单编码（返）】返单编码 长度限制：100
    /// </summary>
    [JsonPropertyName("backWaybillNo")]
    public string BackWaybillNo { get; set; }
    /// <summary>
    /// 【第几联】说明：传入数字类型字符串长度限制：5
    /// </summary>
    [JsonPropertyName("seq")]
    public string Seq { get; set; }
    /// <summary>
    /// 【共几联】说明：承载面单的联数，如果不传入，默认是1
    /// </summary>
    [JsonPropertyName("sum")]
    public string Sum { get; set; }
    /// <summary>
    /// 【是否打印logo】说明：false：不打印、true：打印，不传默认打印长度限制：5
    /// </summary>
    [JsonPropertyName("isPrintLogo")]
    public string IsPrintLogo { get; set; }
    /// <summary>
    /// 【备注】
    /// </summary>
    [JsonPropertyName("remark")]
    public string Remark { get; set; }
    /// <summary>
    /// 【展示面单号类型】说明：可选值 "后9码" => "BACK_NINE_CODE",后4码=> "BACK_FOUR_CODE",后10码=>"BACK_TEN_CODE"长度限制：128
    /// </summary>
    [JsonPropertyName("waybillNoCheckType")]
    public string WaybillNoCheckType { get; set; }
    /// <summary>
    /// 【面单号缩略值】长度限制：128
    /// </summary>
    [JsonPropertyName("waybillNoCheckValue")]
    public string WaybillNoCheckValue { get; set; }
    /// <summary>
    /// 【客户自定义】JSON 格式，无业务请勿传内容
    /// </summary>
    [JsonPropertyName("customData")]
    public string CustomData { get; set; }
}
