/*
 * Models one tracking-route node. Its acceptTime is bound by attribute to DateTimeConverter, which
 * reads and writes the text form "yyyy-MM-dd HH:mm:ss" with the invariant culture.
 */
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.RouteQuery;

public class DateTimeConverter : JsonConverter<DateTime>
{
    public override DateTime Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // Parsing requires this exact pattern, so a value with a 'T' separator, an offset or
        // missing seconds throws FormatException. A JSON null makes GetString return null, which
        // ParseExact also rejects.
        return DateTime.ParseExact(reader.GetString(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
    }

    public override void Write(Utf8JsonWriter writer, DateTime value, JsonSerializerOptions options)
    {
        // Output uses the same pattern, so it parses back through Read, but fractional seconds and
        // the DateTime Kind are dropped.
        writer.WriteStringValue(value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
    }
}

/// <summary>
/// 路由节点
/// </summary>
public class Route: SerializableBase
{
    /// <summary>
    /// 路由节点操作时间（格式为 yyyy-MM-dd HH:mm:ss）
    /// </summary>
    [Required]
    [DataType(DataType.DateTime)]
    [JsonPropertyName("acceptTime")]
    [JsonConverter(typeof(DateTimeConverter))]
    public DateTime AcceptTime { get; set; }

    /// <summary>
    /// 路由节点操作地点
    /// </summary>
    [StringLength(100)]
    [JsonPropertyName("acceptAddress")]
    public string AcceptAddress { get; set; }

    /// <summary>
    /// 路由操作说明
    /// </summary>
    [Required]
    [StringLength(150)]
    [JsonPropertyName("remark")]
    public string Remark { get; set; }

    /// <summary>
    /// 路由节点操作码
    /// </summary>
    [Required]
    [StringLength(20)]
    [JsonPropertyName("opCode")]
    public string OpCode { get; set; }
}
