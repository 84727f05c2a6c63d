using Microsoft.Extensions.Logging;
using Belnoria.WedaDataSource.Services.Belnoria;
using Belnoria.WedaDataSource.Services.RankCert;
using Bralaria.Express.Sf.DbContexts.SfExpressDb;
using Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities;
using Bralaria.Express.Sf.ExpressDeliveryAPI.RegistrationInquiry.OrderStatePush;
using Bralaria.Express.Sf.ExpressDeliveryAPI.RegistrationInquiry.RoutePush;
using System.Globalization;
using System.Text.Json;

namespace Bralaria.Express.Sf.ExpressDeliveryAPI.RegistrationInquiry;

/// <summary>
/// Receives route and order-state pushes and stores each item as one row. Both methods answer
/// "0000" on success and "10000" with a message on any failure; they do not throw.
/// </summary>
public class RegistrationInquiryApi(SfExpressDbContext dbContext, IRankCertWedaDbService rankCertDbService, IBelnoriaDbService belnoriaDbService, ILogger<RegistrationInquiryApi> logger) : IRegistrationInquiryApi
{
    private readonly SfExpressDbContext _dbContext = dbContext;
    private readonly IRankCertWedaDbService _rankCertDbService = rankCertDbService;
    private readonly IBelnoriaDbService _belnoriaDbService = belnoriaDbService;
    private readonly ILogger<RegistrationInquiryApi> _logger = logger;

