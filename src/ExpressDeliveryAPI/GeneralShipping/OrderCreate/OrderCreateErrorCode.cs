/*
 * Plain internal record of one error entry: a numeric code, its Chinese and English descriptions,
 * and a suggested remedy.
 */
using System.ComponentModel.DataAnnotations;

namespace Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderCreate;

internal class OrderCreateErrorCode
{
    public int ErrorCode { get; set; }

    public string ErrorDescriptionCN { get; set; }

    public string ErrorDescriptionEN { get; set; }

    public string Suggestion { get; set; }
}
