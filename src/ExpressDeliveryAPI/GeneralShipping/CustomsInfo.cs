using System;
using System.Text.Json.Serialization;
using Bralaria.Express.Sf.ExpressDeliveryAPI;

namespace Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping
{
    /// <summary>
    /// 海关申报信息
    /// </summary>
    public class CustomsInfo : SerializableBase
    {

        /// <summary>
        /// 关税
        /// </summary>
        [JsonPropertyName("declaredValue")]
        public decimal? DeclaredValue { get; set; }

        /// <summary>
        /// 币别（CNY,USD,HKD,JPY,EUR,GBP,CAD,AUD）,默认CNY
        /// </summary>
        [JsonPropertyName("declaredValueCurrency")]
        [System.ComponentModel.DataAnnotations.StringLength(5, ErrorMessage = "DeclaredValueCurrency can't be longer than 5 characters.")]
        public string DeclaredValueCurrency { get; set; }

        /// <summary>
        /// 已弃用
        /// 关务批次号
        /// </summary>
        [JsonPropertyName("customsBatchs")]
        [System.ComponentModel.DataAnnotations.StringLength(20, ErrorMessage = "CustomsBatchs can't be longer than 20 characters.")]
        public string CustomsBatchs { get; set; }

        /// <summary>
        /// 税费支付方式,详见"邮费支付方式"
        /// 3:第三方支付
        /// </summary>
        [JsonPropertyName("taxPayMethod")]
        public Nullable<int> TaxPayMethod { get; set; }

        /// <summary>
        /// 已弃用
        /// 税费第三方结算账户号
        /// 完税备案系统里查到的收发件人账户号(不是收发件人公司)
        /// 电商账户号
        /// </summary>
        [JsonPropertyName("taxSettleAccounts")]
        [System.ComponentModel.DataAnnotations.StringLength(30, ErrorMessage = "TaxSettleAccounts can't be longer than 30 characters.")]
        public string TaxSettleAccounts { get; set; }

        /// <summary>
        /// 已弃用
        /// 支付工具
        /// 完税备案系统里查到的付款授权方式
        /// 微信,支付宝-v1.9需要
        /// </summary>
        [JsonPropertyName("paymentTool")]
        [System.ComponentModel.DataAnnotations.StringLength(100, ErrorMessage = "PaymentTool can't be longer than 100 characters.")]
        public string PaymentTool { get; set; }

        /// <summary>
        /// 已弃用
        /// 支付账号
        /// 微信账号,支付宝账号-v1.9需要
        /// </summary>
        [JsonPropertyName("paymentNumber")]
        [System.ComponentModel.DataAnnotations.StringLength(100, ErrorMessage = "PaymentNumber can't be longer than 100 characters.")]
        public string PaymentNumber { get; set; }

        /// <summary>
        /// 已弃用
        /// 缴纳税款对应个人用户订单名称，如化妆品、保健品等,每单必填，拆分运单取大件名称，微信,支付宝
        /// 综合税费缴纳-v1.9需要
        /// </summary>
        [JsonPropertyName("orderName")]
        [System.ComponentModel.DataAnnotations.StringLength(100, ErrorMessage = "OrderName can't be longer than 100 characters.")]
        public string OrderName { get; set; }

        /// <summary>
        /// 已弃用
        /// 缴款税额，微信,支付宝
        /// 综合税费缴纳-v1.9需要
        /// </summary>
        [JsonPropertyName("tax")]
        [System.ComponentModel.DataAnnotations.StringLength(10, ErrorMessage = "Tax can't be longer than 10 characters.")]
        public string Tax { get; set; }
    }
}
