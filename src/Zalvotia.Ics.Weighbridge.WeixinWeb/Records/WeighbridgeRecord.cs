/*
 * The stored record: the DTO's fields plus the owning TenantId, which the context's tenant filter
 * matches, and a State of Created or Submitted.
 */
using Volo.Abp.MultiTenancy;
using Zalvotia.Ics.Weighbridge.Records.Dtos;

namespace Zalvotia.Ics.Weighbridge.Records;

public class WeighbridgeRecord : WeighbridgeRecordDto, IMultiTenant
{
    public Guid? TenantId { get; set; }
    public WeighbridgeRecordStateEnum State { get; set; }
}

public enum WeighbridgeRecordStateEnum { Created, Submitted }
