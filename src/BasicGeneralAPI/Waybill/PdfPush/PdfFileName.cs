/*
 * Splits a pushed PDF file name into its underscore-separated parts and rebuilds it.
 * PdfFileNameParser.Parse matches the name against one anchored regex and copies each named group
 * into a PdfFileName. ToString joins the parts back in the same order. WaybillApi.PdfPush uses the
 * parsed parts to fill a new database row.
 */
using System.Text.RegularExpressions;

namespace Bralaria.Express.Sf.BasicGeneralAPI.Waybill.PdfPush;

/// <summary>
/// 顺丰推送的文件名解析
/// (ClientCode)_(RequestID)_(WaybillNo)_(TemplateCode)_(DataId)_(MultConsignPdfId)_(PrintSheetId).(PdfFileType/Extension/fileType)
/// (客户编码)_(请求号)_(运单号)_(模板编码)_(sfdataid)_(面单页码id)_(面单页码id).(pdf类型)
/// </summary>
public class PdfFileName
{
    /// <summary>
    /// 客户编码
    /// </summary>
    public string ClientCode { get; set; }
    /// <summary>
    /// 请求号
    /// </summary>
    public string RequestId { get; set; }
    /// <summary>
    /// S代表使用顺丰的模版编号，T代表自定义模版编码
    /// </summary>
    public string TemplateCode { get; set; }
    /// <summary>
    /// 运单号
    /// </summary>
    public string WaybillNo { get; set; }
    /// <summary>
    /// 多联PDF文件的ID，多联PDF文件名保持一致
    /// </summary>
    public string SfDataId { get; set; }
    /// <summary>
    /// 箱码,合单PDF文件名保持一致
    /// </summary>
    public string PdfUnionId { get; set; }
    /// <summary>
    /// 面单页码id
    /// </summary>
    public string PdfPageId { get; set; }
    /// <summary>
    /// 文件格式
    /// </summary>
    public string FileType { get; set; }
    /// <inheritdoc/>
    public override string ToString()
    {
        // Joins the parts in the order the parser reads them, so a parsed name turns back into
        // exactly its original text.
        return $"{ClientCode}_{RequestId}_{WaybillNo}_{TemplateCode}_{SfDataId}_{PdfUnionId}_{PdfPageId}.{FileType}";
    }

}

public static class PdfFileNameParser
{
    public static PdfFileName Parse(string fileName)
    {
        // TemplateCode must contain exactly three underscores of its own, so a valid name has ten
        // underscore-separated segments before the extension. The other groups forbid underscores,
        // and FileType is whatever follows the last dot. Example: a_b_c_t1_t2_t3_t4_d_u_p.pdf
        // gives WaybillNo c, TemplateCode t1_t2_t3_t4, PdfPageId p and FileType pdf.
        var regex = new Regex(@"^(?<ClientCode>[^_]+)_(?<RequestId>[^_]+)_(?<WaybillNo>[^_]+)_(?<TemplateCode>[^_]+_[^_]+_[^_]+_[^_]+)_(?<SfDataId>[^_]+)_(?<PdfUnionId>[^_]+)_(?<PdfPageId>[^_]+)\.(?<FileType>[^.]+)$", RegexOptions.Compiled);
        var match = regex.Match(fileName);

        // A name with too few or too many segments fails the anchored match and ends up here. A
        // null name throws earlier, inside Match.
        if (!match.Success)
        {
            throw new ArgumentException("Invalid file name format", "fileName:" + fileName);
        }

        // Every group needs at least one character, so each property is non-empty on success.
        return new PdfFileName
        {
            ClientCode = match.Groups["ClientCode"].Value,
            RequestId = match.Groups["RequestId"].Value,
            WaybillNo = match.Groups["WaybillNo"].Value,
            TemplateCode = match.Groups["TemplateCode"].Value,
            SfDataId = match.Groups["SfDataId"].Value,
            PdfUnionId = match.Groups["PdfUnionId"].Value,
            PdfPageId = match.Groups["PdfPageId"].Value,
            FileType = match.Groups["FileType"].Value
        };
    }
}