    /// <summary>
    /// Maps a numeric route op code to its status group and operation name. The initializer adds
    /// entries one by one, so a repeated key throws ArgumentException whenever an instance is
    /// created. Codes missing from this table are still stored, under "未知状态".
    /// </summary>
    private readonly Dictionary<int, RouteOperation> _operations = new()
        {
            {50, new RouteOperation("已揽收", "顺丰已收件")},
            {51, new RouteOperation("已揽收", "一票多件的子件")},
            {54, new RouteOperation("已揽收", "上门收件")},
            {127, new RouteOperation("已揽收", "寄件客户将快件放至丰巢")},
            {188, new RouteOperation("已揽收", "KC揽收")},
            {214, new RouteOperation("已揽收", "星管家收件")},
            {43, new RouteOperation("已揽收", "收件入仓")},
            {651, new RouteOperation("已揽收", "SLC已揽件")},
            {655, new RouteOperation("已揽收", "合作点收件")},
            {656, new RouteOperation("已揽收", "合作点交接给顺丰")},
            {700, new RouteOperation("已揽收", "拍照收件")},
            {701, new RouteOperation("已揽收", "一票多件拍照收件")},
            {84, new RouteOperation("已揽收", "重量复核")},
            {850, new RouteOperation("已揽收", "集收")},
            {851, new RouteOperation("已揽收", "集收")},
            {950, new RouteOperation("已揽收", "快速收件")},
            {131, new RouteOperation("取消寄件", "快递员从丰巢收件失败")},
            {215, new RouteOperation("取消寄件", "星管家退件给客户")},
            {660, new RouteOperation("取消寄件", "合作点退件给客户")},
            {31, new RouteOperation("运输中", "快件到达 【XXX集散中心】")},
            {302, new RouteOperation("运输中", "车辆发车")},
            {304, new RouteOperation("运输中", "离开经停点")},
            {36, new RouteOperation("运输中", "封车操作")},
            {10, new RouteOperation("运输中", "办事处发车/中转发车/海关发车/机场发货")},
            {105, new RouteOperation("运输中", "航空起飞")},
            {106, new RouteOperation("运输中", "航空落地")},
            {11, new RouteOperation("运输中", "办事处到车/中转到车/海关到车/机场提货")},
            {136, new RouteOperation("运输中", "落地配装车")},
            {137, new RouteOperation("运输中", "落地配卸车")},
            {14, new RouteOperation("运输中", "货件已放行")},
            {147, new RouteOperation("运输中", "整车在途")},
            {186, new RouteOperation("运输中", "KC装车")},
            {187, new RouteOperation("运输中", "KC卸车")},
            {189, new RouteOperation("运输中", "KC快件交接")},
            {190, new RouteOperation("运输中", "无人车发车")},
            {405, new RouteOperation("运输中", "船舶离港")},
            {406, new RouteOperation("运输中", "船舶到港")},
            {407, new RouteOperation("运输中", "接驳点收件出仓")},
            {41, new RouteOperation("运输中", "交收件联(二程接驳收件)")},
            {46, new RouteOperation("运输中", "二程接驳收件")},
            {570, new RouteOperation("运输中", "铁路发车")},
            {571, new RouteOperation("运输中", "铁路到车")},
            {614, new RouteOperation("运输中", "清关时效延长")},
            {623, new RouteOperation("运输中", "海关数据放行")},
            {631, new RouteOperation("运输中", "新单退回")},
            {843, new RouteOperation("运输中", "集收入库")},
            {847, new RouteOperation("运输中", "二程接驳")},
            {88, new RouteOperation("运输中", "外资航空起飞")},
            {89, new RouteOperation("运输中", "外资航空落地")},
            {921, new RouteOperation("运输中", "晨配在途")},
            {96, new RouteOperation("运输中", "整车发货")},
            {98, new RouteOperation("运输中", "代理路由信息")},
            {30, new RouteOperation("运输中", "快件在【XXX营业点】已装车,准备发往 【XXX集散中心】")},
            {606, new RouteOperation("运输中", "清关完成")},
            {64, new RouteOperation("运输中", "晨配转出")},
            {65, new RouteOperation("运输中", "晨配转入")},
            {86, new RouteOperation("运输中", "晨配装车")},
            {87, new RouteOperation("运输中", "晨配卸车")},
            {930, new RouteOperation("运输中", "外配装车")},
            {931, new RouteOperation("运输中", "外配卸车")},
            {932, new RouteOperation("运输中", "外配交接")},
            {626, new RouteOperation("转寄", "到转第三方快递")},
            {627, new RouteOperation("转寄", "寄转第三方快递")},
            {648, new RouteOperation("转寄", "快件已退回/转寄,新单号为: XXX")},
            {99, new RouteOperation("转寄", "应客户要求,快件正在转寄中")},
            {604, new RouteOperation("海关通关中", "CFS清关")},
            {605, new RouteOperation("海关通关中", "运力抵达口岸")},
            {619, new RouteOperation("海关通关中", "检疫查验")},
            {620, new RouteOperation("海关通关中", "检疫待查")},
            {34, new RouteOperation("准备派送", "滞留件出仓")},
            {122, new RouteOperation("准备派送", "加时区域派件出仓")},
            {123, new RouteOperation("准备派送", "快件正送往顺丰店/站")},
            {125, new RouteOperation("准备派送", "快递员派件至丰巢")},
            {126, new RouteOperation("准备派送", "快递员取消派件将快件取出丰巢")},
            {130, new RouteOperation("准备派送", "快件到达顺丰店/站")},
            {208, new RouteOperation("准备派送", "代理交接")},
            {211, new RouteOperation("准备派送", "星管家派件交接")},
            {212, new RouteOperation("准备派送", "星管家派送")},
            {47, new RouteOperation("准备派送", "二程接驳派件")},
            {607, new RouteOperation("准备派送", "代理收件")},
            {630, new RouteOperation("准备派送", "落地配派件出仓")},
            {634, new RouteOperation("准备派送", "港澳台二程接驳派件")},
            {642, new RouteOperation("准备派送", "门市/顺丰站快件上架")},
            {657, new RouteOperation("准备派送", "合作点从顺丰交接")},
            {664, new RouteOperation("准备派送", "客户接触点交接")},
            {678, new RouteOperation("准备派送", "快件到达驿站")},
            {844, new RouteOperation("准备派送", "配送出库")},
            {880, new RouteOperation("准备派送", "上门派件")},
            {933, new RouteOperation("准备派送", "外配出仓")},
            {44, new RouteOperation("准备派送", "我们正在为您的快件分配最合适的快递员，请您稍等")},
            {204, new RouteOperation("准备派送", "派件责任交接")},
            {33, new RouteOperation("待派送滞留", "派件异常原因")},
            {15, new RouteOperation("待派送滞留", "海关查验")},
            {16, new RouteOperation("待派送滞留", "正式报关待申报")},
            {17, new RouteOperation("待派送滞留", "海关待查")},
            {18, new RouteOperation("待派送滞留", "海关扣件")},
            {611, new RouteOperation("待派送滞留", "理货异常")},
            {612, new RouteOperation("待派送滞留", "暂存口岸待申报")},
            {613, new RouteOperation("待派送滞留", "海关放行待补税")},
            {621, new RouteOperation("待派送滞留", "检疫扣件")},
            {66, new RouteOperation("待派送滞留", "中转批量滞留")},
            {70, new RouteOperation("待派送滞留", "由于XXX原因 派件不成功")},
            {72, new RouteOperation("待派送滞留", "标记异常")},
            {77, new RouteOperation("待派送滞留", "中转滞留")},
            {833, new RouteOperation("待派送滞留", "滞留件入仓")},
            {934, new RouteOperation("待派送滞留", "外配异常")},
            {658, new RouteOperation("已派送成功", "合作点已派件")},
            {679, new RouteOperation("已派送成功", "驿站完成派件")},
            {870, new RouteOperation("已派送成功", "非正常派件")},
            {935, new RouteOperation("已派送成功", "外配签收")},
            {97, new RouteOperation("已派送成功", "整车签收")},
            {80, new RouteOperation("已派送成功", "已签收,感谢使用顺丰,期待再次为您服务")},
            {8000, new RouteOperation("已派送成功", "在官网\"运单资料&签收图\",可查看签收人信息")}
        };

