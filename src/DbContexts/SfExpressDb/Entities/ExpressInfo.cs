/*
 * Links one order to one waybill number; unique indexes in the context enforce both sides.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities;

/// <summary>
/// 快递信息
/// </summary>
public class ExpressInfo : BaseEntity
{
    public Guid OrderId { get; set; }
    
    public string WaybillNo { get; set; } = null!;
}
