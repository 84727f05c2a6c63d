/*
 * Read-only access to the three configuration sections: express delivery, basic general API and
 * token settings.
 */
using Microsoft.Extensions.Configuration;

namespace Bralaria.Express.Sf.Utils.Config
{
    public interface ISfExpressConfiguration
    {
        ExpressDeliveryApiConfig ExpressDeliveryApiConfig { get; }
        BasicGeneralApiConfig BasicGeneralApiConfig { get; }
        TokenConfig TokenConfig { get; }
    }
}