    private readonly Dictionary<string, string> _statusCodeMap = new()
        {
            //根据过往文档，推断所属标记 如 40001 或 40037
            {"04", "调度失败/等待" },
            {"04-40001", "调度成功+收派员信息" },
            {"04-40037", "下单已接收" },
            {"04-40002-40021", "电话号码异常(电话错误/空号/停机)"},
            {"04-40002-40022", "无法进入客户处,且客户不愿出来" },
            {"04-40002-40004", "暂未联系上客户(电话无人接听/无法接通/关机)"},
            {"04-40002-40005", "经客户同意,更改收派时间"},
            {"04-40002-40027", "天气原因,延误收派件" },
            {"04-40002-40028", "交通原因,延误收派件" },
            {"04-40002-40031", "不符合收件要求,无法揽收"},
            { "04-40002-40014", "客户取消寄件"},
            { "04-40002-40015", "客户重复下单" },
            { "04-40002-40016", "下错单需转单" },
            { "04-40002-40035", "工作量过大,延误收派件" },
            { "04-40002-40036", "重货需转单" },

            { "00-40045-1000", "调度取消订单" },
            { "00-2000", "客户已取消订单" },

            {"05-40003", "已正常收件状态" },
            {"04-40002-40065", "订单超时结束" },
            { "00-40065", "订单超时结束" },
            { "00-20001", "订单取消"},
            {"04-40019", "已取件" },
            {"00-40045-40054", "人工审补消单"},
            {"00-40045-40046", "人工补审消单"},
            {"00-40070", "因疫情交通管控，当地暂时无法提供收派服务"},
            {"00-40071", "取消未支付" }
        };

