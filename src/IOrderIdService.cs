namespace Bralaria.Express.Sf;

/// <summary>
/// 获取请求用的OrderId。
/// </summary>
public interface IOrderIdService
{
    /// <summary>
    /// 获取OrderId。
    /// </summary>
    Task<Guid> GetOrderIdAsync();
}
