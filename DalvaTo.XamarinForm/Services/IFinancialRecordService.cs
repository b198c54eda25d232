/*
 * Declares financial-record reads: a paged record list returned as SplitPageResult, and a
 * parameterless call returning the user's create-time model.
 */
using DalvaTo.XamarinForm.Model;

namespace DalvaTo.XamarinForm.Services
{
    public interface IFinancialRecordService
    {
        /// <summary>
        /// 用户财务流水记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        SplitPageResult<FinancialRecordModel> GetFinancialRecord(FinancialRecordRequestModel model);

        /// <summary>
        /// 流水界面显示的时间范围
        /// </summary>
        /// <returns></returns>
        FinancialRecordUserCreateTimeModel GetFinancialRecordUserCreateTime();

    }
}
