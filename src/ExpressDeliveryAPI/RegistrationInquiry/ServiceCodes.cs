/*
 * Service code strings for the registration and push services; each is a static read-only property
 * that returns a constant, so callers get the same literal text every time.
 */
namespace Bralaria.Express.Sf.ExpressDeliveryAPI.RegistrationInquiry
{
    public class ServiceCodes
    {
        public static string RegisterRoute { get { return "EXP_RECE_REGISTER_ROUTE"; } }
        public static string RegisterWaybillPicture { get { return "EXP_RECE_REGISTER_WAYBILL_PICTURE"; } }
        public static string RoutePushService { get { return "RoutePushService"; } }
        public static string PushOrderState { get { return "PushOrderState"; } }
        public static string WaybillsFeePush { get { return "EXP_RECE_WAYBILLS_FEE_PUSH"; } }
    }
}
