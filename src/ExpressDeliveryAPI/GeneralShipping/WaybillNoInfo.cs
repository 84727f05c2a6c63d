using System.ComponentModel.DataAnnotations;

namespace Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping;

/// <summary>
/// 运单号信息
/// </summary>
public class WaybillNoInfo : SerializableBase
{
    /// <summary>
    /// 运单类型(issueMode=3,2,4必填)：
    /// 1-COD运单、2-ER运单、3-BSP运单、4-CCIC运单、5-CR运单、101-COD子单、102-ER子单、103-BSP子单、104-CCIC子单、105-CR子单
    /// </summary>
    [JsonPropertyName("waybillType")]
    public int? WaybillType { get; set; }

    /// <summary>
    /// 运单号
    /// </summary>
    [JsonPropertyName("waybillNo")]
    [StringLength(15, ErrorMessage = "WaybillNo can't be longer than 15 characters.")]
    public string WaybillNo { get; set; }

    /// <summary>
    /// 大件(打木架)包裹编号，整托：D+大件(打木架)编码+3位包裹顺序;
    /// 散件：大件(打木架)编号+2位一级单位序号+3位包裹顺序
    /// </summary>
    [JsonPropertyName("boxNo")]
    [StringLength(64, ErrorMessage = "BoxNo can't be longer than 64 characters.")]
    public string BoxNo { get; set; }

    /// <summary>
    /// 长，单位 厘米 ， 最小值：0.01
    /// </summary>
    [JsonPropertyName("length")]
    public decimal? Length { get; set; }

    /// <summary>
    /// 宽，单位 厘米 ，最小值：0.01
    /// </summary>
    [JsonPropertyName("width")]
    public decimal? Width { get; set; }

    /// <summary>
    /// 高，单位 厘米 ，最小值：0.01
    /// </summary>
    [JsonPropertyName("height")]
    public decimal? Height { get; set; }

    /// <summary>
    /// 重量，单位千克，四舍五入、非必填，最小值：0.01
    /// </summary>
    [JsonPropertyName("weight")]
    public decimal? Weight { get; set; }

    /// <summary>
    /// 体积 ， cmm[1立方米=1000000立方厘米] 四舍五入、非必填，最小值：0.000001
    /// </summary>
    [JsonPropertyName("volume")]
    public decimal? Volume { get; set; }
}
