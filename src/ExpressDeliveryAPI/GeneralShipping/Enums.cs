namespace Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping
{
    /// <summary>
    /// Only groups nested enums; abstract with protected constructor, so never instantiated itself.
    /// </summary>
    public abstract class Enums
    {
        protected Enums() { }

        /// <summary>
        /// 联系人类型
        /// </summary>
        public enum ContactType
        {
            /// <summary>
            /// 发件人
            /// </summary>
            Sender = 1,
            /// <summary>
            /// 收件人
            /// </summary>
            Receiver = 2
        }
    }
}
