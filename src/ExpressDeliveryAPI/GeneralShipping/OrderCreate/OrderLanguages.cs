/*
 * Locale codes for OrderCreateRequest.Language, which defaults to ZhCN ("zh-CN").
 */
namespace Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderCreate
{
    public static class OrderLanguages
    {
        public static string ZhCN => "zh-CN";
        public static string ZhTW => "zh-TW";
        public static string ZhHK => "zh-HK";
        public static string En => "en";
        public static string ZhMO => "zh-MO";
    }
}
