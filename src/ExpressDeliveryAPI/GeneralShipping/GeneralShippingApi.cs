/*
 * Sends order create, update, confirm, cancel, result-query and route-query calls to a remote
 * shipping service as form posts and returns the parsed replies. Each public method runs the same
 * sequence: get an access token from the token manager, walk the configuration tree down to that
 * operation's own entry, wrap the caller's payload with request id, partner id, token and service
 * code, post it to the configured URL, log the exchange, then deserialize the reply and check it.
 * The injected options, token service and logger are only read, never changed, so the methods do
 * not depend on one another or on call order. CancelOrder alone also rejects replies whose Success
 * flag is false, and it logs any exception before rethrowing it.
 */
using ConfigModels = Bralaria.Express.Sf.Utils.Config.ConfigModels;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderCancel;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderConfirm;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderCreate;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderResultQuery;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.OrderUpdate;
using Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping.RouteQuery;
using Bralaria.Express.Sf.OAuth2;
using Bralaria.Express.Sf.Utils;
using Bralaria.Express.Sf.Utils.Config;
using Bralaria.Express.Sf.Utils.Exceptions;
using System.Text.Json;

namespace Bralaria.Express.Sf.ExpressDeliveryAPI.GeneralShipping
{
    /// <summary>
    /// The six operations differ only in their payload and response types, the configuration entry
    /// they read, the field they log and the extra checks in CancelOrder. A change to the shared
    /// sequence has to be repeated in every method.
    /// </summary>
    public class GeneralShippingApi : IGeneralShippingApi
    {

        /// <summary>
        /// Each method reads Value on every call instead of caching it. With plain IOptions the
        /// value is built once and reused, so a configuration change takes effect only after a
        /// restart.
        /// </summary>
        private readonly IOptions<SfExpressConfiguration> _sfExpressConfigurationOptions;

        /// <summary>
        /// Supplies the access token at the start of each call; how tokens are cached or refreshed
        /// is up to that service.
        /// </summary>
        private readonly ISfTokenManagerService _sfTokenManagerService;

        /// <summary>
        /// Receives one information entry per remote call with the request, URL and raw reply. A
        /// debug entry is written only when every reply check passes.
        /// </summary>
        private readonly ILogger<GeneralShippingApi> _logger;

        /// <summary>
        /// Stores the injected services unchanged. None of them is checked for null here, so a
        /// missing one fails on first use.
        /// </summary>
        public GeneralShippingApi(IOptions<SfExpressConfiguration> sfExpressConfiguration
            , ISfTokenManagerService sfTokenManagerService
            , ILogger<GeneralShippingApi> logger)
        {
            _sfExpressConfigurationOptions = sfExpressConfiguration;
            _sfTokenManagerService = sfTokenManagerService;
            _logger = logger;
        }

