/*
 * Holds a PDF download link and its expiry time; Url may be null.
 */
using System;

namespace Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities;

/// <summary>
/// 快递PDF下载 URL
/// </summary>
public class ExpressPdfDownLoadUrl: BaseEntity
{
    public string? Url { get; set; }

    public DateTime ExpireTime { get; set; }
}
