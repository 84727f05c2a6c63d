/*
 * Binds the generic ApiRequest wrapper to an OrderCreateRequest payload.
 */
namespace Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderCreate;

public class ApiOrderCreateRequest : ApiRequest<OrderCreateRequest>
{
}
