/*
 * Plain data for the order-detail list: each row holds display strings and three nested button
 * objects (status, chargeback, rating) that bindings read. None of these classes raises change
 * notifications, so changing a row after it is bound does not refresh the view.
 */
using System;
using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.XamarinForm.ViewModels
{
    /// <summary>
    /// A row of MyOrders: one user of the order and its buttons.
    /// </summary>
    public class OrderDetailViewModel
    {
        public string HeadImage { get; set; }
        public string CircleImage { get; set; }
        public string Name { get; set; }
        public string StrTime { get; set; }
        public string UserStatus { get; set; }
        public OrderDetailViewModelBackData Detail { get; set; }
        public ChargeBackBtn ChargeBackContext { get; set; }
        public RatingBtnModel RatingBtn { get; set; }
    }

    /// <summary>
    /// The status button (colours as "#rrggbb").
    /// </summary>
    public class OrderDetailViewModelBackData
    {
        public int ID { get; set; }
        public string Color { get; set; }
        public string TextColor { get; set; }
        public string StatuBtn { get; set; }
    }

    /// <summary>
    /// State of a row's chargeback button. The property names keep their mixed casing (isvisible,
    /// datingTime), so bindings must spell them exactly.
    /// </summary>
    public class ChargeBackBtn
    {
        public int ID { get; set; }
        public bool isvisible { get; set; }
        public decimal Price { get; set; }
        public DateTime datingTime { get; set; }
        public OrderPayStatus PayStatus { get; set; }
    }

    public class RatingBtnModel
    {
        /// <summary>
        /// The order that the rating button acts on.
        /// </summary>
        public int OrderId { get; set; }
        public bool IsVisible { get; set; }
    }
}
