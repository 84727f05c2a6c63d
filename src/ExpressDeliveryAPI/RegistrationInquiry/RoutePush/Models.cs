/*
 * Models for route push messages. RoutePushRequest wraps a Body whose "WaybillRoute" key holds a
 * list of WaybillRoute entries, each one a routing event with every value kept as a string.
 * RoutePushResponse is the reply, and RouteOperation pairs a status with an operation name.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Bralaria.Express.Sf.ExpressDeliveryAPI;


namespace Bralaria.Express.Sf.ExpressDeliveryAPI.RegistrationInquiry.RoutePush
{
    public class RouteOperation
    {
        public RouteOperation(string status, string opName)
        {
            Status = status;
            OpName = opName;
        }
        public string Status { get; set; }
        public string OpName { get; set; }
    }

    /// <summary>
    /// 路由推送返回
    /// </summary>
    public class RoutePushResponse
    {
        /// <summary>
        /// The reply uses snake_case keys, return_code and return_msg, unlike the camelCase keys of
        /// the route entries.
        /// </summary>
        [JsonPropertyName("return_code")]
        [System.ComponentModel.DataAnnotations.Required]
        public string ReturnCode { get; set; }

        [JsonPropertyName("return_msg")]
        [System.ComponentModel.DataAnnotations.Required]
        public string ReturnMsg { get; set; }
    }

    public class WaybillRoute
    {
        [JsonPropertyName("mailno")]
        public string Mailno { get; set; }

        [JsonPropertyName("acceptAddress")]
        public string AcceptAddress { get; set; }

        [JsonPropertyName("reasonName")]
        public string ReasonName { get; set; }

        [JsonPropertyName("orderid")]
        public string OrderId { get; set; }

        [JsonPropertyName("acceptTime")]
        public string AcceptTime { get; set; }

        [JsonPropertyName("remark")]
        public string Remark { get; set; }

        [JsonPropertyName("opCode")]
        public string OpCode { get; set; }

        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("reasonCode")]
        public string ReasonCode { get; set; }

        /// <summary>
        /// Builds a multi-line dump with one "Name: value" line for each public property found by
        /// reflection, so new properties appear without editing this method. A null value prints as
        /// "Name: " with nothing after it. Line order follows GetProperties, which does not
        /// guarantee an order.
        /// </summary>
        public override string ToString()
        {

            PropertyInfo[] properties = this.GetType().GetProperties();
            StringBuilder sb = new StringBuilder();
            foreach (PropertyInfo property in properties)
            {
                object value = property.GetValue(this, null);
                sb.AppendLine(property.Name + ": " + value);
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// 路由推送请求
    /// </summary>
    public class RoutePushRequest
    {
        /// <summary>
        /// The keys "Body" and "WaybillRoute" are PascalCase, unlike the other keys in this file.
        /// </summary>
        [JsonPropertyName("Body")]
        public Body Body { get; set; }


    }
    public class Body
    {
        /// <summary>
        /// 路由推送主体
        /// </summary>
        [JsonPropertyName("WaybillRoute")]
        public List<WaybillRoute> WaybillRoutes { get; set; }


    }
}
