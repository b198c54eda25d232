// Stand-in server: the store's records of demands, responses, orders, room orders, ratings and money.
using System;
using System.Collections.Generic;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.Server
{
    public class Demand
    {
        public int Id { get; set; }
        public int UserId { get; set; }
        public CustomerDatingDemanCreatRequestdModel Request { get; set; }
        public CustomerDatingDemandStatus Status { get; set; }
        public DateTime CreateTime { get; set; }
        public bool Deleted { get; set; }
    }

    public class DemandResponse
    {
        public int Id { get; set; }
        public int DemandId { get; set; }
        public int UserId { get; set; }
        public DatingDemandResponseType Type { get; set; }
        public DateTime Time { get; set; }
        public bool IsChosen { get; set; }
        public bool Deleted { get; set; }
    }

    public class Order
    {
        public int Id { get; set; }
        public string OrderNo { get; set; }
        public int DemandId { get; set; }
        public int ResponseId { get; set; }
        public int DemandUserId { get; set; }
        public int ResponseUserId { get; set; }
        public decimal Price { get; set; }
        public OrderStatus Status { get; set; }
        public OrderRecordStatu RecordStatus { get; set; }
        public OrderPayStatus PayStatus { get; set; }
        public DateTime CreateTime { get; set; }
        public DateTime? PayTime { get; set; }
        public DateTime? ResponseStartTime { get; set; }
        public DateTime? ResponseEndTime { get; set; }
        public DateTime? DemandEndTime { get; set; }
        public bool DemandHasRating { get; set; }
        public bool ResponseHasRating { get; set; }
        public bool DemandDeleted { get; set; }
        public bool ResponseDeleted { get; set; }
        public decimal RefundAmount { get; set; }
    }

    public class RoomOrder
    {
        public int Id { get; set; }
        public string OrderNo { get; set; }
        public int UserId { get; set; }
        public int DemandId { get; set; }
        public int MerchantId { get; set; }
        public int RoomId { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal OrderAmount { get; set; }
        public OrderStatus Status { get; set; }
        public OrderPayStatus PayStatus { get; set; }
        public DateTime CreateTime { get; set; }
        public DateTime PreOrderTime { get; set; }
        public DateTime? PayTime { get; set; }
        public DateTime? EndTime { get; set; }
        public bool Deleted { get; set; }
        public bool ChargeBackApplied { get; set; }
    }

    public class Rating
    {
        public int OrderId { get; set; }
        public int FromUserId { get; set; }
        public int ToUserId { get; set; }
        public int[] ItemIds { get; set; }
    }

    public class MoneyRecord
    {
        public int UserId { get; set; }
        public DateTime Time { get; set; }
        public AmountInOrOut InOrOut { get; set; }
        public decimal Amount { get; set; }
        public FinancialRecordSourceType Source { get; set; }
        public string OrderNo { get; set; }
        /// <summary>Set when the money has reached the account; null while it is on its way.</summary>
        public DateTime? GotTime { get; set; }
    }

    public partial class Store
    {
        public List<Demand> Demands { get; } = new List<Demand>();
        public List<DemandResponse> Responses { get; } = new List<DemandResponse>();
        public List<Order> Orders { get; } = new List<Order>();
        public List<RoomOrder> RoomOrders { get; } = new List<RoomOrder>();
        public List<Rating> Ratings { get; } = new List<Rating>();
        public List<MoneyRecord> Money { get; } = new List<MoneyRecord>();
    }
}
