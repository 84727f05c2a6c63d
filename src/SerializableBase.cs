/*
 * A base class for models that renders an object either as the urlencoded form body the gateway
 * expects or as JSON. ToFormData walks the runtime type's public properties and names each field
 * by its JsonPropertyName attribute when present. It skips null values and turns class-typed
 * values into JSON text, so a nested payload such as msgData travels as a single form field.
 * ToJson serializes the whole object.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Bralaria.Express.Sf
{
    /// <summary>
    /// 顺丰通用json 从object格式转换为form data格式
    /// </summary>
    public abstract class SerializableBase : ISerializable
    {
        /// <summary>
        /// 从object格式转换为form data格式
        /// </summary>
        /// <returns></returns>
        public FormUrlEncodedContent ToFormData()
        {
            var content = new List<KeyValuePair<string, string>>();
            // This list includes inherited public properties. Computed getters such as
            // ApiRequest's Timestamp are evaluated at this moment.
            var properties = GetType().GetProperties();

            foreach (var prop in properties)
            {
                var value = prop.GetValue(this, null);
                if (value != null)
                {
                    // 尝试替换属性的想要的名字
                    var jsonPropertyNameAttr = prop.GetCustomAttribute<JsonPropertyNameAttribute>();
                    // JsonIgnore attributes are not consulted here. Null is the only reason a
                    // property is left out.
                    string propertyName = jsonPropertyNameAttr != null ? jsonPropertyNameAttr.Name : prop.Name;

                    string propertyValue;

                    // 判断属性值是否为对象且不是字符串
                    if (prop.PropertyType.IsClass && prop.PropertyType != typeof(string))
                    {
                        propertyValue = JsonSerializer.Serialize(value);  // 将对象序列化为JSON字符串
                    }
                    else
                    {
                        // Value types go through ToString, so a long timestamp becomes its digits
                        // and a bool becomes True or False.
                        propertyValue = value.ToString();
                    }

                    content.Add(new KeyValuePair<string, string>(propertyName, propertyValue));
                }
            }

            return new FormUrlEncodedContent(content);
        }

        /// <summary>
        /// 到Json
        /// </summary>
        /// <returns></returns>
        public string ToJson()
        {
            try
            {
                // 设置JavaScriptEncoder
                var options = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
                return JsonSerializer.Serialize(this, options);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
        }
    }
}
