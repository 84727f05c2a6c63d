using System.Threading.Tasks;

namespace Bralaria.Express.Sf.OAuth2
{
    /// <summary>
    /// 用于管理顺丰API的访问令牌
    /// </summary>
    public interface ISfTokenManagerService
    {
        /// <summary>
        /// 获取访问令牌
        /// 
        /// 此方法作为顺丰API访问的前置工作，确保用户持有有效的访问令牌不能重复请求
        /// </summary>
        /// <returns>访问令牌</returns>
         Task<string> GetTokenAsync();
    }
}
