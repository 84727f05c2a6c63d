/*
 * Checks the library's parsing and validation pieces with no server or database behind them. It
 * covers four things: splitting a pushed PDF file name into its fields, writing a route's accept
 * time in a fixed pattern whatever the current culture is, binding nested configuration keys into
 * the configuration object, and a validation attribute that requires a property only when another
 * one has a given value. Each test builds its input inline. The culture test changes the thread's
 * CurrentCulture and puts it back in a finally block.
 */
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Text.Json;
using Bralaria.Express.Sf;
using Bralaria.Express.Sf.BasicGeneralAPI.Waybill.PdfPush;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.RouteQuery;
using Bralaria.Express.Sf.Utils.Config;
using Microsoft.Extensions.Configuration;

namespace Bralaria.Express.Sf.Tests;

public class ParsingAndValidationTests
{
    [Fact]
    public void PdfFileNameParser_SplitsAPushedNameIntoItsParts()
    {
        // The expected parts show that the template code keeps its own underscores. Three fields
        // come before it and three after it, so of the ten underscore pieces here, the four in the
        // middle join back into "fm_150_standard_CLI001".
        var parsed = PdfFileNameParser.Parse("CLI001_REQ1_SF1000000001_fm_150_standard_CLI001_DATA1_U1_P1.pdf");

        Assert.Equal("CLI001", parsed.ClientCode);
        Assert.Equal("REQ1", parsed.RequestId);
        Assert.Equal("SF1000000001", parsed.WaybillNo);
        Assert.Equal("fm_150_standard_CLI001", parsed.TemplateCode);
        Assert.Equal("DATA1", parsed.SfDataId);
        Assert.Equal("U1", parsed.PdfUnionId);
        Assert.Equal("P1", parsed.PdfPageId);
        Assert.Equal("pdf", parsed.FileType);
    }

    /// <summary>
    /// Two forms are rejected: a name with too few underscore fields, and a full set of fields with
    /// no file extension.
    /// </summary>
    [Theory]
    [InlineData("CLI001_REQ1_SF1000000001.pdf")]
    [InlineData("CLI001_REQ1_SF1000000001_fm_150_standard_CLI001_DATA1_U1_P1")]
    public void PdfFileNameParser_RejectsANameOfTheWrongForm(string fileName)
    {
        // Only the exception type is checked, not its message.
        Assert.Throws<ArgumentException>(() => PdfFileNameParser.Parse(fileName));
    }

