/*
 * String codes for OrderResultQueryRequest.SearchType; getter-only, so callers cannot reassign
 * them.
 */
namespace Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderResultQuery;

public static class SearchTypes
{
    //1 正向单，2 退货单
    public static string 正向单 { get => "1"; }
    public static string 退货单 { get => "2"; }
}
