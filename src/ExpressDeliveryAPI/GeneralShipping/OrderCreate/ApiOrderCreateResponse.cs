namespace Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderCreate;

/// <summary>
/// 下单响应
/// </summary>
public class ApiOrderCreateResponse : ApiResponse<ApiResultData<OrderCreateResponse>>
{
}
