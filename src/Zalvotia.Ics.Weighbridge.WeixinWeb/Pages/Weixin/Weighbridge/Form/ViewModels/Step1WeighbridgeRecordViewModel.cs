/*
 * Form view model that is the record DTO unchanged, adding no members.
 */
using Zalvotia.Ics.Weighbridge.Records.Dtos;

namespace Zalvotia.Ics.Weighbridge.WeixinWeb.Pages.Weixin.Weighbridge.Form.ViewModels;

public class Step1WeighbridgeRecordViewModel : WeighbridgeRecordDto;
