using Microsoft.Extensions.Configuration;

namespace Bralaria.Express.Sf.Utils.Config
{
    public class SfExpressConfigReader
    {
        private IConfiguration cu;
        public SfExpressConfigReader(IConfiguration configuration) {
            cu = configuration;
        }

        public SfExpressConfiguration GetSfExpressConfiguration()
        {
            var s = new SfExpressConfiguration();
            cu.GetSection("SfExpressConfig").Bind(s);
            return s;
        }

    }
}
