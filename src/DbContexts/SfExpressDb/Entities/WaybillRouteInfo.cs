/*
 * Records one routing step of a waybill: where and when it was accepted, the operation code and
 * text, status and reason.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities;

/// <summary>
/// 运单路由信息
/// </summary>
public class WaybillRouteInfo: BaseEntity
{
    public string Mailno { get; set; } = null!;

    public string AcceptAddress { get; set; } = null!;

    public string? ReasonName { get; set; }

    /// <summary>
    /// OrderId is a string here, whereas ExpressInfo stores OrderId as a Guid.
    /// </summary>
    public string OrderId { get; set; } = null!;

    public DateTime? AcceptTime { get; set; }

    public string? Remark { get; set; }

    public string? OpCode { get; set; }

    public string OpDescription { get; set; } = null!;

    public string Status { get; set; } = null!;

    public string SfId { get; set; } = null!;

    public string? ReasonCode { get; set; }
}
