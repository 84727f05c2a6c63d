/*
 * Describes one generated waybill PDF, one row per waybill number by a unique index, with an
 * optional link to its download URL record.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities;

/// <summary>
/// 面单PDF信息
/// </summary>
public class ExpressPdfInfo:BaseEntity
{
    public string WaybillNo { get; set; } = null!;
    public string ClientCode { get; set; } = null!;
    public string RequestId { get; set; } = null!;
    public string TemplateCode { get; set; } = null!;
    public string SfDataId { get; set; } = null!;
    /// <summary>
    /// These four are optional, unlike the required identifiers above.
    /// </summary>
    public string? PdfUnionId { get; set; }
    public string? PdfPageId { get; set; }
    public string? FileType { get; set; }
    public string? FileName { get; set; }

    /// <summary>
    /// PDF 下载 URL
    /// </summary>
    public ExpressPdfDownLoadUrl? ExpressPdfDownLoadUrl { get; set; }
}
