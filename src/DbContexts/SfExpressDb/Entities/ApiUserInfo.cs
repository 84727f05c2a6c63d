using System;

namespace Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities;

/// <summary>
/// API 用户信息
/// </summary>
public class ApiUserInfo
{
    /// <summary>
    /// Not derived from BaseEntity, so it has no audit or soft-delete columns of its own.
    /// </summary>
    public Guid Id { get; set; }

    /// <summary>
    /// 用户名
    /// </summary>
    public string UserName { get; set; } = null!;
}
