using System;
using SQLite;

namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 聊天消息Model
    /// </summary>
    public class ClientMsgModel
    {
        /// <summary>
        /// 发送方
        /// </summary>
        public string SendID { get; set; }
        /// <summary>
        /// 接受方
        /// </summary>
        public string ReceiveID { get; set; }
        /// <summary>
        /// 消息类型
        /// </summary>
        public EnumDefine.ClientMessageType ClientType { get; set; }
        /// <summary>
        /// 消息
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// 需求ID
        /// </summary>
        public int DemandID { get; set; }
        /// <summary>
        /// 响应ID
        /// </summary>
        public int ResponseID { get; set; }
        /// <summary>
        /// 订单ID
        /// </summary>
        public int OrderID { get; set; }

        /// <summary>
        /// Display names of the two parties, carried next to the SendID and ReceiveID strings.
        /// </summary>
        public string ReceiveName { get; set; }
        public string SendName { get; set; }  
    }

    /// <summary>
    /// 用户相关订单信息
    /// </summary>
    public class ClientUserInfo
    {
        /// <summary>
        /// 默认主键
        /// </summary>
        [PrimaryKey, AutoIncrement, Column("_id")]
        public int ID { get; set; }

        /// <summary>
        /// 手机号
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string Pwd { get; set; }
        /// <summary>
        /// 用户token
        /// </summary>
        public string Token { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public EnumDefine.Sex sex { get; set; }
    }

    /// <summary>
    /// 用户推送消息(存数据字段)
    /// </summary>
    public class UserNotice : ClientMsgModel
    {
        /// <summary>
        /// 默认主键
        /// </summary>
        [PrimaryKey, AutoIncrement, Column("_id")]
        public int ID { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserID { get; set; }

        /// <summary>
        /// 消息标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 消息
        /// </summary>
        public string Notice { get; set; }
        /// <summary>
        /// 强行推送
        /// </summary>
        public EnumDefine.ApiFunctionType Strjson { get; set; }
        /// <summary>
        /// 强行推送ID
        /// </summary>
        public int DataID { get; set; }
        /// <summary>
        /// 点击之后是否进入消息详情
        /// 点击后可以回复消息(显示图片)
        /// </summary>
        public string ClickImage { get; set; }

        /// <summary>
        /// 聊天消息先放到推送这里ios,android都有
        /// </summary>
        public string ChatMessageCount { get; set; }

        /// <summary>
        /// 用户token
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// UserNotice inherits ClientMsgModel, so SQLite-net also maps the inherited public
        /// properties, including ReceiveName and SendName, as columns of this table. This SendTime
        /// belongs only to the notice.
        /// </summary>
        public DateTime SendTime { get; set; }


    }
   
  

}