    public async Task<RoutePushResponse> RoutePushAsync(RoutePushRequest request)
    {
        // Built up front, but returned only after SaveChangesAsync succeeds.
        var successRoutePushResponse = new RoutePushResponse
        {
            ReturnCode = "0000",
            ReturnMsg = "成功"
        };
        try
        {
            //消息公共部分
            _logger.LogWarning("=================================收到[路由]推送请求=================================");
            // The whole request is logged before any check, so rejected pushes also appear in the
            // log.
            var requestStr = JsonSerializer.Serialize(request);
            _logger.LogWarning("路由推送请求:");
            _logger.LogWarning(requestStr);
            // A missing Body or WaybillRoute list is rejected with "10000". An empty list passes,
            // and the method returns success with nothing stored.
            if (request.Body == null)
            {
                return new RoutePushResponse
                {
                    ReturnCode = "10000",
                    ReturnMsg = "request.Body is null"
                };
            }
            else if (request.Body != null && request.Body.WaybillRoutes == null)
            {
                return new RoutePushResponse
                {
                    ReturnCode = "10000",
                    ReturnMsg = "request.Body.WaybillRoutes or request.Body is null"
                };
            }
            else
            {
                _logger.LogWarning($"路由数量:{request.Body.WaybillRoutes.Count}");
                var routes = request.Body.WaybillRoutes;
                foreach (var route in routes)
                {
                    // Lists every property through reflection, one per line.
                    _logger.LogWarning(route.ToString());
                    //处理每个路由信息。例如，保存到数据库或执行其他业务逻辑。
                    DateTime acceptTime = DateTime.Parse(route.AcceptTime, CultureInfo.InvariantCulture);
                    // int.Parse throws on a null or non-numeric OpCode, which fails the whole
                    // batch. A numeric code that is not in _operations falls back to the unknown
                    // entry. Leading zeros parse, so "080" finds key 80.
                    var routeOperation = _operations.TryGetValue(int.Parse(route.OpCode), out var operation)
                        ? operation : new RouteOperation("未知状态", "未知操作) ");

                    // This compares the raw text, not the parsed number, so only the exact string
                    // "80" triggers the sign-status update.
                    if (route.OpCode == "80")
                    {
                        //签收状态更新
                        try
                        {
                            // Both services receive the raw AcceptTime string, not the parsed
                            // value. These calls run before the batch is saved, so they take
                            // effect even if a later route throws and no rows are stored.
                            await _rankCertDbService.UpdateExpressSignedStatusToWedaByWaybillNo(route.Mailno, route.AcceptTime);
                            await _belnoriaDbService.UpdateExpressSignedStatusToWedaByWaybillNo(route.Mailno, route.AcceptTime);
                        }
                        catch (Exception ex)
                        {
                            // The exception is logged and not rethrown, so a failed sign update
                            // does not stop the route row from being stored.
                            _logger.LogError("更新签收状态到微搭失败, 顺丰运单号: {0}, 异常: {1}", route.Mailno, ex.ToString());
                        }

                    }
                    // AddAsync only tracks the entity. Rows are written by the single
                    // SaveChangesAsync after the loop; if an exception occurs before it, this call
                    // writes none of the batch.
                    await _dbContext.WaybillRouteInfos.AddAsync(new WaybillRouteInfo
                    {
                        Mailno = route.Mailno,
                        AcceptAddress = route.AcceptAddress,
                        ReasonName = route.ReasonName,
                        OrderId = route.OrderId,
                        AcceptTime = acceptTime,
                        Remark = route.Remark,
                        OpCode = route.OpCode,
                        SfId = route.Id,
                        ReasonCode = route.ReasonCode,
                        OpDescription = routeOperation.OpName,
                        Status = routeOperation.Status
                    });
                }
                await _dbContext.SaveChangesAsync();
                return successRoutePushResponse;
            }
        }
        catch (Exception e)
        {
            // Any exception, whether from parsing, the lookup or the database, becomes "10000"
            // with the full exception text as the message.
            return new RoutePushResponse
            {
                ReturnCode = "10000",
                ReturnMsg = e.ToString()
            };
        }
    }
    public async Task<OrderStatePushResponse> OrderStatePushAsync(OrderStatePushRequest request)
    {
        var successOrderStatePushResponse = new OrderStatePushResponse
        {
            ReturnCode = "0000",
            ReturnMsg = "成功"
        };
        try
        {
            // The request is serialized for the log before the list is checked.
            string requestStr = JsonSerializer.Serialize(request);

            //消息公共部分
            _logger.LogWarning("=================================收到[订单状态]推送请求=================================");
            // Only the first state's numbers are logged here. The others appear only in the full
            // dump below.
            _logger.LogWarning($"顺丰运单号：{request.OrderStates?.FirstOrDefault()?.WaybillNo}" +
                $" 客户订单号：{request.OrderStates?.FirstOrDefault()?.OrderNo}");
            _logger.LogWarning($"请求内容：");
            _logger.LogWarning(requestStr);
            //订单状态
            if (request.OrderStates == null || !request.OrderStates.Any())
            {
                // A null or empty list is rejected and nothing is written.
                return new OrderStatePushResponse
                {
                    ReturnCode = "10000",
                    ReturnMsg = "request.OrderStates list length 0"
                };
            }

            // 创建并填充OrderStateInfo列表
            List<OrderStateInfo> orderStates = request.OrderStates.Select(orderState => new OrderStateInfo
            {
                RequestId = Guid.Parse(request.RequestId),
                TimeStamp = DateTime.Parse(orderState.LastTime, CultureInfo.InvariantCulture),
                WaybillNo = orderState.WaybillNo,
                OrderNo = orderState.OrderNo,
                OrderStateCode = orderState.OrderStateCode,
                OrderStateDesc = orderState.OrderStateDesc,
                EmpCode = orderState.EmpCode,
                EmpPhone = orderState.EmpPhone,
                NetCode = orderState.NetCode,
                LastTime = orderState.LastTime,
                BookTime = orderState.BookTime,
                CarrierCode = orderState.CarrierCode
            }).ToList();

            // ToList has already run the whole projection. A bad RequestId (Guid.Parse) or
            // LastTime (DateTime.Parse) in any item therefore throws before anything is added, and
            // the push is rejected as a whole. Every row gets the same RequestId.
            foreach (var orderState in orderStates)
            {
                await _dbContext.OrderStateInfos.AddAsync(orderState);
            }
            // A single save covers all items of the push.
            await _dbContext.SaveChangesAsync();
            return successOrderStatePushResponse;
        }
        catch (Exception e)
        {
            return new OrderStatePushResponse
            {
                ReturnCode = "10000",
                ReturnMsg = e.ToString()
            };
        }
    }
    private string GetStatusDescription(string code)
    {
        if (_statusCodeMap.TryGetValue(code, out var description))
        {
            return description;
        }
        // 如果找不到对应的状态码，返回一个默认或错误信息
        _logger.LogError($"状态码 {code} 未找到对应的描述。");
        return "未知状态码";
    }
}
