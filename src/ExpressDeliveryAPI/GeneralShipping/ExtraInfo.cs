using System.Text.Json.Serialization;
using Bralaria.Express.Sf.ExpressDeliveryAPI;

namespace Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping
{
    /// <summary>
    /// 额外信息
    /// </summary>
    public class ExtraInfo : SerializableBase
    {
        /// <summary>
        /// 附加属性名
        /// </summary>
        [JsonPropertyName("attrName")]
        [System.ComponentModel.DataAnnotations.StringLength(256, ErrorMessage = "AttrName can't be longer than 256 characters.")]
        public string AttrName { get; set; }

        /// <summary>
        /// 附加属性值
        /// </summary>
        [JsonPropertyName("attrVal")]
        [System.ComponentModel.DataAnnotations.StringLength(1024, ErrorMessage = "AttrVal can't be longer than 1024 characters.")]
        public string AttrVal { get; set; }
    }
}
