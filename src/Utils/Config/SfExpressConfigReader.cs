/*
 * Builds a new SfExpressConfiguration on each call by binding the "SfExpressConfig" section of the
 * injected configuration onto it.
 */
using Microsoft.Extensions.Configuration;

namespace Bralaria.Express.Sf.Utils.Config
{
    public class SfExpressConfigReader
    {
        private IConfiguration _configuration;
        public SfExpressConfigReader(IConfiguration configuration) {
            _configuration = configuration;
        }

        public SfExpressConfiguration GetSfExpressConfiguration()
        {
            var sfExpressConfiguration = new SfExpressConfiguration();
            // Keys missing from the section keep their property defaults, so a missing section
            // gives an all-default object instead of null.
            _configuration.GetSection("SfExpressConfig").Bind(sfExpressConfiguration);
            return sfExpressConfiguration;
        }

    }
}