    [Fact]
    public void Route_WrittenUnderACultureWithAnotherTimeSeparator_KeepsTheFixedPatternAndReadsBack()
    {
        // The culture is saved first so the finally block can restore it. The value is per thread,
        // so leaving it changed could affect later tests that run on the same thread.
        var culture = CultureInfo.CurrentCulture;
        // This culture formats times with a separator other than a colon, so any culture-sensitive
        // formatting of AcceptTime would break the asserted pattern.
        CultureInfo.CurrentCulture = new CultureInfo("fi-FI");
        try
        {
            // The assert also fixes the property name as camelCase "acceptTime" in the written
            // JSON.
            var json = JsonSerializer.Serialize(new Route { AcceptTime = new DateTime(2024, 8, 8, 9, 0, 0), OpCode = "50", Remark = "顺丰已收件" });
            Assert.Contains("\"acceptTime\":\"2024-08-08 09:00:00\"", json);
            // The round trip proves the fixed pattern can also be parsed back under the same
            // culture.
            Assert.Equal(new DateTime(2024, 8, 8, 9, 0, 0), JsonSerializer.Deserialize<Route>(json).AcceptTime);
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void SfExpressConfigReader_PutsEachSettingInItsPlace()
    {
        // Colons in the keys separate configuration sections, so each key path must land on the
        // nested object of the same shape in the result.
        var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string>
        {
            ["SfExpressConfig:MonthlyCard"] = "7551234567",
            ["SfExpressConfig:TokenConfig:PartnerId"] = "PARTNER",
            ["SfExpressConfig:TokenConfig:Secret"] = "SECRET",
            ["SfExpressConfig:TokenConfig:TokenUrl"] = "http://127.0.0.1:5055/oauth2/accessToken",
            ["SfExpressConfig:ExpressDeliveryApiConfig:GeneralShipping:OrderCreateConfig:CnUrl"] = "http://127.0.0.1:5055/std/service",
            ["SfExpressConfig:ExpressDeliveryApiConfig:GeneralShipping:OrderCreateConfig:ServiceCode"] = "EXP_RECE_CREATE_ORDER",
            ["SfExpressConfig:ExpressDeliveryApiConfig:GeneralShipping:RouteQueryConfig:ServiceCode"] = "EXP_RECE_SEARCH_ROUTES",
            ["SfExpressConfig:BasicGeneralApiConfig:Waybill:CloudPrintingWaybillToPdf:ServiceCode"] = "COM_RECE_CLOUD_PRINT_WAYBILLS",
            ["SfExpressConfig:DatabaseConfig:DatabaseName"] = "sf_express",
        }).Build();

        var config = new SfExpressConfigReader(configuration).GetSfExpressConfiguration();

        Assert.Equal("7551234567", config.MonthlyCard);
        Assert.Equal("PARTNER", config.TokenConfig.PartnerId);
        Assert.Equal("SECRET", config.TokenConfig.Secret);
        Assert.Equal("http://127.0.0.1:5055/oauth2/accessToken", config.TokenConfig.TokenUrl);
        var shipping = config.ExpressDeliveryApiConfig.GeneralShipping;
        Assert.Equal("http://127.0.0.1:5055/std/service", shipping.OrderCreateConfig.CnUrl);
        Assert.Equal("EXP_RECE_CREATE_ORDER", shipping.OrderCreateConfig.ServiceCode);
        Assert.Equal("EXP_RECE_SEARCH_ROUTES", shipping.RouteQueryConfig.ServiceCode);
        Assert.Equal("COM_RECE_CLOUD_PRINT_WAYBILLS", config.BasicGeneralApiConfig.Waybill.CloudPrintingWaybillToPdf.ServiceCode);
        Assert.Equal("sf_express", config.DatabaseConfig.DatabaseName);
    }

    /// <summary>
    /// Ties the conditional attribute to PayMethod so all three branches of the rule can be driven.
    /// </summary>
    private class Payment
    {
        public string PayMethod { get; set; }

        [RequiredIfOtherPropertyEqualsValue(nameof(PayMethod), "monthly", ErrorMessage = "MonthlyCard is required")]
        public string MonthlyCard { get; set; }
    }

    /// <summary>
    /// Names a property that does not exist, to check that the attribute fails loudly rather than
    /// treating the rule as met.
    /// </summary>
    private class BrokenPayment
    {
        [RequiredIfOtherPropertyEqualsValue("NoSuchProperty", "monthly")]
        public string MonthlyCard { get; set; }
    }

    private static List<ValidationResult> Validate(object instance)
    {
        var results = new List<ValidationResult>();
        // validateAllProperties must be true, because otherwise TryValidateObject checks only
        // Required attributes and the custom attribute would never run.
        Validator.TryValidateObject(instance, new ValidationContext(instance), results, validateAllProperties: true);
        return results;
    }

    [Fact]
    public void RequiredIfOtherPropertyEqualsValue_RequiresOnlyWhenTheOtherPropertyHasTheValue()
    {
        // The three cases are: the value matches with no card (one error with the configured
        // message), the value matches with a card (valid), and the value differs (valid even with
        // no card).
        Assert.Equal("MonthlyCard is required", Assert.Single(Validate(new Payment { PayMethod = "monthly" })).ErrorMessage);
        Assert.Empty(Validate(new Payment { PayMethod = "monthly", MonthlyCard = "7551234567" }));
        Assert.Empty(Validate(new Payment { PayMethod = "cash" }));
    }

    [Fact]
    public void RequiredIfOtherPropertyEqualsValue_ThrowsWhenTheOtherPropertyDoesNotExist()
    {
        // The ArgumentException comes out through TryValidateObject instead of being turned into a
        // ValidationResult.
        Assert.Throws<ArgumentException>(() => Validate(new BrokenPayment()));
    }
}
