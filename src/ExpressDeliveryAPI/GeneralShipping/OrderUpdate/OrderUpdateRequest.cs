using System.ComponentModel.DataAnnotations;

namespace Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderUpdate;

/// <summary>
/// This one type serves confirm, cancel and update alike. ServiceCodes maps OrderCancel,
/// OrderUpdate and OrderConfirm to the same EXP_RECE_UPDATE_ORDER code, and DealType tells them
/// apart (1 confirm, 2 cancel). Only OrderId is required. Every other member has no initializer and
/// starts as null, and Range and StringLength accept null, so validation does not catch an unset
/// DealType or weight. The numeric ranges allow zero. Weights, volume and dimensions accept 0 up to
/// double.MaxValue, ExpressTypeId 0 to 99999, IsConfirmNew 0 to 2, and IsDocall 0 or 1.
/// SpecialDeliveryTypeCode holds 3 characters, just enough for "700", and the zone codes hold 10.
/// InProcessWaybillNo allows 100 characters. The sample "SF3445465,SF34434454;SF3445466,SF34434455"
/// is 41 characters, and each further pair of that size adds 21. So four pairs (83) fit and a fifth
/// (104) fails. The DateTime? type does not fix the yyyy-MM-dd HH:mm:ss format given in the time
/// summaries; the serializer settings decide it.
/// </summary>
public class OrderUpdateRequest : SerializableBase
{
    /// <summary>
    /// 顺丰订单号
    /// </summary>
    [Required]
    [StringLength(64)]
    [JsonPropertyName("orderId")]
    public string OrderId { get; set; }

    /// <summary>
    /// 订单处理状态：1为确认订单，2为取消(废弃)订单
    /// </summary>
    [Range(1, 2)]
    [JsonPropertyName("dealType")]
    public int? DealType { get; set; }

    /// <summary>
    /// 运单号信息，若包含子件号，请传为逗号分隔中“;”进行分割例如：(最多携带9个子件号)
    /// <p>SF123456789;SF123456789-1</p>
    /// <p>注意：1. 订单为普通订单，则运单为wayBillType=1；若订单为使用COD增值服务的订单，则运单为COD运单，即wayBillType=1；
    /// 若订单为不使用COD增值服务订单，则运单为ER运单，即wayBillType=2</p>
    /// <p>2. 散件寄件下单并确认的情况下会自动生成播种件子单号；整包寄件渠道模式下散件寄件，需要寄方录入播种加件子单号；</p>
    /// <p>3. 整包仅支持下散件子单号，当issueMode=2或3时，不支持包裹级建子单，母件要求传1个明细父运单，每个子单对应下游发件包裹数据；
    /// 4. 当issueMode=1时（非整包），传入父运单：wayBillType不能是（101/103/104/105）子件类型</p>
    /// </summary>
    [JsonPropertyName("waybillNoInfoList")]
    public List<WaybillNoInfo> WaybillNoInfoList { get; set; }

    /// <summary>
    /// 报关批次(主要是国际件)
    /// </summary>
    [StringLength(20)]
    [JsonPropertyName("customsBatchs")]
    public string CustomsBatchs { get; set; }

    /// <summary>
    /// 快件交接人工号(官方收寄客户可以传工号，如果通过订阅路由协议核对工号匹配返回可寄)
    /// </summary>
    [StringLength(30)]
    [JsonPropertyName("collectEmpCode")]
    public string CollectEmpCode { get; set; }

    /// <summary>
    /// 合单运单产生:运单号逗号分隔, 运单之间用“;”进行分割（比如：SF3445465,SF34434454;SF3445466,SF34434455）
    /// <p>
    /// 注：
    /// 下递合单指令：reasonInfo.dealType=3;
    /// 转挂件指令(将当前合单订单的其他运单号置为已作废以及计重信息)：reasonInfo.dealType=2;
    /// 第二次合单指令(在已有合单运单以及计重信息基础上进行调整)：reasonInfo.dealType=4;
    /// </p>
    /// </summary>
    [StringLength(100)]
    [JsonPropertyName("inProcessWaybillNo")]
    public string InProcessWaybillNo { get; set; }

    /// <summary>
    /// 原寄地代码（行政区划代码：省市区），原寄地应与寄件地址中的xx市一致，详见省市区文档附录
    /// </summary>
    [StringLength(10)]
    [JsonPropertyName("sourceZoneCode")]
    public string SourceZoneCode { get; set; }

    /// <summary>
    /// 目的地代码（行政区划代码：省市区），目的地应与收件地址中的xx地区一致，详见省市区文档附录
    /// </summary>
    [StringLength(10)]
    [JsonPropertyName("destZoneCode")]
    public string DestZoneCode { get; set; }

