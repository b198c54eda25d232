/*
 * Reads a customer's financial records from the server as a paged list, and reads a time value
 * about the user's creation. Both calls go through one BaseService owned by this service, and any
 * error is rethrown as a plain Exception that keeps the message.
 */
using DalvaTo.App.Service.HttpRequest;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using DalvaTo.XamarinForm.Services;
using System;

namespace DalvaTo.App.SharedProject
{
    public class FinancialRecordService : IFinancialRecordService
    {
        BaseService _baseService;

        public FinancialRecordService()
        {
            _baseService = new BaseService();
        }

        public SplitPageResult<FinancialRecordModel> GetFinancialRecord(FinancialRecordRequestModel model)
        {
            try
            {
                // The request model is sent under FinancialRecord, and the page of records comes
                // back as it is.
                return _baseService.RequestAndResponse<FinancialRecordRequestModel, SplitPageResult<FinancialRecordModel>>(model, ApiFunctionType.FinancialRecord);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        public FinancialRecordUserCreateTimeModel GetFinancialRecordUserCreateTime()
        {
            try
            {
                // No request data is sent: null goes in as the request value. The generic request
                // type is the same model as the response type.
                return _baseService.RequestAndResponse<FinancialRecordUserCreateTimeModel, FinancialRecordUserCreateTimeModel>(null, ApiFunctionType.FinancialRecordCreateTime);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }


    }
}