        //创建订单
        public async Task<ApiResponse<ApiResultData<OrderCreateResponse>>> CreateOrder(string requestId, OrderCreateRequest orderCreateRequest)
        {

            // The token is obtained before any configuration check, so a call with missing
            // configuration still asks the token manager for a token first.
            string accessToken = await _sfTokenManagerService.GetTokenAsync();

            // The null checks go from the outside in: TokenConfig, ExpressDeliveryApiConfig,
            // GeneralShipping, then the operation's own entry. The first missing level stops the
            // call with a ConfigurationException that names that level and carries the request id.
            // Nothing has been posted at that point.
            if (_sfExpressConfigurationOptions.Value.TokenConfig == null)
            {
                throw new ConfigurationException("ApiRequestId:" + requestId + " TokenConfig is null");
            }

            if (_sfExpressConfigurationOptions.Value.ExpressDeliveryApiConfig == null)
            {
                throw new ConfigurationException("ApiRequestId:" + requestId + " ExpressDeliveryApiConfig is null");
            }

            if (_sfExpressConfigurationOptions.Value.ExpressDeliveryApiConfig.GeneralShipping == null)
            {
                throw new ConfigurationException("ApiRequestId:" + requestId + " GeneralShipping is null");
            }

            // Each operation has its own GeneralShippingConfig entry with the service code and
            // URL. Here it is OrderCreateConfig; the other methods read OrderUpdateConfig,
            // OrderConfirmConfig and so on.
            ConfigModels.GeneralShippingConfig? orderCreateConfig = _sfExpressConfigurationOptions.Value.ExpressDeliveryApiConfig.GeneralShipping.OrderCreateConfig;

            if (orderCreateConfig == null)
            {
                throw new ConfigurationException("ApiRequestId:" + requestId + " ApiRequestConfig is null");
            }

            // The envelope puts the caller's payload in MsgData. The remote service tells
            // operations apart by ServiceCode, so a service code copied from the wrong config
            // entry would send this payload to a different operation.
            ApiRequest<OrderCreateRequest> apiRequest = new()
            {
                RequestId = requestId,
                PartnerId = _sfExpressConfigurationOptions.Value.TokenConfig.PartnerId,
                AccessToken = accessToken,
                MsgData = orderCreateRequest,
                ServiceCode = orderCreateConfig.ServiceCode
            };

            // The null-forgiving operator only silences the compiler warning. The runtime check
            // below still stops a null URL before anything is posted.
            string requestUrl = orderCreateConfig.CnUrl!;

            if (requestUrl is null)
            {
                throw new ConfigurationException("ApiRequestId:" + apiRequest.RequestId + " request url is null");
            }

            // Only the CnUrl field of the config entry is used as the target. Any failure inside
            // the post propagates to the caller unchanged, because this method has no try block.
            string apiResult = await SfHttpClient.PostFormDataAsync(requestUrl, apiRequest);

            string apiName = nameof(CreateOrder);

            // The log entry is written after the post and before parsing, so the raw reply is
            // recorded even when the checks below reject it. OrderId from the caller's request
            // ties the entry to a business order.
            _logger.LogInformation(message: "ApiLogger: " + "\nApiName:" + apiName + "\nApiRequestId:" + apiRequest.RequestId + "\nOrderId:" + orderCreateRequest.OrderId + "\nRequestUrl:" + requestUrl
                 + "\nRequestContent:" + apiRequest.ToJson() + "\nResponse:" + apiResult);

            // System.Text.Json returns null only when the body is the JSON literal null. A body
            // that is not valid JSON makes it throw JsonException, which reaches the caller as is.
            var resultApiResponse = JsonSerializer.Deserialize<ApiResponse<ApiResultData<OrderCreateResponse>>>(apiResult);

            // The reply is checked in three layers (the envelope, ApiResultData, then MsgData).
            // Each missing layer raises an SfApiResponseException with the request id, so the
            // caller gets back a reply that is non-null down to MsgData.
            if (resultApiResponse == null)
            {
                throw new SfApiResponseException("ApiRequestId:" + apiRequest.RequestId + " apiResponse is null");

            }

            if (resultApiResponse.ApiResultData == null)
            {
                throw new SfApiResponseException("ApiRequestId:" + apiRequest.RequestId + " apiResponse.ApiResultData is null");

            }

            // A reply that is present but whose Success flag is false is not rejected here. If it
            // carries MsgData, it is returned to the caller as an ordinary result.
            if (resultApiResponse.ApiResultData.MsgData == null)
            {
                throw new SfApiResponseException("ApiRequestId:" + apiRequest.RequestId + " ,apiResponse.ApiResultData.MsgData is null");

            }

            // Reached only when all three layers are present; the message is the same in every
            // method.
            _logger.LogDebug("\n ApiRequestSucess:" + apiRequest.RequestId + "\n");

            return resultApiResponse;
        }

