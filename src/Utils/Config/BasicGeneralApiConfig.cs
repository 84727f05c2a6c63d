/*
 * Configuration holder whose only setting is the waybill section.
 */
using Microsoft.Extensions.Configuration;

namespace Bralaria.Express.Sf.Utils.Config
{
    public class BasicGeneralApiConfig
    {
        public Waybill Waybill { get; set; }
        
    }
}
