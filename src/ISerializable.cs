/*
 * Two renderings of an object: form-encoded content and JSON text.
 */
using System.Net.Http;

namespace Bralaria.Express.Sf;

/// <summary>
/// 可序列化接口
/// </summary>
public interface ISerializable
{
    FormUrlEncodedContent ToFormData();
    string ToJson();
}
