/*
 * An exception hierarchy in which every instance logs itself through NLog when constructed.
 * BaseException writes the runtime type name and message at Error level, plus the inner
 * exception's message when one is given. The four subclasses only forward their constructors, so
 * they differ just by type for catch blocks.
 */
using NLog;
using System;


namespace Bralaria.Express.Sf.Utils.Exceptions;

/// <summary>
/// 异常基类
/// </summary>
public class BaseException : Exception
{
    private readonly Logger _logger = LogManager.GetCurrentClassLogger();

    public BaseException(string message) : base(message)
    {
         // GetType() yields the subclass name, for example GetTokenException:Get Token Error. The
         // entry is written even if the exception is never thrown.
         _logger.Error($"{GetType().Name}:{message}");
    }

    public BaseException(string message, Exception innerException) : base(message, innerException)
    {
        _logger.Error($"{GetType().Name}:\n {message}\n{innerException.Message}\n");
    }
}

/// <summary>
/// 顺丰异常
/// </summary>

public class SfException : BaseException
{
    public SfException(string message) : base(message) { }

    public SfException(string message, Exception innerException) : base(message, innerException) { }
}
/// <summary>
/// 配置异常
/// </summary>
public class ConfigurationException : BaseException
{
    public ConfigurationException(string message) : base(message) { }

    public ConfigurationException(string message, Exception innerException) : base(message, innerException) { }
}

/// <summary>
/// 获取Token异常
/// </summary>

public class GetTokenException : BaseException
{
    public GetTokenException(string message) : base(message) { }

    public GetTokenException(string message, Exception innerException) : base(message, innerException) { }
}
/// <summary>
/// 顺丰API返回异常
/// </summary>

public class SfApiResponseException : BaseException
{
    public SfApiResponseException(string message) : base(message) { }

    public SfApiResponseException(string message, Exception innerException) : base(message, innerException) { }
}
