/*
 * Record fields shared by the stored entity, the form view model and the service results.
 */
namespace Zalvotia.Ics.Weighbridge.Records.Dtos;

public class WeighbridgeRecordDto
{
    public Guid Id { get; set; }
    public string VehicleNo { get; set; }
    /// <summary>
    /// The first weighing's time and weight are required, while the second pair is nullable, so a
    /// record can hold a single weighing.
    /// </summary>
    public DateTime RecordTime1 { get; set; }
    public decimal Weight1 { get; set; }
    public DateTime? RecordTime2 { get; set; }
    public decimal? Weight2 { get; set; }
    public string DriverPhone { get; set; }
    public string GoodsName { get; set; }
    public string ForwardingUnit { get; set; }
    public string ReceivingUnit { get; set; }
    public string VehicleNoImage1 { get; set; }
    public string Image1 { get; set; }
    public string VehicleNoImage2 { get; set; }
    public string Image2 { get; set; }
}

/// <summary>
/// Holds the fields a form may change; UpdateAsync copies them by name, so any property added here
/// that matches an entity property is saved too.
/// </summary>
public class UpdateWeighbridgeRecordDto
{
    public string DriverPhone { get; set; }
    public string GoodsName { get; set; }
    public string ForwardingUnit { get; set; }
    public string ReceivingUnit { get; set; }
    public WeighbridgeRecordStateEnum State { get; set; }
}
