/*
 * Shared columns for every stored record: a Guid key, soft-delete flag and time, creator, updater
 * and deleter links to ApiUserInfo, and creation and update times the database fills.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities;

public class BaseEntity
{
    [Key] public Guid Id { get; set; }

    public bool Deleted { get; set; }

    public DateTime? DeletedTime { get; set; }

    public ApiUserInfo? DeletedBy { get; set; }

    public ApiUserInfo? UpdatedBy { get; set; }

    public ApiUserInfo? CreatedBy { get; set; }

    [Column(TypeName = "timestamp")]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public DateTime CreatedTime { get; set; } = DateTime.UtcNow;

    /// <summary>
    /// Marked computed, so the database's value replaces this initial one after saves.
    /// </summary>
    [Column(TypeName = "timestamp")]
    [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
    public DateTime UpdatedTime { get; set; } = DateTime.UtcNow;
}
