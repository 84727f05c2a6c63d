/*
 * Records one order state report: order and waybill numbers, state code and text, courier contact,
 * network code, and times.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities;

/// <summary>
/// 订单状态信息
/// </summary>
public class OrderStateInfo : BaseEntity
{
    /// <summary>
    /// Mapped to a timestamp column in the context; LastTime and BookTime are kept as strings, not
    /// parsed.
    /// </summary>
    public DateTime TimeStamp { get; set; }

    public Guid RequestId { get; set; }

    public string OrderNo  { get; set; } = null!;

    public string WaybillNo  { get; set; } = null!;

    public string OrderStateCode { get; set; } = null!;

    public string? OrderStateDesc { get; set; }

    public string EmpCode  { get; set; } = null!;

    public string EmpPhone { get; set; } = null!;

    public string NetCode  { get; set; } = null!;

    public string LastTime  { get; set; } = null!;

    public string BookTime  { get; set; } = null!;

    public string CarrierCode  { get; set; } = null!;
}
