using System;
using System.Text.Json.Serialization;
using Bralaria.Express.Sf.ExpressDeliveryAPI;

namespace Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping
{
    /// <summary>
    /// 托寄物信息
    /// </summary>
    public class CargoDetail : SerializableBase
    {
        /// <summary>
        /// 物品名称
        /// </summary>
        [JsonPropertyName("name")]
        [System.ComponentModel.DataAnnotations.StringLength(128, ErrorMessage = "Name can't be longer than 128 characters.")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Name can't be null or empty.")]
        public string Name { get; set; }

        /// <summary>
        /// 件数
        /// </summary>
        [JsonPropertyName("count")]
        public int? Count { get; set; }

        /// <summary>
        /// 物品单位
        /// </summary>
        [JsonPropertyName("unit")]
        [System.ComponentModel.DataAnnotations.StringLength(30, ErrorMessage = "Unit can't be longer than 30 characters.")]
        public string Unit { get; set; }

        /// <summary>
        /// 商品交运重量，单位 kg。国际订单或需要施行国际运输代码必填
        /// </summary>
        [JsonPropertyName("weight")]
        public decimal? Weight { get; set; }

        /// <summary>
        /// 商品单价
        /// </summary>
        [JsonPropertyName("amount")]
        public decimal? Amount { get; set; }

        /// <summary>
        /// 币别（CNY,USD,HKD,JPY,EUR,GBP,CAD,AUD）,默认CNY
        /// </summary>
        [JsonPropertyName("currency")]
        [System.ComponentModel.DataAnnotations.StringLength(5, ErrorMessage = "Currency can't be longer than 5 characters.")]
        public string Currency { get; set; }

        /// <summary>
        /// 商品原产地,需要符合 ISO-3166, 3 位大写字母编码 ,人民币订单：默认设置为"CHN" 如果托寄物列表中有商品原产地不填写，收寄件默认为中国.美金订单：须必传递
        /// </summary>
        [JsonPropertyName("sourceArea")]
        [System.ComponentModel.DataAnnotations.StringLength(5, ErrorMessage = "SourceArea can't be longer than 5 characters.")]
        public string SourceArea { get; set; }

        /// <summary>
        /// 商品备案号：技术服务备案系统的备案编号
        /// </summary>
        [JsonPropertyName("productRecordNo")]
        public string ProductRecordNo { get; set; }

        /// <summary>
        /// 余额付款必填 商品准备单入库回传的单号
        /// </summary>
        [JsonPropertyName("goodPrepardNo")]
        public string GoodPrepardNo { get; set; }

        /// <summary>
        /// 余额付款必填 完税备案系统里查到的单号（如果客户信息管理入库IM03接口回传了报关单号，可以换成报关单号）
        /// </summary>
        [JsonPropertyName("taxNo")]
        public string TaxNo { get; set; }

        /// <summary>
        /// 保税件必填 HS商品编码
        /// </summary>
        [JsonPropertyName("hsCode")]
        public string HsCode { get; set; }

        /// <summary>
        /// 保税必填 商品货号
        /// </summary>
        [JsonPropertyName("goodsCode")]
        public string GoodsCode { get; set; }

        /// <summary>
        /// 保税必填 商品品牌
        /// </summary>
        [JsonPropertyName("brand")]
        public string Brand { get; set; }

        /// <summary>
        /// 保税必填 商品颜色/尺码
        /// </summary>
        [JsonPropertyName("specifications")]
        public string Specifications { get; set; }

        /// <summary>
        /// 保税必填 商品产地
        /// </summary>
        [JsonPropertyName("manufacturer")]
        public string Manufacturer { get; set; }

        /// <summary>
        /// 重量
        /// </summary>
        [JsonPropertyName("shipmentWeight")]
        public Nullable<double> ShipmentWeight { get; set; }

        /// <summary>
        /// 长度
        /// </summary>
        [JsonPropertyName("length")]
        public Nullable<double> Length { get; set; }

        /// <summary>
        /// 宽度
        /// </summary>
        [JsonPropertyName("width")]
        public Nullable<double> Width { get; set; }

        /// <summary>
        /// 高度
        /// </summary>
        [JsonPropertyName("height")]
        public Nullable<double> Height { get; set; }

        /// <summary>
        /// 体积(立方厘米)
        /// </summary>
        [JsonPropertyName("volume")]
        public Nullable<double> Volume { get; set; }

        /// <summary>
        /// 报关申报价值（货物申报总金额）
        /// </summary>
        [JsonPropertyName("cargoDeclaredValue")]
        public Nullable<double> CargoDeclaredValue { get; set; }

        /// <summary>
        /// 货物申报总金额币种
        /// </summary>
        [JsonPropertyName("declaredValueDeclaredCurrency")]
        public string DeclaredValueDeclaredCurrency { get; set; }

        /// <summary>
        /// 货物Id，顺丰系统标识，调用顺丰物流服务回调返回，
        /// </summary>
        [JsonPropertyName("cargoId")]
        public string CargoId { get; set; }

        /// <summary>
        /// 智能安检模式，0-智能安检模式关闭；1-智能安检模式开启
        /// </summary>
        [JsonPropertyName("intelligentInspection")]
        public Nullable<int> IntelligentInspection { get; set; }

        /// <summary>
        /// 主单号
        /// </summary>
        [JsonPropertyName("snCode")]
        public string SnCode { get; set; }

        /// <summary>
        /// 海运状态标识
        /// </summary>
        [JsonPropertyName("stateBarCode")]
        public string StateBarCode { get; set; }
    }
}
