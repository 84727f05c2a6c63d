/*
 * Configuration classes for the express delivery API. The GeneralShipping section holds one
 * GeneralShippingConfig for each of order create, confirm, update, cancel, result query and route
 * query. Each of these gives a CN URL, an HK URL and a service code.
 */
using NLog;

namespace Bralaria.Express.Sf.Utils.Config
{
    public class ExpressDeliveryApiConfig
    {
        public GeneralShipping GeneralShipping { get; set; }
        
    }
    public class GeneralShipping
    {
        
        public GeneralShippingConfig OrderCreateConfig { get; set; }
        public GeneralShippingConfig OrderConfirmConfig { get; set; }
        public GeneralShippingConfig OrderUpdateConfig { get; set; }
        public GeneralShippingConfig OrderCancelConfig { get; set; }
        public GeneralShippingConfig OrderResultQueryConfig { get; set; }
        public GeneralShippingConfig RouteQueryConfig { get; set; }
    }
    public class GeneralShippingConfig
    {
        public string CnUrl { get; set; }
        public string HkUrl { get; set; }

        public string ServiceCode { get; set; }
    }
}
