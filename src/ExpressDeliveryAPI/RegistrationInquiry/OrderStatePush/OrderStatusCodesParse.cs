/*
 * Creates an NLog logger named after this class when constructed and keeps it for the instance.
 */
using NLog;
using Bralaria.Express.Sf.ExpressDeliveryAPI;

namespace Bralaria.Express.Sf.ExpressDeliveryAPI.RegistrationInquiry.OrderStatePush
{
    /// <summary>
    /// 订单状态码解析转换
    /// </summary>
    public class OrderStatusCodesParse
    {
        private readonly Logger _nLogger;
        public OrderStatusCodesParse()
        {
            _nLogger = LogManager.GetCurrentClassLogger();
        }
    }
}
