/*
 * EF Core context for weighbridge records. Its query filter shows a record only when its TenantId
 * equals the current tenant's id, unless the IMultiTenant data filter is disabled, which lets
 * queries see the records of every tenant.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Data;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Weighbridge.Records;

public class WeighbridgeDbContext(DbContextOptions<WeighbridgeDbContext> options, IDataFilter dataFilter, ICurrentTenant currentTenant) : DbContext(options)
{
    public DbSet<WeighbridgeRecord> WeighbridgeRecords { get; set; }

    protected override void OnModelCreating(ModelBuilder modelBuilder) => modelBuilder.Entity<WeighbridgeRecord>()
        .HasQueryFilter(r => !dataFilter.IsEnabled<IMultiTenant>() || r.TenantId == currentTenant.Id);
}
