/*
 * Process-wide mutable state kept in static fields: titles, business address and area, the area
 * list, a timestamp and area ids. Any code can overwrite them, and readers see the last value
 * written.
 */
using DalvaTo.XamarinForm.Model;
using System;
using System.Collections.Generic;

namespace DalvaTo.XamarinForm.Base
{
    public class StaticVariable
    {
        public static string CurrentTitle = "";
        public static string TargetTitle = "";
        public static string BusinessAddress = "";

        public static SysAreaModel BusinessArea = new SysAreaModel();
        public static List<SysAreaModel> areaList;
        /// <summary>
        /// Set once, when the class is first used, and not refreshed after that.
        /// </summary>
        public static DateTime MyDateTime = DateTime.Now;
        public static int AreaId = 0;
        public static int PublishAreaId = -1;
        public static double Width;
        public static double Height;
    }
}
