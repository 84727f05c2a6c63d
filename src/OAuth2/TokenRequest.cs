using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Bralaria.Express.Sf.OAuth2;

/// <summary>
/// Token请求类.
/// </summary>
public class TokenRequest: SerializableBase
{
    /// <summary>
    /// Gets or sets the partner id.
    /// </summary>
    [JsonPropertyName("partnerID")]
    [StringLength(64, ErrorMessage = "PartnerId can't be longer than 64 characters.")]
    [Required(ErrorMessage = "PartnerId can't be null or empty.")]
    public string PartnerId { get; set; }

    /// <summary>
    /// Gets or sets the secret.
    /// </summary>
    [JsonPropertyName("secret")]
    [StringLength(50, ErrorMessage = "Secret can't be longer than 50 characters.")]
    [Required(ErrorMessage = "Secret can't be null or empty.")]
    public string Secret { get; set; }

    /// <summary>
    /// Gets the grant type.
    /// </summary>
    [JsonPropertyName("grantType")]
    [StringLength(50, ErrorMessage = "GrantType can't be longer than 50 characters.")]
    [Required(ErrorMessage = "GrantType can't be null or empty.")]
    public string GrantType => "password";
}
