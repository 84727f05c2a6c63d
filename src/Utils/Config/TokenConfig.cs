/*
 * Token request settings extended with the token endpoint URL, which data-annotation validation
 * rejects when null or empty.
 */
using Bralaria.Express.Sf.OAuth2;
using System.ComponentModel.DataAnnotations;

namespace Bralaria.Express.Sf.Utils.Config
{
    public class TokenConfig : TokenRequest
    {
        [Required(ErrorMessage = "TokenUrl can't be null or empty.")]
        public string TokenUrl { get; set; }
    }
}
