namespace Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping;

/// <summary>
/// 编码
/// </summary>
public class ServiceCodes
{
    /// <summary>
    /// 下单服务
    /// </summary>
    public static string OrderCreate { get => "EXP_RECE_CREATE_ORDER"; }

    /// <summary>
    /// 取消订单
    /// </summary>
    public static string OrderCancel { get => "EXP_RECE_UPDATE_ORDER"; }

    /// <summary>
    /// 修改订单
    /// </summary>
    public static string OrderUpdate { get => "EXP_RECE_UPDATE_ORDER"; }

    /// <summary>
    /// 订单确认
    /// </summary>
    public static string OrderConfirm { get => "EXP_RECE_UPDATE_ORDER"; }

    /// <summary>
    /// 下单结果查询
    /// </summary>
    public static string OrderResultQuery { get => "EXP_RECE_SEARCH_ORDER_RESP"; }

    /// <summary>
    /// 路由查询服务
    /// </summary>
    public static string RouteQuery { get => "EXP_RECE_SEARCH_ROUTES"; }

    /// <summary>
    /// 获取子单号
    /// </summary>
    public static string GetSubMailNo { get => "EXP_RECE_GET_SUB_MAILNO"; }

    /// <summary>
    /// 预下单服务
    /// </summary>
    public static string PreOrder { get => "EXP_RECE_PRE_ORDER"; }

    /// <summary>
    /// 手持终端信息下发（截单、投诉揽件员）/ 寄件人截单
    /// </summary>
    public static string WantedIntercept { get => "EXP_RECE_WANTED_INTERCEPT"; }

    /// <summary>
    /// 揽件人即将出发/赶往下个取件地址通知收件人，只针对对接企业客户(非刷卡)
    /// </summary>
    public static string DeliveryNotice { get => "EXP_RECE_DELIVERY_NOTICE"; }

    /// <summary>
    /// 退换货下单服务
    /// </summary>
    public static string CreateExchangeOrder { get => "EXP_RECE_CREATE_EXCHANGE_ORDER"; }

    /// <summary>
    /// 国际普通逆向订单
    /// </summary>
    public static string CreateReverseOrder { get => "EXP_RECE_CREATE_REVERSE_ORDER"; }

    /// <summary>
    /// 京东类型
    /// </summary>
    public static string UploadRoute { get => "EXP_RECE_UPLOAD_ROUTE"; }

    /// <summary>
    /// 国际件取消下单服务
    /// </summary>
    public static string CancelReverseOrder { get => "EXP_RECE_CANCEL_REVERSE_ORDER"; }

    /// <summary>
    /// 运单号查询
    /// </summary>
    public static string QuerySfWaybill { get => "EXP_RECE_QUERY_SFWAYBILL"; }
}
