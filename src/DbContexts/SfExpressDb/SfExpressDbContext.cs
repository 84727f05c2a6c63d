/*
 * Exposes the express tables through Entity Framework Core and shapes their schema. BaseEntity is
 * mapped to its own table and each derived entity to another, so each derived row shares its Id
 * with a BaseEntitys row holding the common columns. The time defaults use MySQL syntax, so the
 * model expects a MySQL-compatible database. Queries on the sets need the schema that
 * MigrateDatabase applies.
 */
using Microsoft.EntityFrameworkCore;
using Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities;

namespace Bralaria.Express.Sf.DbContexts.SfExpressDb;

public class SfExpressDbContext : DbContext
{
    public SfExpressDbContext(DbContextOptions<SfExpressDbContext> options) : base(options)
    {
    }

    public DbSet<ApiUserInfo> ApiUserInfos { get; set; }

    public DbSet<ExpressPdfInfo> ExpressPdfInfos { get; set; }
    public DbSet<ExpressPdfDownLoadUrl> ExpressPdfDownLoadUrls { get; set; }
    public DbSet<ExpressInfo> ExpressInfos { get; set; }
    public DbSet<OrderStateInfo> OrderStateInfos { get; set; }
    public DbSet<WaybillRouteInfo> WaybillRouteInfos { get; set; }

    /// <summary>
    /// Applies any pending migrations, creating the database if it does not exist; it blocks until
    /// done and throws if a migration fails.
    /// </summary>
    public void MigrateDatabase()
    {
        Database.Migrate();
    }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        base.OnModelCreating(modelBuilder);

        modelBuilder.Entity<BaseEntity>(baseEntity =>
        {
            baseEntity
                .HasKey(e => e.Id);

            // CURRENT_TIMESTAMP lets the database fill the column when an insert omits it.
            baseEntity
                .Property(e => e.CreatedTime)
                .HasColumnType("timestamp")
                .HasDefaultValueSql("CURRENT_TIMESTAMP");

            // ON UPDATE makes the database refresh the time on every row update, which is why the
            // property is marked computed.
            baseEntity
                .Property(e => e.UpdatedTime)
                .HasColumnType("timestamp")
                .HasDefaultValueSql("CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP");

            baseEntity
                .Property(e => e.Deleted)
                .HasDefaultValue(false);
            baseEntity
                .Property(e => e.DeletedTime)
                .HasColumnType("timestamp");

            // Mapping both the base type and each derived type to tables gives table-per-type
            // inheritance: saving one ExpressInfo writes one row here and one in ExpressInfo.
            baseEntity.ToTable("BaseEntitys");
        });


        modelBuilder.Entity<ApiUserInfo>().ToTable("ApiUserInfos");
       
        // 配置 ExpressPdfInfo 实体
        modelBuilder.Entity<ExpressPdfInfo>(expressPdfInfoEntity =>
        {
            expressPdfInfoEntity.HasIndex(e => e.WaybillNo)
                .IsUnique();

            expressPdfInfoEntity.ToTable("ExpressPdfInfos");
        });

        // 配置 ExpressPdfDownLoadUrl 实体
        modelBuilder.Entity<ExpressPdfDownLoadUrl>(expressPdfDownLoadUrlEntity =>
        {
            expressPdfDownLoadUrlEntity.ToTable("ExpressPdfDownLoadUrls");
        });

        // 配置 ExpressInfo 实体
        modelBuilder.Entity<ExpressInfo>(expressInfoEntity =>
        {
            // Both indexes are unique, so a second row with the same order or waybill fails on
            // SaveChanges with a DbUpdateException.
            expressInfoEntity.HasIndex(e => e.OrderId)
                .IsUnique();

            expressInfoEntity.HasIndex(e => e.WaybillNo)
                .IsUnique();

            expressInfoEntity.ToTable("ExpressInfo");
        });

        // 配置 OrderStateInfo 实体
        modelBuilder.Entity<OrderStateInfo>(orderStateInfoEntity =>
        {
            orderStateInfoEntity.Property(e => e.TimeStamp)
                .HasColumnType("timestamp");

            orderStateInfoEntity.ToTable("OrderStateInfos");
        });

        // 配置 WaybillRouteInfo 实体
        modelBuilder.Entity<WaybillRouteInfo>(waybillRouteInfoEntity =>
        {
            waybillRouteInfoEntity.Property(e => e.AcceptTime)
                .HasColumnType("timestamp");

            waybillRouteInfoEntity.ToTable("WaybillRouteInfos");
        });
    }
}
