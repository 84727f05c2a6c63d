namespace Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping;

/// <summary>
/// 路由标签数据
/// </summary>
public class RouteLabelData : SerializableBase
{
    /// <summary>
    /// 运单号
    /// </summary>
    [JsonPropertyName("waybillNo")]
    public string WaybillNo { get; set; }

    /// <summary>
    /// 原寄地转件码
    /// </summary>
    [JsonPropertyName("sourceTransferCode")]
    public string SourceTransferCode { get; set; }

    /// <summary>
    /// 原寄地城市代码
    /// </summary>
    [JsonPropertyName("sourceCityCode")]
    public string SourceCityCode { get; set; }

    /// <summary>
    /// 原寄地区域代码
    /// </summary>
    [JsonPropertyName("sourceDeptCode")]
    public string SourceDeptCode { get; set; }

    /// <summary>
    /// 原寄地网点代码
    /// </summary>
    [JsonPropertyName("sourceTeamCode")]
    public string SourceTeamCode { get; set; }

    /// <summary>
    /// 目的地城市代码
    /// </summary>
    [JsonPropertyName("destCityCode")]
    public string DestCityCode { get; set; }

    /// <summary>
    /// 目的地区域代码
    /// </summary>
    [JsonPropertyName("destDeptCode")]
    public string DestDeptCode { get; set; }

    /// <summary>
    /// 目的地区域代码(地址映射，清除不可投递区域)
    /// </summary>
    [JsonPropertyName("destDeptCodeMapping")]
    public string DestDeptCodeMapping { get; set; }

    /// <summary>
    /// 目的地网点代码
    /// </summary>
    [JsonPropertyName("destTeamCode")]
    public string DestTeamCode { get; set; }

    /// <summary>
    /// 目的地网点代码(地址映射，清除不可投递区域)
    /// </summary>
    [JsonPropertyName("destTeamCodeMapping")]
    public string DestTeamCodeMapping { get; set; }

    /// <summary>
    /// 目的地转运码
    /// </summary>
    [JsonPropertyName("destTransferCode")]
    public string DestTransferCode { get; set; }

    /// <summary>
    /// 地址路由标签
    /// </summary>
    [JsonPropertyName("destRouteLabel")]
    public string DestRouteLabel { get; set; }

    /// <summary>
    /// 产品名称 (重粒种分)
    /// </summary>
    [JsonPropertyName("proName")]
    public string ProName { get; set; }

    /// <summary>
    /// 产品名称(主要包括：物品类型、特殊条件、运输途径等)
    /// </summary>
    [JsonPropertyName("cargoTypeCode")]
    public string CargoTypeCode { get; set; }

    /// <summary>
    /// 子类型（只包括：外包装类型）
    /// </summary>
    [JsonPropertyName("limitTypeCode")]
    public string LimitTypeCode { get; set; }

    /// <summary>
    /// 快件产品类别
    /// </summary>
    [JsonPropertyName("expressTypeCode")]
    public string ExpressTypeCode { get; set; }

    /// <summary>
    /// 时效编码_发件
    /// </summary>
    [JsonPropertyName("codingMapping")]
    public string CodingMapping { get; set; }

    /// <summary>
    /// 时效编码_出件
    /// </summary>
    [JsonPropertyName("codingMappingOut")]
    public string CodingMappingOut { get; set; }

    /// <summary>
    /// 班次标识（默认值欠件）
    /// </summary>
    [JsonPropertyName("xbFlag")]
    public string XbFlag { get; set; }

    /// <summary>
    /// 打印标识（默认值“CR”，保留字段）
    /// </summary>
    [JsonPropertyName("printFlag")]
    public string PrintFlag { get; set; }

    /// <summary>
    /// 二维码区域
    /// </summary>
    [JsonPropertyName("twoDimensionCode")]
    public string TwoDimensionCode { get; set; }

    /// <summary>
    /// 产品名称代码（默认值OM）
    /// </summary>
    [JsonPropertyName("proCode")]
    public string ProCode { get; set; }

    /// <summary>
    /// 打印图标(视乎寄件客户是否有此打印图标使用权限决定是否有值;图标包括：
    /// CBC-国际烟草/PP-苹果包裹/AT-奥迪配件/AC-奥迪汽车/WECHAT-微信专属/JTO-京东专送/QJ-世豪礼品/JMS-婧麒命理/YS-御食会员/YY-顺
    /// 丰优选/CAREFUL-小心轻放/DJR-顶级燃/CPC-中国石化/HSA-菜鸟安心件)
    /// </summary>
    [JsonPropertyName("printIcon")]
    public string PrintIcon { get; set; }

    /// <summary>
    /// 时效标识 (电子运单新字段,非必须,默认值为空)
    /// </summary>
    [JsonPropertyName("abFlag")]
    public string AbFlag { get; set; }

    /// <summary>
    /// 电子运单新字段,非必须,默认值为空(谨慎使用打印图标:
    /// 顺丰官微为：SFGW、
    /// 微信专属 为：WECHAT、
    /// 嘿客邮局为：HKEX、
    /// 球类体育品牌：SPB、
    /// 名酒冷链+酒水专寄定制产品为：JS、
    /// 航天同方证卷运输专用：TD、
    /// 鲜花蛋糕导入寄件类型图标为：FLOWER
    /// </summary>
    [JsonPropertyName("waybillIconList")]
    public List<string> WaybillIconList { get; set; }

    /// <summary>
    /// 错误信息
    /// </summary>
    [JsonPropertyName("errMsg")]
    public string ErrMsg { get; set; }

    /// <summary>
    /// 目的地港口码 (国际件新增字段)
    /// </summary>
    [JsonPropertyName("destPortCode")]
    public string DestPortCode { get; set; }

    /// <summary>
    /// 目的地国家
    /// </summary>
    [JsonPropertyName("destCountry")]
    public string DestCountry { get; set; }

    /// <summary>
    /// 目的地邮编
    /// </summary>
    [JsonPropertyName("destPostCode")]
    public string DestPostCode { get; set; }

    /// <summary>
    /// 货值
    /// </summary>
    [JsonPropertyName("goodsValueTotal")]
    public string GoodsValueTotal { get; set; }

    /// <summary>
    /// 货币符号
    /// </summary>
    [JsonPropertyName("currencySymbol")]
    public string CurrencySymbol { get; set; }

    /// <summary>
    /// 商品个数
    /// </summary>
    [JsonPropertyName("goodsNumber")]
    public string GoodsNumber { get; set; }

    /// <summary>
    /// 目的地详细地址,最长360字符
    /// </summary>
    [JsonPropertyName("destAddrKeyWord")]
    public string DestAddrKeyWord { get; set; }

    /// <summary>
    /// 到付转现结，电子路由标需要打印 "到付转现结" 字 启用时间:2024年12月31日
    /// </summary>
    [JsonPropertyName("noToDoorPayment")]
    public string NoToDoorPayment { get; set; }
}
