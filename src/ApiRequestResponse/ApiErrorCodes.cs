/*
 * Holds a fixed table of gateway result codes, each paired with a Chinese description and a
 * troubleshooting hint. ApiErrorCodes keeps the entries in a private list built by a collection
 * initializer, and ApiErrorCode is the plain record each entry fills. The A1000 description itself
 * warns that a successful gateway call does not mean the business operation succeeded. The real
 * outcome has to be read from apiResultData.
 */
using System.Collections.Generic;

namespace Bralaria.Express.Sf
{
    /// <summary>
    /// Nothing in this class adds, removes or looks up entries, so the table stays exactly as
    /// initialized.
    /// </summary>
    public class ApiErrorCodes
    {
        /// <summary>
        /// Twelve entries are built once per ApiErrorCodes instance. They run A1000 through A1010
        /// in order, then A1099 for a general system error. Their descriptions cover missing
        /// parameters, expired tokens, IP checks, permissions, rate limits, signatures, duplicate
        /// requests, decryption, downstream failures and sandbox status.
        /// </summary>
        private List<ApiErrorCode> apiErrorCodes = new List<ApiErrorCode>
        {
            new ApiErrorCode { Identifier = "A1000",
                               Description = "统一接入平台校验成功，调用后端服务成功; 注意：不代表后端业务处理成功，实际业务处理结果，需要查看响应属性apiResultData中的详细结果" ,
                               Solution = "表示接口调用正常"
            },
            new ApiErrorCode { Identifier = "A1001",
                               Description = "必传参数不可为空",
                               Solution = "请做以下几点检查： 1、参数列表必传字段未填写 2、请求报文头，未配置Content-type：application/x-www-form-urlencoded 3、参数key存在空格问题 4、http请求参数都通过http URL编码传送 5、业务数据报文（msgData）为json报文数据格式 6、接口整体报文为form表单"
            },
            new ApiErrorCode { Identifier = "A1002",
                               Description = "请求时效已过期",
                               Solution = "使用OAuth2认证会产生该提示 请检查业务接口的accessToken参数是否超过2小时，2小时口令会更新，请调用OAuth2认证接口重新获取"
            },
            new ApiErrorCode { Identifier = "A1003",
                               Description = "IP无效",
                               Solution = "顾客编码（partnerID）配置了需校验IP，请解除校验或按绑定IP调用接口"
            },
            new ApiErrorCode { Identifier = "A1004",
                               Description = "无对应服务权限",
                               Solution = "可能存在的原因： 1、顾客编码（partnerID）没有配置（关联）对应接口的业务接口，请在【开发者对接】-【API列表】中关联； 2、接口请求数据与实际环境不一致，请先查看【开发者对接】-【API列表】接口状态： a、【测试中】请使用沙箱环境 b、【已上线】请使用正式环境； 3、后台配置没有生效，可等待2分钟后在试试，如果还是无法操作，请报障人工处理"
            },
            new ApiErrorCode { Identifier = "A1005",
                               Description = "流量受控",
                               Solution = "丰桥为接口功能联调环境，接口整体都有限流管控，单客户编码对应的每个接口限流规则： 1、单接口调用30次/s 2、单接口调用3000次/天 请尽量只操作功能联调，切勿进行接口压测，谢谢！"
            },
            new ApiErrorCode { Identifier = "A1006",
                               Description = "数字签名无效",
                               Solution = "请做以下几点检查： 1、确认checkword是否配置正确 2、确认verifyCode、msgDigest是否加密加签正确 3、确认参数是否有特殊字符，如：& 4、参数整体式form表单格式 5、非java类语言，需注意特殊字符，目前支持的特殊字符“*”，“空格”，“-”请优先使用 6、如果数字签名操作不便，可改为OAuth2认证，Token交互即可，具体参见【开发规范】【鉴权方式说明】"
            },
            new ApiErrorCode { Identifier = "A1007",
                               Description = "重复请求",
                               Solution = "接口层暂未启用，业务层主要是针对下单接口，客户请求参数msgData中的orderId请不要重复使用，修改后在调用接口"
            },
            new ApiErrorCode { Identifier = "A1008",
                               Description = "数据解密失败",
                               Solution = "在特殊场景中使用，如有出现请报障人工处理"
            },
            new ApiErrorCode { Identifier = "A1009",
                               Description = "目标服务异常或不可达",
                               Solution = "接口下游服务异常，如有出现请报障人工处理"
            },
            new ApiErrorCode { Identifier = "A1010",
                               Description = "状态为沙箱测试",
                               Solution = "该问题在老客户中会有此类问题，新客户不会出现，如有出现请报障人工处理"
            },
            new ApiErrorCode { Identifier = "A1099",
                               Description = "系统异常",
                               Solution = "接口服务异常，如有出现请报障人工处理"
            }
        };

    }
    /// <summary>
    /// Plain data holder for one table row. All three values are settable strings with no
    /// validation.
    /// </summary>
    public class ApiErrorCode
    {
        /// <summary>
        /// Code string such as A1005. Nothing enforces uniqueness, so a repeated identifier would
        /// simply be a second row.
        /// </summary>
        public string Identifier { get; set; }
        public string Description { get; set; }
        public string Solution { get; set; }

    }
}
