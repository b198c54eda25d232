/*
 * Reads rating parameters and the serving user's details from the server, and submits a rating.
 * Each method makes one call through the BaseService created in the constructor, under its own API
 * function type. Failures are rethrown as a plain Exception that keeps only the message.
 */
using DalvaTo.App.Service.HttpRequest;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using System;
using System.Collections.Generic;

namespace DalvaTo.App.SharedProject
{
    public class RatingService : IRatingService
    {
        BaseService _baseService;
        public RatingService()
        {
            _baseService = new BaseService();
        }

        /// <summary>获得评分参数</summary>
        /// <returns></returns>
        public List<RatingResponseModel> GetRatingPara()
        {
            try
            {

                // The parameter list needs no input from the caller, so the int 0 is sent as the
                // request value under RatingParaList.
                return _baseService.RequestAndResponse<int, List<RatingResponseModel>>(0, XamarinForm.Model.EnumDefine.ApiFunctionType.RatingParaList);

            }
            catch (System.Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>获得评分服务者信息</summary>
        /// <returns></returns>
        public RatingResponseUserInfoModel GetRatingUserInfo(RatingRequestUserInfoModel model)
        {
            try
            {
                // The RatingRequestUserInfoModel is sent as it is, and the server's
                // RatingResponseUserInfoModel comes back.
                return _baseService.RequestAndResponse<RatingRequestUserInfoModel, RatingResponseUserInfoModel>(model, XamarinForm.Model.EnumDefine.ApiFunctionType.RatingUserInfo);

            }
            catch (System.Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>提交评分信息</summary>
        /// <returns></returns>
        public BoolResultModel SetRating(RatingRequestModel model)
        {
            try
            {
                // The full BoolResultModel is returned rather than only its flag, so the caller
                // reads Result itself.
                return _baseService.RequestAndResponse<RatingRequestModel, BoolResultModel>(model, XamarinForm.Model.EnumDefine.ApiFunctionType.SetRating);

            }
            catch (System.Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
    }
}
