/*
 * A reference table of the errors the order-creation call can return. Each entry pairs a numeric
 * ErrorCode with a Chinese description, an English description and a suggestion that names the
 * request field to change. The suggestions use the JSON keys that OrderCreateRequest sends, such
 * as monthlyCard, serviceList, payMethod, expressTypeId, totalWeight and cargoDetails, so a code
 * can be traced back to a property through its JsonPropertyName. The table lives in a private
 * instance field that the collection initializer fills in order, so each instance of the class
 * builds its own list.
 */
using System.Collections.Generic;

namespace Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderCreate
{
    // 错误码日志参考
    internal class OrderCreateErrorCodes
    {
        /// <summary>
        /// The entries are not sorted by code: 8053, 8052 and 8051 come after 8247, and 20012 comes
        /// before 20011. Any lookup therefore has to match on ErrorCode and not rely on position or
        /// a binary search. No code appears twice, so a match by code finds at most one entry. The
        /// numbers have gaps (1013 is absent, for example), and such a code has no entry at all.
        /// </summary>
        private List<OrderCreateErrorCode> errorCodeList = new()
        {
            new OrderCreateErrorCode()
            {
                // Codes in the same family can share a suggestion and differ only by the number.
                // For example, 1010 and 1014 both say "address不能为空", but 1010 to 1012 concern the
                // shipper and 1014 to 1016 the receiver. Several entries, such as 8096 and 8114,
                // carry Chinese text only. Some suggestions set limits that the request model does
                // not check: 6126 asks for a 10-digit monthlyCard while MonthlyCard allows up to
                // 20 characters; 8067 and 8117 cap parcels at 307; 20012 caps totalWeight at 300
                // kg for timed delivery.
                ErrorCode = 1010,
                ErrorDescriptionCN = "寄件地址不能为空",
                ErrorDescriptionEN = "Shipper‘s address is required.",
                Suggestion = "address不能为空",
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 1011,
                ErrorDescriptionCN = "寄件联系人不能为空",
                ErrorDescriptionEN = "Shipper‘s contract name is required.",
                Suggestion = "contact不能为空",
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 1012,
                ErrorDescriptionCN = "寄件电话不能为空",
                ErrorDescriptionEN = "Shipper‘s telephone number is required.",
                Suggestion = "mobile和tel不能都为空",
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 1014,
                ErrorDescriptionCN = "到件地址不能为空",
                ErrorDescriptionEN = "Receiver‘s adress is required.",
                Suggestion = "address不能为空",
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 1015,
                ErrorDescriptionCN = "到件联系人不能为空",
                ErrorDescriptionEN = "Receiver‘s contact name is required.",
                Suggestion = "contact不能为空",
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 1016,
                ErrorDescriptionCN = "到件电话不能为空",
                ErrorDescriptionEN = "Receiver‘s telephone number is required.",
                Suggestion = "mobile和tel不能都为空",
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 1020,
                ErrorDescriptionCN = "出口件邮编不能为空",
                ErrorDescriptionEN = "Postal code is required for International shipments.",
                Suggestion = "postCode不能为空",
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 1023,
                ErrorDescriptionCN = "拖寄物品名不能为空",
                ErrorDescriptionEN = "Commodity name is required.",
                Suggestion = "cargoDetails下面的name不能为空",
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 1028,
                ErrorDescriptionCN = "出口件时，拖寄物数量不能为空",
                ErrorDescriptionEN = "Commodity quantity is required for international shipments.",
                Suggestion = "cargoDetails下面的count不能为空",
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 1038,
                ErrorDescriptionCN = "出口件声明价值不能为空",
                ErrorDescriptionEN = "The declared value is required for International shipments.",
                Suggestion = "cargoDeclaredValue不能为空",
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 6126,
                ErrorDescriptionCN = "月结卡号不合法",
                ErrorDescriptionEN = "Invalid credit account number.",
                Suggestion = "monthlyCard月结卡号必须为10位数字",
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 6127,
                ErrorDescriptionCN = "增值服务名不能为空",
                ErrorDescriptionEN = "AVS name is required.",
                Suggestion = "serviceList下面的name为空",
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 6128,
                ErrorDescriptionCN = "增值服务名不合法",
                ErrorDescriptionEN = "Invalid AVS name.",
                Suggestion = "serviceList 下面name传值不正确",
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 6130,
                ErrorDescriptionCN = "体积参数不合法",
                ErrorDescriptionEN = "Invalid Volume Parameters",
                Suggestion = "volume传参不正确",
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 6138,
                ErrorDescriptionCN = "代收货款金额传入错误",
                ErrorDescriptionEN = "COD amount data error.",
                Suggestion = "serviceList中name为COD 对应的value为数字",
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 6139,
                ErrorDescriptionCN = "代收货款金额小于0错误",
                ErrorDescriptionEN = "Error! COD amount is less than 0.",
                Suggestion = "serviceList中name为COD 对应的value必须大于0",
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 6200,
                ErrorDescriptionCN = "国际件寄方邮编不能为空",
                ErrorDescriptionEN = "The shipper postal code is required for International shipment.",
                Suggestion = "postCode不能为空",
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 6201,
                ErrorDescriptionCN = "国际件到方邮编不能为空",
                ErrorDescriptionEN = "The receiver postal code is required for International shipment.",
                Suggestion = "postCode不能为空",
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 6202,
                ErrorDescriptionCN = "国际件货物数量不能为空",
                ErrorDescriptionEN = "The cargo quantity is required for International shipment.",
                Suggestion = "cargoDetails下面的count不能为空",
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 6203,
                ErrorDescriptionCN = "国际件货物单位不能为空",
                ErrorDescriptionEN = "The cargo unit is required for International shipment.",
                Suggestion = "cargoDetails下面的unit不能为空",
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 6204,
                ErrorDescriptionCN = "国际件货物单位重量不能为空",
                ErrorDescriptionEN = "The cargo unit weight is required for International shipment.",
                Suggestion = "cargoDetails下面的weight不能为空",
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 6205,
                ErrorDescriptionCN = "国际件货物单价不能为空",
                ErrorDescriptionEN = "The cargo unit value is required for International shipment.",
                Suggestion = "cargoDetails下面的amount不能为空",
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 6206,
                ErrorDescriptionCN = "国际件货物币种不能为空",
                ErrorDescriptionEN = "The cargo currency is required for International shipment.",
                Suggestion = "cargoDetails下面的currency不能为空",
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 6207,
                ErrorDescriptionCN = "国际件原产地不能为空",
                ErrorDescriptionEN = "Origin code is required for International shipment.",
                Suggestion = "cargoDetails下面的sourceArea不能为空",
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 8016,
                ErrorDescriptionCN = "重复下单",
                ErrorDescriptionEN = "Duplicated order ID.",
                Suggestion = "orderId不能重复",
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 8027,
                ErrorDescriptionCN = "不存在的业务模板",
                ErrorDescriptionEN = "Business template does not exist.",
                Suggestion = "bizTemplateCode传入了不存在的模板 或者传空了",
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 8067,
                ErrorDescriptionCN = "超过最大能申请子单号数量",
                ErrorDescriptionEN = "Exceed the maximum number of the available sub waybills.",
                Suggestion = "下单接口默认最大申请子单号数量为307个"
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 8096,
                ErrorDescriptionCN = "您的预约超出今日营业时间，无法上门收件。",
                ErrorDescriptionEN = "",
                Suggestion = "sendStartTm传工作时间。或者isDocall传0"
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 8114,
                ErrorDescriptionCN = "传入了不可发货的月结卡号",
                ErrorDescriptionEN = "",
                Suggestion = "联系销售经理增加该月结卡号下单权限"
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 8117,
                ErrorDescriptionCN = "下单包裹不能大于307个",
                ErrorDescriptionEN = "",
                Suggestion = "下单接口默认最大申请子单号数量为307个"
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 8119,
                ErrorDescriptionCN = "月结卡号不存在或已失效",
                ErrorDescriptionEN = "",
                Suggestion = "传入的monthlyCard不存在或已失效"
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 8194,
                ErrorDescriptionCN = "跨境件必须包含申明价值和币别",
                ErrorDescriptionEN = "Cross-border items must include a declared value and currency.",
                Suggestion = "跨境件申明价值（declaredValue）和申明价值币别（declaredValueCurrency）必须要传"
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 8196,
                ErrorDescriptionCN = "信息异常",
                ErrorDescriptionEN = "",
                Suggestion = "收件或者寄件电话号码黑名单"
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 8247,
                ErrorDescriptionCN = "运单号不合法",
                ErrorDescriptionEN = "Please verify whether the waybill number is SF's waybill number (note that SF production environment test environment Fengqiao's single cannot be mixed)",
                Suggestion = "请核实运单号是否是顺丰运单号（注意顺丰生产环境 测试环境 丰桥上面的单不能混用）"
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 8053,
                ErrorDescriptionCN = "目的地不在定时派送服务范围内",
                ErrorDescriptionEN = "",
                Suggestion = "到件地址不支持定时派送。可以去掉定时派送（IN26）增值服务"
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 8052,
                ErrorDescriptionCN = "原寄地不在定时派送服务范围内",
                ErrorDescriptionEN = "",
                Suggestion = "寄件地址不支持定时派送。可以去掉定时派送（IN26）增值服务"
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 8051,
                ErrorDescriptionCN = "定时派送不在时效范围内，下单失败",
                ErrorDescriptionEN = "",
                Suggestion = "传入的时间不在时效范围内，可以根据返回响应的时间段来传值"
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 8179,
                ErrorDescriptionCN = "卡号下未查到关联相应协议",
                ErrorDescriptionEN = "",
                Suggestion = "需要找销售签订对应的产品协议"
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 8177,
                ErrorDescriptionCN = "类似 （正值运力高峰期，普通会员（非会员）的寄件通道预约已满，敬请谅解） 提示语组成 BPS：策略编号",
                ErrorDescriptionEN = "",
                Suggestion = "高峰管控"
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 20012,
                ErrorDescriptionCN = "定时派送服务不支持重量超过300KG的快件",
                ErrorDescriptionEN = "",
                Suggestion = "totalWeight不能超过300kg"
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 20011,
                ErrorDescriptionCN = "产品与定时派送服务时间段不匹配",
                ErrorDescriptionEN = "",
                Suggestion = "修改TDELIVERY增值服务value1传值"
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 8256,
                ErrorDescriptionCN = "部分快件产品不支持到付和寄付现结，请调整付款方式后下单",
                ErrorDescriptionEN = "",
                Suggestion = "付款方式payMethod传1 3 并且monthlyCard需要传值"
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 20035,
                ErrorDescriptionCN = "托寄物违禁品不可收寄",
                ErrorDescriptionEN = "",
                Suggestion = "修改托寄物cargoDetails的name"
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 20036,
                ErrorDescriptionCN = "适用产品不满足",
                ErrorDescriptionEN = "",
                Suggestion = "更改产品expressTypeId重新下单，如不行，请联系顺丰销售业务经理处理"
            },
            new OrderCreateErrorCode()
            {
                ErrorCode = 8057,
                ErrorDescriptionCN = "快件类型为空或未配置",
                ErrorDescriptionEN = "expressTypeId is empty or not configured",
                Suggestion = "expressTypeId不正确，请参看《快件产品类别表》"
            },

        };



    }
}