        //修改订单
        public async Task<ApiResponse<ApiResultData<OrderUpdateResponse>>> UpdateOrder(string requestId, OrderUpdateRequest orderUpdateRequest)
        {

            // UpdateOrder repeats CreateOrder step for step. Only the payload type, the
            // OrderUpdateConfig entry and the method name in the log differ.
            string accessToken = await _sfTokenManagerService.GetTokenAsync();

            if (_sfExpressConfigurationOptions.Value.TokenConfig == null)
            {
                throw new ConfigurationException("ApiRequestId:" + requestId + " TokenConfig is null");
            }

            if (_sfExpressConfigurationOptions.Value.ExpressDeliveryApiConfig == null)
            {
                throw new ConfigurationException("ApiRequestId:" + requestId + " ExpressDeliveryApiConfig is null");
            }

            if (_sfExpressConfigurationOptions.Value.ExpressDeliveryApiConfig.GeneralShipping == null)
            {
                throw new ConfigurationException("ApiRequestId:" + requestId + " GeneralShipping is null");
            }

            // A missing OrderUpdateConfig raises the same "ApiRequestConfig is null" message as
            // the other operations, so the request id and ApiName in the logs are what tell them
            // apart.
            ConfigModels.GeneralShippingConfig? orderUpdateConfig = _sfExpressConfigurationOptions.Value.ExpressDeliveryApiConfig.GeneralShipping.OrderUpdateConfig;

            if (orderUpdateConfig == null)
            {
                throw new ConfigurationException("ApiRequestId:" + requestId + " ApiRequestConfig is null");
            }

            ApiRequest<OrderUpdateRequest> apiRequest = new ApiRequest<OrderUpdateRequest>()
            {
                RequestId = requestId,
                PartnerId = _sfExpressConfigurationOptions.Value.TokenConfig.PartnerId,
                AccessToken = accessToken,
                MsgData = orderUpdateRequest,
                ServiceCode = orderUpdateConfig.ServiceCode
            };




            string requestUrl = orderUpdateConfig.CnUrl!;

            if (requestUrl is null)
            {
                throw new ConfigurationException("ApiRequestId:" + apiRequest.RequestId + " request url is null");
            }

            // The update payload is posted exactly as the caller built it. Nothing in the request
            // is validated before it is sent.
            string apiResult = await SfHttpClient.PostFormDataAsync(requestUrl, apiRequest);

            string apiName = nameof(UpdateOrder);

            // The logged OrderId comes from the update request, not from the reply.
            _logger.LogInformation(message: "ApiLogger: " + "\nApiName:" + apiName + "\nApiRequestId:" + apiRequest.RequestId + "\nOrderId:" + orderUpdateRequest.OrderId + "\nRequestUrl:" + requestUrl
                + "\nRequestContent:" + apiRequest.ToJson() + "\nResponse:" + apiResult);

            var resultApiResponse = JsonSerializer.Deserialize<ApiResponse<ApiResultData<OrderUpdateResponse>>>(apiResult);

            if (resultApiResponse == null)
            {
                throw new SfApiResponseException("ApiRequestId:" + apiRequest.RequestId + " apiResponse is null");

            }

            if (resultApiResponse.ApiResultData == null)
            {
                throw new SfApiResponseException("ApiRequestId:" + apiRequest.RequestId + " apiResponse.ApiResultData is null");

            }

            if (resultApiResponse.ApiResultData.MsgData == null)
            {
                throw new SfApiResponseException("ApiRequestId:" + apiRequest.RequestId + " ,apiResponse.ApiResultData.MsgData is null");

            }

            _logger.LogDebug("\n ApiRequestSucess:" + apiRequest.RequestId + "\n");

            return resultApiResponse;


        }

        //确认下单
        public async Task<ApiResponse<ApiResultData<OrderConfirmResponse>>> ConfirmOrder(string requestId, OrderConfirmRequest orderConfirmRequest)
        {
            // ConfirmOrder follows the same sequence as CreateOrder, with OrderConfirmConfig and
            // the confirm payload and response types.
            string accessToken = await _sfTokenManagerService.GetTokenAsync();

            if (_sfExpressConfigurationOptions.Value.TokenConfig == null)
            {
                throw new ConfigurationException("ApiRequestId:" + requestId + " TokenConfig is null");
            }

            if (_sfExpressConfigurationOptions.Value.ExpressDeliveryApiConfig == null)
            {
                throw new ConfigurationException("ApiRequestId:" + requestId + " ExpressDeliveryApiConfig is null");
            }

            if (_sfExpressConfigurationOptions.Value.ExpressDeliveryApiConfig.GeneralShipping == null)
            {
                throw new ConfigurationException("ApiRequestId:" + requestId + " GeneralShipping is null");
            }

            // The confirm step reads its own config entry, so it can use a different service code
            // and URL from create and update.
            ConfigModels.GeneralShippingConfig? orderConfirmConfig = _sfExpressConfigurationOptions.Value.ExpressDeliveryApiConfig.GeneralShipping.OrderConfirmConfig;

            if (orderConfirmConfig == null)
            {
                throw new ConfigurationException("ApiRequestId:" + requestId + " ApiRequestConfig is null");
            }

            ApiRequest<OrderConfirmRequest> apiRequest = new ApiRequest<OrderConfirmRequest>()
            {
                RequestId = requestId,
                PartnerId = _sfExpressConfigurationOptions.Value.TokenConfig.PartnerId,
                AccessToken = accessToken,
                MsgData = orderConfirmRequest,
                ServiceCode = orderConfirmConfig.ServiceCode
            };




            string requestUrl = orderConfirmConfig.CnUrl!;

            if (requestUrl is null)
            {
                throw new ConfigurationException("ApiRequestId:" + apiRequest.RequestId + " request url is null");
            }

            // The reply checks after this post do not look at the Success flag.
            string apiResult = await SfHttpClient.PostFormDataAsync(requestUrl, apiRequest);

            string apiName = nameof(ConfirmOrder);

            _logger.LogInformation(message: "ApiLogger: " + "\nApiName:" + apiName + "\nApiRequestId:" + apiRequest.RequestId + "\nOrderId:" + orderConfirmRequest.OrderId + "\nRequestUrl:" + requestUrl
                  + "\nRequestContent:" + apiRequest.ToJson() + "\nResponse:" + apiResult);

            var resultApiResponse = JsonSerializer.Deserialize<ApiResponse<ApiResultData<OrderConfirmResponse>>>(apiResult);

            if (resultApiResponse == null)
            {
                throw new SfApiResponseException("ApiRequestId:" + apiRequest.RequestId + " apiResponse is null");

            }

            if (resultApiResponse.ApiResultData == null)
            {
                throw new SfApiResponseException("ApiRequestId:" + apiRequest.RequestId + " apiResponse.ApiResultData is null");

            }

            if (resultApiResponse.ApiResultData.MsgData == null)
            {
                throw new SfApiResponseException("ApiRequestId:" + apiRequest.RequestId + " ,apiResponse.ApiResultData.MsgData is null");

            }

            _logger.LogDebug("\n ApiRequestSucess:" + apiRequest.RequestId + "\n");

            return resultApiResponse;
        }

