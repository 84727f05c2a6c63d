using Bralaria.Express.Sf.ExpressDeliveryAPI;

namespace Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping
{
    /// <summary>
    /// 证件类型
    /// </summary>
    public class CertTypes
    {
        /// <summary>
        /// 010
        /// </summary>
        public string 海关进出口号 { get; set; } = "010";

        /// <summary>
        /// 011
        /// </summary>
        public string 法人番号 { get; set; } = "011";

        /// <summary>
        /// 001
        /// </summary>
        public string 身份证 { get; set; } = "001";

        /// <summary>
        /// 002
        /// </summary>
        public string 护照 { get; set; } = "002";

        /// <summary>
        /// 003
        /// </summary>
        public string 军官证 { get; set; } = "003";

        /// <summary>
        /// 004
        /// </summary>
        public string 警察证 { get; set; } = "004";

        /// <summary>
        /// 005
        /// </summary>
        public string 港澳通行证 { get; set; } = "005";

        /// <summary>
        /// 006
        /// </summary>
        public string 台湾通行证 { get; set; } = "006";

        /// <summary>
        /// 007
        /// </summary>
        public string 统一社会信用代码 { get; set; } = "007";

        /// <summary>
        /// 008
        /// </summary>
        public string 海关注册编码 { get; set; } = "008";

        /// <summary>
        /// 001
        /// </summary>
        public string 台湾身份证 { get; set; } = "001";

        /// <summary>
        /// 002
        /// </summary>
        public string 台湾护照 { get; set; } = "002";

        /// <summary>
        /// 009
        /// </summary>
        public string 统编号 { get; set; } = "009";

        /// <summary>
        /// 012
        /// </summary>
        public string 进口商号码 { get; set; } = "012";

        /// <summary>
        /// 013
        /// </summary>
        public string 纳税账号 { get; set; } = "013";

        /// <summary>
        /// 014
        /// </summary>
        public string 社会安全号码 { get; set; } = "014";

        /// <summary>
        /// 028
        /// </summary>
        public string IOSS号 { get; set; } = "028";

        /// <summary>
        /// 015
        /// </summary>
        public string 经营者注册和识别号码 { get; set; } = "015";

        /// <summary>
        /// 016
        /// </summary>
        public string 个人清关代码 { get; set; } = "016";

        /// <summary>
        /// 016
        /// </summary>
        public string 生日 { get; set; } = "016";

        /// <summary>
        /// 017
        /// </summary>
        public string 企业清关代码 { get; set; } = "017";

        /// <summary>
        /// 018
        /// </summary>
        public string 公司营业执照号 { get; set; } = "018";

        /// <summary>
        /// 002
        /// </summary>
        public string 印度护照 { get; set; } = "002";

        /// <summary>
        /// 019
        /// </summary>
        public string 印度公民身份识别卡 { get; set; } = "019";

        /// <summary>
        /// 020
        /// </summary>
        public string 个人永久账户纳税号 { get; set; } = "020";

        /// <summary>
        /// 021
        /// </summary>
        public string 进出口注册号码 { get; set; } = "021";

        /// <summary>
        /// 022
        /// </summary>
        public string 货物服务税号 { get; set; } = "022";

        /// <summary>
        /// 020
        /// </summary>
        public string 公司永久账户纳税号 { get; set; } = "020";
    }
}