    /// <summary>
    /// 计费重量，保留3位小数，单位KG。合单时为多个运单重量的总和
    /// </summary>
    [Range(0, double.MaxValue)]
    [JsonPropertyName("totalWeight")]

    public double? TotalWeight { get; set; }

    /// <summary>
    /// 计费体积,保留6位小数，单位cmm
    /// </summary>
    [Range(0, double.MaxValue)]
    [JsonPropertyName("totalVolume")]
    public double? TotalVolume { get; set; }

    /// <summary>
    /// 快件产品类别
    /// </summary>
    [Range(0, 99999)]
    [JsonPropertyName("expressTypeId")]
    public int? ExpressTypeId { get; set; }

    /// <summary>
    /// 其他扩展非必传字段
    /// 在此参数中添加计费重量及计费总数传入dest_consignee_device的值为3（信达泰科PDA）时extraParams参数携带key为Length,value 值为计费重量的长度单位为cm的值，key为Width,value                                                                                                                                                                                                             值为计费重量的宽度单位为cm的值，key为Height,value值为计费重量的高度单位为cm的值（以上key para均为大写）
    /// </summary>
    [JsonPropertyName("extraInfoList")]
    public List<ExtraInfo> ExtraInfoList { get; set; }

    /// <summary>
    /// 计费传入的重量对应的长度测量结果，单位为cm，用作计费判断（选填不是国际必传）
    /// <p>【传入数值保留一位小数单位cm】</p>
    /// </summary>
    [Range(0, double.MaxValue)]
    [JsonPropertyName("totalLength")]
    public double? TotalLength { get; set; }

    /// <summary>
    /// 计费传入的重量对应的宽度测量结果，单位为cm，用作计费判断（选填不是国际必传）
    /// <p>
    /// 【传入数值保留一位小数单位cm】
    /// </p>
    /// </summary>
    [Range(0, double.MaxValue)]
    [JsonPropertyName("totalWidth")]
    public double? TotalWidth { get; set; }

    /// <summary>
    /// 计费传入的重量对应的高度测量结果，单位为cm，用作计费判断（选填不是国际必传）
    /// <p>【传入数值保留一位小数 单位cm】</p>
    /// </summary>
    [Range(0, double.MaxValue)]
    [JsonPropertyName("totalHeight")]
    public double? TotalHeight { get; set; }

    /// <summary>
    /// 指定筛单信息,TCAN-到付清关、COD-代收货款、INSURE-保价  DCR-禁止合单、ER-退货、WAI-不再深标返回（选择携带ER：退货类型 ship_type_id 为 21：同城退货（支持顺德，东莞，长沙，珠海，深圳）、48： 出口退货、52： 出口退件（中集车辆不支持使用））不能预支付；
    ///id为对应认证服务配置信息
    /// </summary>
    [JsonPropertyName("serviceList")]
    public List<Service> ServiceList { get; set; }

    /// <summary>
    /// 是否申请资源确认原单，代表需要积分功能(对接双单确认的客户必传，当且仅当双单确认为1,不需要确认传入0)（0-否，1-是，2-原单不确认且请求筛选）
    /// </summary>
    [Range(0, 2)]
    [JsonPropertyName("isConfirmNew")]
    public int? IsConfirmNew { get; set; }

    /// <summary>
    /// 目的地联系人，非必填,可传入返回的下单扩展字段ewbKeyWord增加预约揽件中地址关键词
    /// </summary>
    [JsonPropertyName("destContactInfo")]
    public ContactInfo DestContactInfo { get; set; }

    /// <summary>
    /// 是否通过OMS平台下单
    /// </summary>
    [Range(0, 1)]
    [JsonPropertyName("isDocall")]
    public int? IsDocall { get; set; }

    /// <summary>
    /// 特殊配送类型标识码：
    /// 700-GO-2段式干支配送
    /// </summary>
    [StringLength(3)]
    [JsonPropertyName("specialDeliveryTypeCode")]
    public string SpecialDeliveryTypeCode { get; set; }

    /// <summary>
    /// 目的地网点的代码：比如：755WA
    /// </summary>
    [StringLength(100)]
    [JsonPropertyName("specialDeliveryValue")]
    public string SpecialDeliveryValue { get; set; }

    /// <summary>
    /// 【发件方】（顺丰上门）派件开始时间（格式：yyyy-MM-dd HH:mm:ss)
    /// </summary>
    [JsonPropertyName("sendStartTm")]
    public DateTime? SendStartTm { get; set; }

    /// <summary>
    /// 预约揽件结束时间（格式：yyyy-MM-dd HH:mm:ss)
    /// </summary>
    [JsonPropertyName("pickupAppointEndtime")]
    public DateTime? PickupAppointEndtime { get; set; }
}