        //取消订单

        public async Task<ApiResponse<ApiResultData<OrderCancelResponse>>> CancelOrder(string requestId, OrderCancelRequest orderCancelRequest)
        {
            // Only CancelOrder wraps its work in try/catch. Every exception, including the
            // configuration errors below, is logged and then rethrown.
            try
            {


                string accessToken = await _sfTokenManagerService.GetTokenAsync();

                if (_sfExpressConfigurationOptions.Value.TokenConfig == null)
                {
                    throw new ConfigurationException("ApiRequestId:" + requestId + " TokenConfig is null");
                }

                if (_sfExpressConfigurationOptions.Value.ExpressDeliveryApiConfig == null)
                {
                    throw new ConfigurationException("ApiRequestId:" + requestId + " ExpressDeliveryApiConfig is null");
                }

                if (_sfExpressConfigurationOptions.Value.ExpressDeliveryApiConfig.GeneralShipping == null)
                {
                    throw new ConfigurationException("ApiRequestId:" + requestId + " GeneralShipping is null");
                }

                // A missing OrderCancelConfig raises a ConfigurationException, which the catch
                // below logs before passing it on.
                ConfigModels.GeneralShippingConfig? orderCancelConfig = _sfExpressConfigurationOptions.Value.ExpressDeliveryApiConfig.GeneralShipping.OrderCancelConfig;

                if (orderCancelConfig == null)
                {
                    throw new ConfigurationException("ApiRequestId:" + requestId + " ApiRequestConfig is null");
                }

                ApiRequest<OrderCancelRequest> apiRequest = new ApiRequest<OrderCancelRequest>()
                {
                    RequestId = requestId,
                    PartnerId = _sfExpressConfigurationOptions.Value.TokenConfig.PartnerId,
                    AccessToken = accessToken,
                    MsgData = orderCancelRequest,
                    ServiceCode = orderCancelConfig.ServiceCode
                };




                string requestUrl = orderCancelConfig.CnUrl!;

                if (requestUrl is null)
                {
                    throw new ConfigurationException("ApiRequestId:" + apiRequest.RequestId + " request url is null");
                }

                string apiResult = await SfHttpClient.PostFormDataAsync(requestUrl, apiRequest);

                string apiName = nameof(CancelOrder);

                _logger.LogInformation(message: "ApiLogger: " + "\nApiName:" + apiName + "\nApiRequestId:" + apiRequest.RequestId + "\nOrderId:" + orderCancelRequest.OrderId + "\nRequestUrl:" + requestUrl
                     + "\nRequestContent:" + apiRequest.ToJson() + "\nResponse:" + apiResult);

                var resultApiResponse = JsonSerializer.Deserialize<ApiResponse<ApiResultData<OrderCancelResponse>>>(apiResult);

                if (resultApiResponse == null)
                {
                    throw new SfApiResponseException("ApiRequestId:" + apiRequest.RequestId + " apiResponse is null");

                }

                if (resultApiResponse.ApiResultData == null)
                {
                    throw new SfApiResponseException("ApiRequestId:" + apiRequest.RequestId + " apiResponse.ApiResultData is null");

                }
                // Unlike the other operations, a cancel reply with Success false is turned into an
                // exception. Its message is the service's ErrorMsg alone, without the request id,
                // so the request id appears only in the earlier information log.
                if (resultApiResponse.ApiResultData.Success == false)
                {
                    throw new SfApiResponseException(resultApiResponse.ApiResultData.ErrorMsg);
                }

                // Checked after the Success flag, so a failed cancel reports the service's error
                // text rather than the missing MsgData.
                if (resultApiResponse.ApiResultData.MsgData == null)
                {
                    throw new SfApiResponseException("ApiRequestId:" + apiRequest.RequestId + " ,apiResponse.ApiResultData.MsgData is null");

                }
                _logger.LogDebug("\n ApiRequestSucess:" + apiRequest.RequestId + "\n");

                return resultApiResponse;
            }
            catch (Exception ex)
            {
                // Only the message is logged at error level, not the exception object, so the
                // stack trace does not appear in this entry.
                _logger.LogError(ex.Message);
                // A bare throw keeps the original exception type and stack trace for the caller.
                throw;
            }
        }


