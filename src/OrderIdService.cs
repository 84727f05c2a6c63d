/*
 * Creates order ids as random GUIDs and reserves each one by inserting an ExpressInfo row that
 * holds it, so the id is already stored before it is returned. GetOrderIdAsync tries up to three
 * fresh GUIDs. It uses IsOrderIdUniqueAsync to skip any id already in the table, and it throws
 * once all three collide.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Bralaria.Aliyun;
using Bralaria.Express.Sf.DbContexts.SfExpressDb;
using Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities;

namespace Bralaria.Express.Sf;

/// <summary>
/// Provides services for generating and ensuring the uniqueness of order identifiers.
/// </summary>
public class OrderIdService : IOrderIdService
{
    private readonly SfExpressDbContext _dbContext;
    private readonly ILogger<OrderIdService> _logger;

    public OrderIdService(SfExpressDbContext dbContext, ILogger<OrderIdService> logger)
    {
        _dbContext = dbContext;
        _logger = logger;
    }

    /// <summary>
    /// 生成并返回一个唯一的OrderId，同时将订单信息保存到数据库中。
    /// </summary>
    /// <returns>生成的唯一OrderId。</returns>
    public async Task<Guid> GetOrderIdAsync()
    {
        int retry = 0;
        // The loop runs with retry 0, 1 and 2. Only a collision increments retry, so a normal call
        // inserts and returns on its first pass.
        while (retry < 3)  // 最多尝试3次
        {
            Guid newOrderId = Guid.NewGuid();

            if (await IsOrderIdUniqueAsync(newOrderId))
            {
                var expressInfo = new ExpressInfo
                {
                    OrderId = newOrderId
                };
                await _dbContext.ExpressInfos.AddAsync(expressInfo);
                // This commits the new row together with any other pending changes on the shared
                // context. A database error propagates out and is not retried.
                await _dbContext.SaveChangesAsync();
                return expressInfo.OrderId;
            }

            retry++;
        }

        // 在这里处理多次尝试后依然发生冲突的情况
        _logger.LogError("Unable to generate a unique OrderId after multiple attempts.");
        throw new Exception("Unable to generate a unique OrderId after multiple attempts.");
    }

    /// <summary>
    /// 检查给定的OrderId是否唯一，即在数据库中不存在。
    /// </summary>
    /// <param name="orderId">要检查的OrderId。</param>
    /// <returns>如果给定的OrderId在数据库中不存在，则返回true；否则返回false。</returns>
    private async Task<bool> IsOrderIdUniqueAsync(Guid orderId)
    {
        return !await _dbContext.ExpressInfos.AnyAsync(e => e.OrderId == orderId);
    }

}
