/*
 * Static helpers that cache the area list, read and write typed values in
 * Application.Current.Properties, pick a default head image, and wrap page navigation. The
 * navigation extensions also toggle the visibility of the shared main page's Main element, hiding
 * it while a pushed page shows and restoring it on pop.
 */
using DalvaTo.XamarinForm.Base;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm
{
    public static class PropertiesHelper
    {
        #region 获取地区、存储用户信息
        public static List<SysAreaModel> GetAreaList()
        {
            // The area list is fetched from the area service only when the cache is null or empty,
            // so an empty result is fetched again on the next call.
            if (StaticVariable.areaList == null || !StaticVariable.areaList.Any())
            {

                var sysAreaService = DependencyService.Get<ISysAreaService>();
               StaticVariable.areaList= sysAreaService.GetAllAreas();

               

            }
            return StaticVariable.areaList;
        }
        public static T Get<T>(string key)
        {
            if (Application.Current.Properties.ContainsKey(key))
            {
                // A missing key returns default(T), which is null for reference types; a stored
                // value of another type makes the cast throw.
                return (T)Application.Current.Properties[key];
            }
            else
            {
                return default(T);
            }
        }
        public static void Set<T>(string key, T value)
        {
            Application.Current.Properties[key] = value;
        }
        #endregion

        public static string GetHeadImage(string path, Model.EnumDefine.Sex sex)
        {
            
            // A null or empty path falls back to a bundled image chosen by sex, with a third image
            // for any other Sex value.
            if (string.IsNullOrEmpty(path))
            {
                if(sex== Model.EnumDefine.Sex.Female)
                return "nvhead.png";
               else if (sex == Model.EnumDefine.Sex.Male)
                    return "nanhead.png";
                else
                    return "userheadunknown.jpg";
            }
            else
            {
                return path;

            }
        }
        /// <summary>
        /// 页面跳转
        /// </summary>
        /// <param name="current"></param>
        /// <param name="target"></param>
        public static async void PushPage(this Xamarin.Forms.Page current, Xamarin.Forms.Page target)
        {
            //添加页面入栈
            if (typeof(Views.MainPage).FullName != current.GetType().FullName)
            {
                // Pages other than MainPage hide Main on Android only, while the bar colour call
                // below is made on every platform.
                if (Device.OS == TargetPlatform.Android)
                {
                    App.mainPage.Main.IsVisible = false;
                }
                DependencyService.Get<IHelperService>().SetAndroidBar("#ff4654");
                
            }
            // Because the method is async void, callers cannot await the push or catch its
            // exceptions.
            await current.Navigation.PushAsync(target);
        }
        /// <summary>
        /// 返回上一页面，直接先退栈
        /// </summary>
        /// <param name="current"></param>
        public static async void PopPage(this Xamarin.Forms.Page current)
        {
            //父层页面显示
            App.mainPage.Main.IsVisible = true;
            await current.Navigation.PopAsync();
        }
        /// <summary>
        /// 添加页面入栈
        /// </summary>
        /// <param name="current"></param>
        /// <param name="target"></param>
        public static async void PushModalPage(Xamarin.Forms.Page current, Xamarin.Forms.Page target)
        {
          
            await current.Navigation.PushModalAsync(target);
        }
        /// <summary>
        /// 返回上一页面，直接先退栈
        /// </summary>
        /// <param name="current"></param>
        public static async void PopModalPage(Xamarin.Forms.Page current)
        {
            //父层页面显示
            App.mainPage.Main.IsVisible = true;
            await current.Navigation.PopModalAsync();
        }
    }
}
