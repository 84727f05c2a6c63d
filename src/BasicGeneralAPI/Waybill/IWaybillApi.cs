/*
 * Waybill service contract: one outbound call asks for cloud-printed PDFs, and one handler
 * receives the PDFs pushed back.
 */
using Bralaria.Express.Sf.BasicGeneralAPI.Waybill.CloudPrintingWaybilltoPDF;
using Bralaria.Express.Sf.BasicGeneralAPI.Waybill.PdfPush;

namespace Bralaria.Express.Sf.BasicGeneralAPI.Waybill;

/// <summary>
/// 电子面单
/// </summary>
public interface IWaybillApi
{
    /// <summary>
    /// 打印电子面单并生成对应的PDF
    /// </summary>
    Task<ApiResponse<CloudPrintResponse>> CloudPrintToPdf(string requestId, CloudPrintRequest cloudPrintRequest);
    /// <summary>
    /// Handles an inbound PDF push and returns a result object, not an ApiResponse wrapper.
    /// </summary>
    Task<PdfPushResponse> PdfPush(PdfPushRequest pdfPushRequest);
}
