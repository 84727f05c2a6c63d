/*
 * Result of PdfPush: the reply for the pushing side, plus the stored PDF's link, expiry and write
 * count.
 */
namespace Bralaria.Express.Sf.BasicGeneralAPI.Waybill.PdfPush;

public class PdfPushResponse
{
    public SfPdfPushResponse SfPdfPushResponse { get; set; }
    public string Message { get; set; }
    public bool? Result { get; set; }
    public string FileName { get; set; }
    public string FileUrl { get; set; }
    public string ExpireDatetime { get; set; }
    public int DbChangeCount { get; set; }
}
