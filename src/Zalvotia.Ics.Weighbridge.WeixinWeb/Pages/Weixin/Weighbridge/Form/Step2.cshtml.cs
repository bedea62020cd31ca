/*
 * Offers the same record edit as Step1 but without a tenant switch. Both handlers instead disable
 * the IMultiTenant data filter around the service call, so the record is found by Id whatever
 * tenant owns it. POST saves the four form fields with a Submitted state. Having no redirect, it
 * then re-renders this page with the view model remapped from the saved record.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.Weighbridge.Records;
using Zalvotia.Ics.Weighbridge.Records.Dtos;
using Zalvotia.Ics.Weighbridge.WeixinWeb.Pages.Weixin.Weighbridge.Form.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;
using Volo.Abp.Data;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Weighbridge.WeixinWeb.Pages.Weixin.Weighbridge.Form
{
    public class Step2Model : AbpPageModel
    {
        private readonly IWeighbridgeRecordAppService _service;
        private readonly IDataFilter _dataFilter;
        /// <summary>
        /// Bound on GET and POST and carried in the hidden field between them.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public Step1WeighbridgeRecordViewModel ViewModel{ get; set; }

        public Step2Model(IWeighbridgeRecordAppService service, IDataFilter dataFilter)
        {
            _service = service;
            _dataFilter = dataFilter;           
        }
        public async Task OnGetAsync()
        {

            // Tenant filtering comes back into force when the using block disposes.
            using (_dataFilter.Disable<IMultiTenant>())
            {
                ViewModel = ObjectMapper.Map<WeighbridgeRecordDto, Step1WeighbridgeRecordViewModel>(await _service.GetAsync(Id));
            }
        }

        public async Task OnPostAsync()
        {
            var input = new UpdateWeighbridgeRecordDto
            {
                DriverPhone = ViewModel.DriverPhone,
                GoodsName = ViewModel.GoodsName,
                ForwardingUnit = ViewModel.ForwardingUnit,
                ReceivingUnit = ViewModel.ReceivingUnit,
                State = WeighbridgeRecordStateEnum.Submitted
            };

            using (_dataFilter.Disable<IMultiTenant>())
            {
                // The record's State is set to Submitted here, whatever it held before.
                var dto = await _service.UpdateAsync(Id, input);


                ViewModel = ObjectMapper.Map<WeighbridgeRecordDto, Step1WeighbridgeRecordViewModel>(dto);
            }
        }
    }
}
