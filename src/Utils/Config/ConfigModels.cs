using System.ComponentModel.DataAnnotations;
using Bralaria.Express.Sf.OAuth2;

namespace Bralaria.Express.Sf.Utils.Config
{

/// <summary>
/// Bound from the "SfExpressConfig" section in AddSfExpressServiceCollection. The configuration
/// binder matches property names, not JsonPropertyName values. Nested sections that are absent from
/// configuration stay null, which is why callers test DatabaseConfig and TokenConfig for null
/// before use.
/// </summary>
public class SfExpressConfiguration
{
    /// <summary>
    /// 快递服务API配置项
    /// </summary>
    public ConfigModels.ExpressDeliveryApiConfig ExpressDeliveryApiConfig { get; set; }
    
    /// <summary>
    /// 基础通用API配置
    /// </summary>
    public ConfigModels.BasicGeneralApiConfig BasicGeneralApiConfig { get; set; }

    /// <summary>
    /// Token 认证相关的配置
    /// </summary>
    public ConfigModels.TokenConfig TokenConfig { get; set; }
    
    /// <summary>
    /// 数据库配置
    /// </summary>
    public ConfigModels.DatabaseConfig DatabaseConfig { get; set; }

    /// <summary>
    /// 月结卡号
    /// </summary>
    public string MonthlyCard { get; set; }
}

namespace ConfigModels
{
    /// <summary>
    /// 快递服务API配置类.
    /// </summary>
    public class ExpressDeliveryApiConfig
    {
        /// <summary>
        /// 快递下单配置.
        /// </summary>
        public GeneralShipping GeneralShipping { get; set; }
    }
    
    /// <summary>
    /// 基础通用API配置
    /// </summary>
    public class BasicGeneralApiConfig
    {
        /// <summary>
        /// 运单服务配置
        /// </summary>
        public Waybill Waybill { get; set; }
    }
    
    /// <summary>
    /// 运单服务配置
    /// </summary>
    public class Waybill
    {
        /// <summary>
        /// 运单服务：将CloudPrinting.waybilToPdf接口报文PDF格式转为图片格式配置
        /// <para>用于：“根据运单数据输出打印运单附件信息、访问打印运单地址信息、面单信息加密数据”的云打印面单以pdf格式发送至客户端进行打印面单时先转为图片格式。</para>
        /// </summary>
        public WaybillConfig CloudPrintingWaybillToPdf { get; set; }
    }
    
    /// <summary>
    /// 打印服务器配置
    /// </summary>
    public class PrintServerConfig
    {
        public string Url { get; set; }
    }

    /// <summary>
    /// 令牌配置类用于验证.
    /// </summary>
    public class TokenConfig : TokenRequest
    {
        /// <summary>
        /// This attribute applies to TokenUrl even though the doc comment sits between them.
        /// TokenConfig inherits PartnerId and Secret from TokenRequest, so configuration keys named
        /// PartnerId and Secret fill them directly. GrantType is read-only and always "password",
        /// so configuration cannot change it. The Required attributes take effect only if options
        /// validation is run; plain binding leaves a missing value null.
        /// </summary>
        [Required(ErrorMessage = "TokenUrl can't be null or empty.")]

        /// <summary>
        /// 令牌URL.
        /// </summary>
        public string TokenUrl { get; set; }
    }

    /// <summary>
    /// 公开类GeneralShipping.
    /// </summary>
    public class GeneralShipping
    {
        /// <summary>
        /// 获取或设置订单创建配置.
        /// </summary>
        public GeneralShippingConfig OrderCreateConfig { get; set; }

        /// <summary>
        /// 获取或设置订单确认配置.
        /// </summary>
        public GeneralShippingConfig OrderConfirmConfig { get; set; }

        /// <summary>
        /// 获取或设置订单更新配置.
        /// </summary>
        public GeneralShippingConfig OrderUpdateConfig { get; set; }

        /// <summary>
        /// 获取或设置订单取消配置.
        /// </summary>
        public GeneralShippingConfig OrderCancelConfig { get; set; }

        /// <summary>
        /// 获取或设置订单结果查询配置.
        /// </summary>
        public GeneralShippingConfig OrderResultQueryConfig { get; set; }

        /// <summary>
        /// 获取或设置路线查询配置.
        /// </summary>
        public GeneralShippingConfig RouteQueryConfig { get; set; }
    }

    /// <summary>
    /// 公开类GeneralShippingConfig.
    /// </summary>
    public class GeneralShippingConfig
    {
        /// <summary>
        /// 获取或设置中国URL.
        /// </summary>
        public string CnUrl { get; set; }

        /// <summary>
        /// 获取或设置香港URL.
        /// </summary>
        public string HkUrl { get; set; }

        /// <summary>
        /// 获取或设置服务代码.
        /// </summary>
        public string ServiceCode { get; set; }
    }

    /// <summary>
    /// 公开类WaybillConfig.
    /// </summary>
    public class WaybillConfig
    {
        /// <summary>
        /// 获取或设置中国URL.
        /// </summary>
        public string CnUrl { get; set; }

        /// <summary>
        /// 获取或设置服务代码.
        /// </summary>
        public string ServiceCode { get; set; }
    }
    
    /// <summary>
    /// 数据库配置
    /// </summary>
    public class DatabaseConfig
    {
        /// <summary>
        /// 数据库连接符
        /// </summary>
        public string ConnectionString { get; set; }
        
        /// <summary>
        /// 数据库名称
        /// </summary>
        public string DatabaseName { get; set; }
    }
    
    /// <summary>
    /// Aliyun OSS配置
    /// </summary>
    public class AliyunOssConfig
    {
        public string AccessKeyId { get; set; }
        public string AccessKeySecret { get; set; }
        public string Endpoint { get; set; }
        public string BucketName { get; set; }
    }
}
}
