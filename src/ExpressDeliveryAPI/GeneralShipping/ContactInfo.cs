using System.Text.Json.Serialization;
using Bralaria.Express.Sf.ExpressDeliveryAPI;

namespace Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping
{
    /// <summary>
    /// 联系信息
    /// </summary>
    public class ContactInfo : SerializableBase
    {
        /// <summary>
        /// 联系方类型
        /// </summary>
        [JsonPropertyName("contactType")]
        [System.ComponentModel.DataAnnotations.Required]
        public Enums.ContactType ContactType { get; set; }

        /// <summary>
        /// 单位名称
        /// </summary>
        [JsonPropertyName("company")]
        [System.ComponentModel.DataAnnotations.StringLength(100, ErrorMessage = "Company can't be longer than 100 characters.")]
        public string Company { get; set; }

        /// <summary>
        /// 联系人姓名
        /// </summary>
        [JsonPropertyName("contact")]
        [System.ComponentModel.DataAnnotations.StringLength(100, ErrorMessage = "Contact can't be longer than 100 characters.")]
        public string Contact { get; set; }

        /// <summary>
        /// 座机号码
        /// tel与mobile字段合一下，必填其中一个
        /// </summary>
        [JsonPropertyName("tel")]
        [System.ComponentModel.DataAnnotations.StringLength(20, ErrorMessage = "Tel can't be longer than 20 characters.")]
        public string Tel { get; set; }

        /// <summary>
        /// 手机号码
        /// </summary>
        [JsonPropertyName("mobile")]
        [System.ComponentModel.DataAnnotations.StringLength(20, ErrorMessage = "Mobile can't be longer than 20 characters.")]
        public string Mobile { get; set; }

        /// <summary>
        /// 国家，如果是国际订单,这里参考文档见"地址-国家地区代码表"
        /// </summary>
        [JsonPropertyName("country")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(30, ErrorMessage = "Country can't be longer than 30 characters.")]
        public string Country { get; set; }

        /// <summary>
        /// 省份
        /// </summary>
        [JsonPropertyName("province")]
        [System.ComponentModel.DataAnnotations.StringLength(30, ErrorMessage = "Province can't be longer than 30 characters.")]
        public string Province { get; set; }

        /// <summary>
        /// 城市
        /// </summary>
        [JsonPropertyName("city")]
        [System.ComponentModel.DataAnnotations.StringLength(100, ErrorMessage = "City can't be longer than 100 characters.")]
        public string City { get; set; }

        /// <summary>
        /// 区县
        /// </summary>
        [JsonPropertyName("county")]
        [System.ComponentModel.DataAnnotations.StringLength(30, ErrorMessage = "County can't be longer than 30 characters.")]
        public string County { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        [JsonPropertyName("address")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(200, ErrorMessage = "Address can't be longer than 200 characters.")]
        public string Address { get; set; }

        /// <summary>
        /// 邮编
        /// </summary>
        [JsonPropertyName("postCode")]
        [System.ComponentModel.DataAnnotations.StringLength(25, ErrorMessage = "PostCode can't be longer than 25 characters.")]
        public string PostCode { get; set; }

        /// <summary>
        /// 邮件地址
        /// </summary>
        [JsonPropertyName("email")]
        [System.ComponentModel.DataAnnotations.StringLength(200, ErrorMessage = "Email can't be longer than 200 characters.")]
        public string Email { get; set; }

        /// <summary>
        /// 税号
        /// </summary>
        [JsonPropertyName("taxNo")]
        [System.ComponentModel.DataAnnotations.StringLength(100, ErrorMessage = "TaxNo can't be longer than 100 characters.")]
        public string TaxNo { get; set; }

        /// <summary>
        /// 客户编码
        /// </summary>
        [JsonPropertyName("contactRemark")]
        [System.ComponentModel.DataAnnotations.StringLength(100, ErrorMessage = "ContactRemark can't be longer than 100 characters.")]
        public string ContactRemark { get; set; }

        /// <summary>
        /// 证件类型
        /// </summary>
        [JsonPropertyName("certType")]
        [System.ComponentModel.DataAnnotations.StringLength(200, ErrorMessage = "CertType can't be longer than 200 characters.")]
        public string CertType { get; set; }

        /// <summary>
        /// 证件号码
        /// </summary>
        [JsonPropertyName("certNo")]
        [System.ComponentModel.DataAnnotations.StringLength(200, ErrorMessage = "CertNo can't be longer than 200 characters.")]
        public string CertNo { get; set; }
    }
}