        //订单结果查询

        public async Task<ApiResponse<ApiResultData<OrderResultQueryResponse>>> QueryOrderResult(string requestId, OrderResultQueryRequest orderResultQueryRequest)
        {

            // QueryOrderResult runs the same sequence, with the checks grouped in a region. It
            // reads OrderResultQueryConfig.
            string accessToken = await _sfTokenManagerService.GetTokenAsync();
            #region 校验

            if (_sfExpressConfigurationOptions.Value.TokenConfig == null)
            {
                throw new ConfigurationException("ApiRequestId:" + requestId + " TokenConfig is null");
            }

            if (_sfExpressConfigurationOptions.Value.ExpressDeliveryApiConfig == null)
            {
                throw new ConfigurationException("ApiRequestId:" + requestId + " ExpressDeliveryApiConfig is null");
            }

            if (_sfExpressConfigurationOptions.Value.ExpressDeliveryApiConfig.GeneralShipping == null)
            {
                throw new ConfigurationException("ApiRequestId:" + requestId + " GeneralShipping is null");
            }

            // The result query has its own config entry, separate from the create entry, even
            // though both deal with the same order id.
            ConfigModels.GeneralShippingConfig? orderResultQueryConfig = _sfExpressConfigurationOptions.Value.ExpressDeliveryApiConfig.GeneralShipping.OrderResultQueryConfig;

            if (orderResultQueryConfig == null)
            {
                throw new ConfigurationException("ApiRequestId:" + requestId + " ApiRequestConfig is null");
            }
            #endregion

            ApiRequest<OrderResultQueryRequest> apiRequest = new ApiRequest<OrderResultQueryRequest>()
            {
                RequestId = requestId,
                PartnerId = _sfExpressConfigurationOptions.Value.TokenConfig.PartnerId,
                AccessToken = accessToken,
                MsgData = orderResultQueryRequest,
                ServiceCode = orderResultQueryConfig.ServiceCode
            };




            // Same null-forgiving read followed by a runtime null check as in the other
            // operations.
            string requestUrl = orderResultQueryConfig.CnUrl!;

            if (requestUrl is null)
            {
                throw new ConfigurationException("ApiRequestId:" + apiRequest.RequestId + " request url is null");
            }

            string apiResult = await SfHttpClient.PostFormDataAsync(requestUrl, apiRequest);

            string apiName = nameof(QueryOrderResult);

            // Logged like the other order operations, keyed by the OrderId of the query request.
            _logger.LogInformation(message: "ApiLogger: " + "\nApiName:" + apiName + "\nApiRequestId:" + apiRequest.RequestId + "\nOrderId:" + orderResultQueryRequest.OrderId + "\nRequestUrl:" + requestUrl
                 + "\nRequestContent:" + apiRequest.ToJson() + "\nResponse:" + apiResult);

            var resultApiResponse = JsonSerializer.Deserialize<ApiResponse<ApiResultData<OrderResultQueryResponse>>>(apiResult);

            if (resultApiResponse == null)
            {
                throw new SfApiResponseException("ApiRequestId:" + apiRequest.RequestId + " apiResponse is null");

            }

            if (resultApiResponse.ApiResultData == null)
            {
                throw new SfApiResponseException("ApiRequestId:" + apiRequest.RequestId + " apiResponse.ApiResultData is null");

            }

            if (resultApiResponse.ApiResultData.MsgData == null)
            {
                throw new SfApiResponseException("ApiRequestId:" + apiRequest.RequestId + " ,apiResponse.ApiResultData.MsgData is null");

            }

            _logger.LogDebug("\n ApiRequestSucess:" + apiRequest.RequestId + "\n");

            return resultApiResponse;
        }

