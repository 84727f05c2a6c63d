/*
 * Waybill configuration, holding the cloud-printing-to-PDF settings: a CN endpoint URL and a
 * service code.
 */
using Microsoft.Extensions.Configuration;
using NLog;

namespace Bralaria.Express.Sf.Utils.Config
{
    public class Waybill
    {
        public WaybillConfig CloudPrintingWaybillToPdf { get; set; }
    }
    public class WaybillConfig
    {
        public  string CnUrl { get; set; }

        public  string ServiceCode { get; set; }
    }
}
