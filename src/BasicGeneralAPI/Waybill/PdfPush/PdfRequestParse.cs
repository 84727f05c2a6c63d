/*
 * Decoded PDF stream, name and waybill number, passed from parsing to upload.
 */
namespace Bralaria.Express.Sf.BasicGeneralAPI.Waybill.PdfPush;

public class PdfRequestParse
{
    public Stream PdfFileStream { get; set; }
    public string FileName { get; set; }
    public string WaybillNo { get; set; }
}