        //路由查询
        public async Task<ApiResponse<ApiResultData<RouteQueryResponse>>> QueryRoute(string requestId, RouteQueryRequest routeQueryRequest)
        {
            // QueryRoute follows the same sequence, with RouteQueryConfig and a payload keyed by
            // tracking numbers instead of an order id.
            string accessToken = await _sfTokenManagerService.GetTokenAsync();

            #region 校验

            if (_sfExpressConfigurationOptions.Value.TokenConfig == null)
            {
                throw new ConfigurationException("ApiRequestId:" + requestId + " TokenConfig is null");
            }

            if (_sfExpressConfigurationOptions.Value.ExpressDeliveryApiConfig == null)
            {
                throw new ConfigurationException("ApiRequestId:" + requestId + " ExpressDeliveryApiConfig is null");
            }

            if (_sfExpressConfigurationOptions.Value.ExpressDeliveryApiConfig.GeneralShipping == null)
            {
                throw new ConfigurationException("ApiRequestId:" + requestId + " GeneralShipping is null");
            }

            // The route query is configured under GeneralShipping like the order operations, with
            // its own service code and URL.
            ConfigModels.GeneralShippingConfig? routeQueryConfig = _sfExpressConfigurationOptions.Value.ExpressDeliveryApiConfig.GeneralShipping.RouteQueryConfig;

            if (routeQueryConfig == null)
            {
                throw new ConfigurationException("ApiRequestId:" + requestId + " ApiRequestConfig is null");
            }
            #endregion

            ApiRequest<RouteQueryRequest> apiRequest = new ApiRequest<RouteQueryRequest>()
            {
                RequestId = requestId,
                PartnerId = _sfExpressConfigurationOptions.Value.TokenConfig.PartnerId,
                AccessToken = accessToken,
                MsgData = routeQueryRequest,
                ServiceCode = routeQueryConfig.ServiceCode
            };




            string requestUrl = routeQueryConfig.CnUrl!;

            if (requestUrl is null)
            {
                throw new ConfigurationException("ApiRequestId:" + apiRequest.RequestId + " request url is null");
            }

            // The route request is posted as given. All tracking numbers in the payload are sent,
            // not just the one logged below.
            string apiResult = await SfHttpClient.PostFormDataAsync(requestUrl, apiRequest);

            string apiName = nameof(QueryRoute);

            // Only the first tracking number is logged, taken with First(). The request must carry
            // at least one, otherwise the call fails here after the post has already been sent.
            _logger.LogInformation(message: "ApiLogger: " + "\nApiName:" + apiName + "\nApiRequestId:" + apiRequest.RequestId + "\nTrackingNumber:" + routeQueryRequest.TrackingNumber.First() + "\nRequestUrl:" + requestUrl
                   + "\nRequestContent:" + apiRequest.ToJson() + "\nResponse:" + apiResult);

            // Parsed into RouteQueryResponse, with the same three-layer null checks and no Success
            // check.
            var resultApiResponse = JsonSerializer.Deserialize<ApiResponse<ApiResultData<RouteQueryResponse>>>(apiResult);

            if (resultApiResponse == null)
            {
                throw new SfApiResponseException("ApiRequestId:" + apiRequest.RequestId + " apiResponse is null");
            }

            if (resultApiResponse.ApiResultData == null)
            {
                throw new SfApiResponseException("ApiRequestId:" + apiRequest.RequestId + " apiResponse.ApiResultData is null");

            }
            // A route reply with no MsgData is rejected even if the service sent other fields.
            if (resultApiResponse.ApiResultData.MsgData == null)
            {
                throw new SfApiResponseException("ApiRequestId:" + apiRequest.RequestId + " ,apiResponse.ApiResultData.MsgData is null");

            }

            _logger.LogDebug("\n ApiRequestSucess:" + apiRequest.RequestId + "\n");
            // The whole parsed envelope is returned, so the caller can still read fields beyond
            // MsgData.
            return resultApiResponse;
        }
    }
}
