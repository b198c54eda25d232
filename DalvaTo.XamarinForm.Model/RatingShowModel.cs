using System;
namespace DalvaTo.XamarinForm.Model
{
   /// <summary>
   /// 参与约客的人数评价统计类，用于个人母板页面类型的评价历史数据页面展示
   /// </summary>
   public class RatingShowModel
    {
      /// <summary>
      ///　约客平均评分
      /// </summary>
      public Nullable<double> Grade_AVG { get; set; }

      /// <summary>
      /// 参与约客的人数
      /// </summary>
      public int PersonNumber { get; set; }

      /// <summary>
      /// 评价标签
      /// </summary>
      public string[] RatingTags { get; set; }

       
    }
}
