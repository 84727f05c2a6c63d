/*
 * The order-creation payload, serialized to JSON with camelCase keys set by JsonPropertyName. The
 * Required and StringLength attributes only take effect when a caller runs DataAnnotations
 * validation, because System.Text.Json ignores them while serializing. Required on a non-nullable
 * int, as on ExpressTypeId and IsReturnRoutelabel, never fails, since an unset value is 0 and not
 * null. An ExpressTypeId the service does not recognise comes back as error 8057 instead.
 * StringLength accepts null, so the optional strings are limited only when they are set. Optional
 * numeric fields are nullable, so "not given" stays distinct from 0.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderCreate
{
    /// <summary>
    /// 创建订单请求
    /// </summary>
    public class OrderCreateRequest : SerializableBase
    {
        /// <summary>
        /// 客户订单号，不超过64字符
        /// m
        /// 订单号与运单号二选1，必填
        /// </summary>
        [Required]
        [StringLength(64, ErrorMessage = "OrderId cannot be longer than 64 characters.")]
        [JsonPropertyName("orderId")]
        public string OrderId { get; set; }
        /// <summary>
        /// 运单号集合
        /// 运单号与订单号二选1，必填参数，集合大小为1
        /// </summary>
        [JsonPropertyName("waybillNoInfoList")]
        public List<WaybillNoInfo> WaybillNoInfoList { get; set; }
        /// <summary>
        /// 报关信息
        /// 跨境件必填
        /// </summary>
        [JsonPropertyName("customsInfo")]
        public CustomsInfo CustomsInfo { get; set; }
        /// <summary>
        /// 托寄物信息
        /// </summary>
        [Required]
        [JsonPropertyName("cargoDetails")]
        public List<CargoDetail> CargoDetails { get; set; }
        /// <summary>
        /// 大宗商品信息
        /// </summary>
        [StringLength(20, ErrorMessage = "CargoDesc cannot be longer than 20 characters.")]
        [JsonPropertyName("cargoDesc")]
        public string CargoDesc { get; set; }
        /// <summary>
        /// Extra key/value items of the ExtraInfo type. This list is optional, since it has no
        /// Required, and the response returns items of the same type in ReturnExtraInfoList.
        /// </summary>
        [JsonPropertyName("extraInfoList")]
        public List<ExtraInfo> ExtraInfoList { get; set; }
        /// <summary>
        /// Value-added services. The server rejects an entry with an empty name (6127) or an
        /// unknown name (6128). For a COD entry the value must be numeric (6138) and greater than 0
        /// (6139). A TDELIVERY value1 that does not fit the product fails with 20011.
        /// </summary>
        [JsonPropertyName("serviceList")]
        public List<Service> ServiceList { get; set; }
        /// <summary>
        /// Marked Required, but for a list that only rules out null, so an empty list still passes
        /// validation. On the server, missing shipper or receiver address, contact or phone fields
        /// fail with 1010 to 1016, and international shipments without a postCode fail with 6200 or
        /// 6201.
        /// </summary>
        [JsonPropertyName("contactInfoList")]
        [Required]
        public List<ContactInfo> ContactInfoList { get; set; }
        /// <summary>
        /// 月结卡号
        /// </summary>
        [StringLength(20, ErrorMessage = "MonthlyCard cannot be longer than 20 characters.")]
        [JsonPropertyName("monthlyCard")]
        public string MonthlyCard { get; set; }
        /// <summary>
        /// 运费支付方式
        /// </summary>
        [JsonPropertyName("payMethod")]
        public int? PayMethod { get; set; }
        /// <summary>
        /// 快件产品类别
        /// </summary>
        [Required]
        [JsonPropertyName("expressTypeId")]
        public int ExpressTypeId { get; set; }

        /// <summary>
        /// String	包裹数，一个包裹对应一个运单号；
        /// 如果是散货，则此项为必填，表示ciq個数，其他件此项为非必填。
        /// </summary>
        [JsonPropertyName("parcelQty")]
        public int? ParcelQty { get; set; }
        /// <summary>
        /// 长，cm，精确到小数点后三位，必填
        /// </summary>
        [JsonPropertyName("totalLength")]
        public decimal? TotalLength { get; set; }
        /// <summary>
        /// 宽，cm，精确到小数点后三位，必填
        /// </summary>
        [JsonPropertyName("totalWidth")]
        public decimal? TotalWidth { get; set; }
        /// <summary>
        /// 高，cm，精确到小数点后三位，必填
        /// </summary>
        [JsonPropertyName("totalHeight")]
        public decimal? TotalHeight { get; set; }
        /// <summary>
        /// 总体积，cm，m³，必填
        /// </summary>
        [JsonPropertyName("totalVolume")]
        public decimal? TotalVolume { get; set; }
        /// <summary>
        /// 总重量，kg，精确到小数点后三位，必填
        /// </summary>
        [JsonPropertyName("totalWeight")]
        public decimal? TotalWeight { get; set; }
        /// <summary>
        /// 电池产品净重，kg，精确到小数点后三位，必填
        /// </summary>
        [JsonPropertyName("totalNetWeight")]
        public decimal? TotalNetWeight { get; set; }

        /// <summary>
        /// A plain string with no format check here. If the requested time falls outside the day's
        /// business hours, the server returns 8096, and the suggestion there is to send a
        /// working-hours time or set isDocall to 0.
        /// </summary>
        [JsonPropertyName("sendStartTm")]
        public string SendStartTm { get; set; }

        /// <summary>
        /// Nullable flag that pairs with SendStartTm. Setting it to 0 is the way round error 8096
        /// that the error table gives.
        /// </summary>
        [JsonPropertyName("isDocall")]
        public int? IsDocall { get; set; }
        /// <summary>
        /// 签单返还类型
        /// </summary>
        [JsonPropertyName("isSignBack")]
        public int? IsSignBack { get; set; }
        /// <summary>
        /// String	参客户单号；
        /// 聚合订单必填[预留字段，暂不使用]
        /// </summary>
        [StringLength(100, ErrorMessage = "CustReferenceNo cannot be longer than 100 characters.")]
        [JsonPropertyName("custReferenceNo")]
        public string CustReferenceNo { get; set; }
        /// <summary>
        /// Nullable int with no range check in this model, so any value set here is sent as given.
        /// </summary>
        [JsonPropertyName("temperatureRange")]
        public int? TemperatureRange { get; set; }

        /// <summary>
        /// 下单来源
        /// </summary>
        [StringLength(50, ErrorMessage = "OrderSource cannot be longer than 50 characters.")]
        [JsonPropertyName("orderSource")]
        public string OrderSource { get; set; }
        /// <summary>
        /// 挂号备注
        /// </summary>
        [StringLength(100, ErrorMessage = "Remark cannot be longer than 100 characters.")]
        [JsonPropertyName("remark")]
        public string Remark { get; set; }

        /// <summary>
        /// Nullable int flag. Leaving it null keeps it apart from an explicit 0.
        /// </summary>
        [JsonPropertyName("isOneselfPickup")]
        public int? IsOneselfPickup { get; set; }
        /// <summary>
        /// String	子母件筛选传参
        /// </summary>
        [JsonPropertyName("filterField")]
        public string FilterField { get; set; }
        /// <summary>
        /// 返回二维码
        /// </summary>
        [JsonPropertyName("isReturnQRCode")]
        public int? IsReturnQRCode { get; set; }

        /// <summary>
        ///  String	特殊配送类型编码
        /// </summary>
        [StringLength(3, ErrorMessage = "SpecialDeliveryTypeCode cannot be longer than 3 characters.")]
        [JsonPropertyName("specialDeliveryTypeCode")]
        public string SpecialDeliveryTypeCode { get; set; }
        /// <summary>
        /// 特殊配送类型值
        /// </summary>
        [StringLength(100, ErrorMessage = "SpecialDeliveryValue cannot be longer than 100 characters.")]
        [JsonPropertyName("specialDeliveryValue")]
        public string SpecialDeliveryValue { get; set; }
        /// <summary>
        /// String	商家支付订单号
        /// </summary>  
        [StringLength(100, ErrorMessage = "MerchantPayOrderNo cannot be longer than 100 characters.")]
        [JsonPropertyName("merchantPayOrderNo")]
        public string MerchantPayOrderNo { get; set; }
        /// <summary>
        /// Nullable, unlike IsReturnRoutelabel below. That property is a plain int, so if it is
        /// never set it is sent as 0, which its summary describes as not returning the route label.
        /// </summary>
        [JsonPropertyName("isReturnSignBackRouteLabel")]
        public int? IsReturnSignBackRouteLabel { get; set; }
        /// <summary>
        /// 是否需要路由标签 （0或1：0：不需要返回,1：需要返回，默认为0）
        /// </summary>
        [JsonPropertyName("isReturnRoutelabel")]
        [Required]
        public int IsReturnRoutelabel { get; set; }
        /// <summary>
        /// 统一运单号类型
        /// </summary>
        [JsonPropertyName("isUnifiedWaybillNo")]
        public int? IsUnifiedWaybillNo { get; set; }
        /// <summary>
        /// 拣貨單列印模板段
        /// </summary>
        [StringLength(1024, ErrorMessage = "PodModelAddress cannot be longer than 1024 characters.")]
        [JsonPropertyName("podModelAddress")]
        public string PodModelAddress { get; set; }
        /// <summary>
        /// Limited to 100 characters only when set. A null value passes StringLength validation.
        /// </summary>
        [StringLength(100, ErrorMessage = "InProcessWaybillNo cannot be longer than 100 characters.")]
        [JsonPropertyName("inProcessWaybillNo")]
        public string InProcessWaybillNo { get; set; }
        /// <summary>
        /// Nullable int flag, left null unless the caller sets it.
        /// </summary>
        [JsonPropertyName("isGenWaybillNo")]
        public int? IsGenWaybillNo { get; set; }
        /// <summary>
        /// 语言
        /// </summary>
        [Required]
        [StringLength(10, ErrorMessage = "Language cannot be longer than 10 characters.")]
        [JsonPropertyName("language")]
        public string Language { get; set; } = OrderLanguages.ZhCN;
    }
}
