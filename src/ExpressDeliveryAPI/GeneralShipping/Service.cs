using System.ComponentModel.DataAnnotations;

namespace Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping;

/// <summary>
/// 增值服务
/// </summary>
public class Service : SerializableBase
{
    /// <summary>
    /// 增值服务名
    /// <p>
    /// 业务类型为空时可用以下增值服务：
    ///COD(代收货款)、INSURE(保价)、NOTICE_ORDER_PHONE (下单成功通知客户电话)、NOTICE_DELIVERED_SMS (派送通知短信)、NOTICE_PICKUP_PHONE
    ///(到件电话通知)、NOTICE_PICKUP_PHONE_MP  (到件电话通知精准市场)、NOTICE_DELIVERED_PHONE（派送电话通知）、PERSONALLY_INERPHONE（签收人电话)、
    ///INTERCEPT_RETURN（到付快件拒收原样返回）、DELIVERED_RETURN_ALL_FAIL_KEEP（收齐才派全部拒收保留）、
    /// DELIVERED_RETURN_PORTION_ALL_FAIL_KEEP（收齐才派部分拒收都保留）、DELIVERED_RETURN_ONE_REFUSE_BACK（第一个到件了给发货方电话通知）、
    /// INTERCEPT（到付拒付快件）、DELIVERED_TIME（定时派送）、DELAY_PICKUP( 指定收件区域/时间)、OTHER_EMP（指定收件人）、
    /// SORTING_WAY(分拣方式)、LABEL_IMAGE(面单图片格式)、DELIVERY_ONE_IDENTITYCARD（收件人验证身份证）
    /// PUSHSOUND（推送提示音）、 NEED_FCOD(使用COD中间账号)、NEED_DSF（需要代收货款服务）、NEED_RECEIPT（需要上传回单）、
    ///PP_PLATFORM(嘿客快递丰e行)、PP_PAY_HKCHECKOUT(嘿客快递丰E行物流费月结)
    ///业务类型为010、020时可用以下几种SMS_NOTICE（派件短信通知）
    /// COD,NOTIFY_ORDER_PHONE , NOTIFY_DELIVERED_SMS ，NOTIFY_PICKUP_PHONE， NOTIFY_PICKUP_PHONE_MP， NOTIFY_DELIVERD_PHONE， PERSONALLY_INERPHONE，
    ///INTERCEPT， INTERCEPT_RETURN，DELIVERD_RETURN，DELIVERD_RETURN_ALL_FAIL_KEEP ， DELIVERD_RETURN_PORTION_ALL_FAIL_KEEP ， DELIVERD_RETURN_ONE_REFUSE_BACK， DEV_PICK ， FRESH ， DOC ， DGROUDS ， TEMP ， SORTING 。
    /// </p>
    /// </summary>
    [JsonPropertyName("name")]
    [StringLength(20, ErrorMessage ="Name can't be longer than 20 characters.")]
    [Required(ErrorMessage ="Name is required.")]
    public string Name { get; set; }

    /// <summary>
    /// 默认空字符串(名字为INSURE时，取值为保价金额(单位为元) ，取值 0--50000 （最小0.01元）
    /// 当名字为COD，取值为代收款金额(单位为元), NOTICE 年月日时分秒用c表示 需要自动取消19天以上的， 取年月日时分秒平台服务加2小时做比较取消订单取值 ： yyyyMMddHHmmss-时刻(年月日有用到)）
    /// 默认空字符串(传递需要汉字API URL编码)
    /// </summary>
    [JsonPropertyName("value")]
    [StringLength(30, ErrorMessage ="Value can't be longer than 30 characters.")]
    public string? Value { get; set; }

    /// <summary>
    /// 扩展字段1
    /// (名字为EXTERNAL_NO时，取值为派件区域，最大长度不超过30,可异步返回;
    /// 名字为COD，默认COM-普通代收货款;COM-普通代收货款;COMI-增强型代收货款;
    /// 名字为COD且有返回手续费时，取值为COD手续费金额，单位元)
    ///默认空字符串
    /// </summary>
    [JsonPropertyName("value1")]
    [StringLength(30, ErrorMessage = "Value1 can't be longer than 30 characters.")]
    public string Value1 { get; set; }

    /// <summary>
    /// (名字为进行代收货款代收时，取值为收方商户号；名字为提领货发送的电子邮件  Value取值为：
    /// METHOD_CHEQUE_ON_DELIVERY(货到付款-支票)、METHOD_CASH_ON_DELIVERY(货到付款-现金)、METHOD_MONEY_ORDER_ON_DELIVERY(货到付款-汇票)、
    /// METHOD_CREDIT_CARD_ON_DELIVERY(货到付款-信用卡)、METHOD_OTHER(其他))
    ///默认空字符串)
    /// </summary>
    [JsonPropertyName("value2")]
    [StringLength(30, ErrorMessage = "Value2 can't be longer than 30 characters.")]
    public string Value2 { get; set; }

    /// <summary>
    /// (携带扩展属性时Value3 字段非必填携带COD 包裹编号时，value3 取值为8 章17 位数的包裹编号例如：pickupCode#8667623_400130679:status00validOrderCode001)
    /// </summary>
    [JsonPropertyName("value3")]
    [StringLength(30, ErrorMessage = "Value3 can't be longer than 30 characters.")]
    public string Value3 { get; set; }

    /// <summary>
    /// 名字为SMS_NOTICE 时，用于控制短信类型，1：收寄件短信都发送，2：只发送收件方短信，3：只发送寄件方短信
    /// </summary>
    [JsonPropertyName("value4")]
    [StringLength(30, ErrorMessage = "Value4 can't be longer than 30 characters.")]
    public string Value4 { get; set; }
}
