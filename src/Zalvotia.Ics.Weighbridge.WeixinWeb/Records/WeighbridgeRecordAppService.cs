/*
 * Reads or updates one weighbridge record through the tenant-filtered context and returns it
 * mapped to the DTO. Both methods look the record up with SingleAsync, so an id that is absent or
 * hidden from the current tenant throws instead of giving null.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.Weighbridge.Records.Dtos;

namespace Zalvotia.Ics.Weighbridge.Records;

public interface IWeighbridgeRecordAppService
{
    Task<WeighbridgeRecordDto> GetAsync(Guid id);
    Task<WeighbridgeRecordDto> UpdateAsync(Guid id, UpdateWeighbridgeRecordDto input);
}

public class WeighbridgeRecordAppService(WeighbridgeDbContext dbContext, IObjectMapper objectMapper) : IWeighbridgeRecordAppService
{
    public async Task<WeighbridgeRecordDto> GetAsync(Guid id) =>
        objectMapper.Map<WeighbridgeRecord, WeighbridgeRecordDto>(await dbContext.WeighbridgeRecords.SingleAsync(r => r.Id == id));

    public async Task<WeighbridgeRecordDto> UpdateAsync(Guid id, UpdateWeighbridgeRecordDto input)
    {
        var record = await dbContext.WeighbridgeRecords.SingleAsync(r => r.Id == id);
        // SetValues copies only the input properties whose names match entity properties:
        // DriverPhone, GoodsName, ForwardingUnit, ReceivingUnit and State. Weights, times, images
        // and the tenant are left as stored.
        dbContext.Entry(record).CurrentValues.SetValues(input);
        await dbContext.SaveChangesAsync();
        return objectMapper.Map<WeighbridgeRecord, WeighbridgeRecordDto>(record);
    }
}
