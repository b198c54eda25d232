/*
 * Collects the enumerations that the request and response models share. They are nested inside
 * EnumDefine so that a file can import all of them with one using static directive. Many enums
 * declare Chinese member names first and then add aliases that reuse those values. Several names
 * can therefore map to one number, and equality and casts treat those names as the same member.
 * NameOf turns a value back into one declared name, which matters because ToString on a shared
 * value may return any of its names. Several enums start at 1 or skip numbers, so default(T) or a
 * stray integer can hold a value that has no name.
 */
namespace DalvaTo.XamarinForm.Model
{
    /// <summary>
    /// 枚举定义
    /// </summary>
    public class EnumDefine
    {
        /// <summary>
        /// The member's own name, the first one declared for its value: the other names the code reads
        /// stand for the same values, and ToString may give any of them.
        /// </summary>
        public static string NameOf(System.Enum value)
        {
            // Reflection lists the enum's public static fields, one per declared name, aliases
            // included; BindingFlags.Static leaves out the instance field that stores the number.
            // Each field's boxed value is compared with the argument through Equals, and First
            // returns the first match. For example, NameOf(Sex.woman) yields the name of the first
            // listed field whose value is 1. A value with no name, such as (Sex)7, makes First
            // throw InvalidOperationException, and a null argument throws NullReferenceException
            // at GetType.
            return System.Linq.Enumerable.First(value.GetType().GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static), f => f.GetValue(null).Equals(value)).Name;
        }

        /// <summary>
        /// 性別
        /// </summary>
        public enum Sex
        {
            /// <summary>
            /// 男, 女 and 不限 hold 0, 1 and 2, and every name on the next three lines resolves to one
            /// of these. So Sex.Female == Sex.女 is true, and Enum.Parse of "woman" returns the
            /// member with value 1.
            /// </summary>
            男 = 0,
            女 = 1,
            不限 = 2,
            /// <summary>
            /// Aliases are extra names, not extra members: Enum.GetNames lists each alias
            /// separately, so a picker built from it would show value 0 under five names (男, Male,
            /// male, Man, man).
            /// </summary>
            Male = 男, male = 男, Man = 男, man = 男,
            Female = 女, female = 女, famale = 女, Woman = 女, woman = 女,
            All = 不限, Both = 不限, Unknow = 不限, not = 不限
        }
        /// <summary>
        /// 排序类型
        /// </summary>
        public enum OrderType
        {
            /// <summary>
            /// Values are not contiguous (1 to 3, 11 to 15, then 21), so an integer such as 4 casts
            /// to an OrderType that Enum.IsDefined rejects and NameOf cannot name.
            /// DemandSercheRequestTableModel holds a list of these, so one search can carry several
            /// at once.
            /// </summary>
            距离最近 = 1,
            价格最低 = 2,
            价格最高 = 3,
            价格200元以下 = 11,
            价格200至400元 = 12,
            价格400至600元 = 13,
            价格600至800元 = 14,
            价格800至1000元 = 15,
            价格1000元以上 = 21,
        }

        /// <summary>
        /// 用户手机端的状态
        /// </summary>
        public enum Page
        {     //手机端页面
            //主页
            MainPage = 1,
            //需求发布页面
            DemandPublishPage = 6,
            //个人资料设置页面
            ProfilesEditPage = 11,
            /// <summary>
            /// 简单的个人信息页面
            /// </summary>
            SimpleNewPersonalInfo=12,
            /// <summary>
            /// The six edit pages take 21 to 26 in order, and the EditElement_ aliases below give
            /// each one a second name; for example, EditElement_Picker is 23, the same as
            /// EditPickerPage.
            /// </summary>
            EditEntryPage = 21,
            EditEditorPage = 22,
            EditPickerPage = 23,
            EditTagPage = 24,
            EditDatePage = 25,
            EditEntryAndEditorPage = 26,
            EditElement_Entry = EditEntryPage, EditElement_Editor = EditEditorPage, EditElement_Picker = EditPickerPage,
            EditElement_Tag = EditTagPage, EditElement_DatePicker = EditDatePage, EditElement_EntryAndEditor = EditEntryAndEditorPage,
            /// <summary>
            /// BusinessOrderPage and ChooseBusss both equal DemandPublishPage (6), and
            /// EditElement_EditPage equals ProfilesEditPage (11). A switch over Page can hold only
            /// one case for each number, because C# rejects two case labels with the same constant
            /// value.
            /// </summary>
            EditElement_EditPage = ProfilesEditPage, BusinessOrderPage = DemandPublishPage, ChooseBusss = DemandPublishPage,
            /// <summary>
            /// List and 商家_全部 are further names for MainPage, so all three compare equal as 1.
            /// </summary>
            List = MainPage, 商家_全部 = MainPage,

        }
        /// <summary>
        /// 应用页面
        /// </summary>
        public enum AppPage
        {
            /// <summary>
            /// AppPage has no aliases, and its two members start at 0, so default(AppPage) is 主页.
            /// </summary>
            主页 = 0,
            响应列表 = 1
        }
        /// <summary>
        /// 编辑信息的元素
        /// </summary>
        public enum EditElement
        {
            /// <summary>
            /// Numbers come in groups with gaps (1 to 2, 10 to 16, 21 to 22, 31 to 32, 41, 51).
            /// EditInfoElementRequestModel pairs one of these with the Values array to fill.
            /// </summary>
            昵称 = 1,
            地址 = 2,
            生日 = 10,
            身高 = 11,
            体重 = 12,
            职业 = 13,
            收入 = 14,
            风格 = 15,
            感情状况 = 16,
            个性签名 = 21,
            兴趣爱好 = 22,
            个性标签 = 31,
            技能 = 32,
            个人资料填写 = 41,
            个人封面修改 = 51,
            /// <summary>
            /// Entry_Address carries 41, the value of 个人资料填写, while BirthDay and
            /// DatePicker_Birthday both carry 10.
            /// </summary>
            Entry_Address = 个人资料填写, BirthDay = 生日, DatePicker_Birthday = 生日,
            Height = 身高, Picker_Height = 身高, Weight = 体重, Picker_Weight = 体重,
            Zhiye = 职业, Picker_Industry = 职业, Shouru = 收入, Picker_Income = 收入,
            Hunxing = 风格, Picker_Style = 风格, Tuoyuan = 感情状况, Picker_Emotional = 感情状况,
            Hobby = 兴趣爱好, Tag_Hobbies = 兴趣爱好, AttrTags = 个性标签, Tag_Tags = 个性标签,
            StateTags = 技能, Tag_Skills = 技能, Bg = 个人封面修改
        }
        /// <summary>
        /// 约会需求响应类型
        /// </summary>
        public enum DatingDemandResponseType
        {
            //服务者响应
            服务者响应 = 0,
            //需求者邀请
            需求者邀请 = 1,
            /// <summary>
            /// Allow and DatingResponse are 0 like 服务者响应; Recommend and Recommendeds on the next
            /// line are 1 like 需求者邀请.
            /// </summary>
            Allow = 服务者响应, DatingResponse = 服务者响应,
            Recommend = 需求者邀请, Recommendeds = 需求者邀请
        }
        /// <summary>
        /// 客户端的消息类型
        /// </summary>
        public enum ClientMessageType
        {
            //聊天消息
            聊天消息 = 0,
            //服务者开始服务
            服务者开始服务 = 1,
            //服务者抢单成功
            服务者抢单成功 = 2,
            //需求方支付订单
            需求方支付订单 = 3,
            /// <summary>
            /// From 推送消息 on, the explicit numbers continue the 0 to 3 run without gaps up to 19, so
            /// every value from 0 to 19 has a name.
            /// </summary>
            推送消息 = 4,
            需求结束 = 5,
            商家确认接单=6,
            商家确认结束 = 7,
            包房追加订单=8,
            平台推荐用户通过=9,
            平台推荐用户拒绝=10,
            资料审核通过=11,
            资料审核拒绝=12,
            提现申请=13,
            约唱退单=14,
            包房退单=15,
            需求者确认结束=16,
            金额到账=17,
            约唱退单致响应者=18,
            服务者抢单成功致服务者=19,
            /// <summary>
            /// Three aliases share 0 with 聊天消息, so ToString on a message of type 0 may print
            /// Simple, ChatApply or IWantContact. Compare against the enum value, or call NameOf,
            /// rather than matching strings.
            /// </summary>
            Simple = 聊天消息, ChatApply = 聊天消息, IWantContact = 聊天消息,
            Chat = 服务者抢单成功, BusinessOrderPaid = 需求方支付订单, Notice = 推送消息, JoinDemand = 需求结束,
            BusinessOrderCreated = 商家确认接单, BusinessOrderClosedToReceiver = 商家确认结束, BusinessOrderClosed = 包房追加订单,
            UserDepositPassed = 平台推荐用户通过, UserDepositVerifying = 平台推荐用户拒绝,
            UserAuthPassed = 资料审核通过, UserAuthRejected = 资料审核拒绝, UserWalletDebit = 提现申请,
            IWantCancelOrder = 约唱退单, DemandConfirming = 需求者确认结束, UserWalletCredit = 金额到账,
            DemandComplaint = 约唱退单致响应者, DemandPublished = 服务者抢单成功致服务者
        }
        /// <summary>
        /// 聊天内容格式
        /// </summary>
        public enum ChatContentType
        {
            /// <summary>
            /// Only 0 and 1 are named here, and there are no aliases.
            /// </summary>
            文字 = 0,
            语音 = 1
        }
        /// <summary>
        /// 聊天类型
        /// </summary>
        public enum ChatType
        {
            //系统
            系统 = 0,
            //用户
            用户 = 1,
            /// <summary>
            /// 私聊 is another name for 用户, so ChatType.私聊 == ChatType.用户 and both are 1.
            /// </summary>
            私聊 = 用户
        }

        /// <summary>
        ///  支付方式
        /// </summary>
        public enum CustomerRechargeType
        {
            支付宝 = 0,

            /// <summary>
            /// 微信 is 1, and Alipay on the next line is a second name for 支付宝 at 0; no alias shares
            /// 1.
            /// </summary>
            微信=1,
            Alipay = 支付宝
        }

        /// <summary>
        ///平台允许推荐的状态
        /// </summary>
        public enum CustomerRecommendStatus
        {
            //普通用户
            普通用户 =0,
            //申请平台推荐
            申请平台推荐 =1,
            //平台推荐用户
            平台推荐用户 =2,
            /// <summary>
            /// 拒绝 takes 3 and has no alias; the three names on the next line cover only 0 to 2.
            /// </summary>
            拒绝=3,
            NotRecomended = 普通用户, AddUserReadying = 申请平台推荐, AddUserAlreay = 平台推荐用户
        }

        /// <summary>
        /// 招聘模式
        /// </summary>
        public enum DatingType
        {
            //付费约
            付费约 = 0,
            //AA约
            AA约 = 1,
            //免费约
            免费约 = 2,
            /// <summary>
            /// Twelve names share three values: the three declared members, plus four aliases for
            /// 0, three for 1 and two for 2.
            /// </summary>
            single = 付费约, Dan = 付费约, Formal = 付费约, Public = 付费约,
            AA = AA约, AADouble = AA约, 友情约 = AA约,
            free = 免费约, Mingfu = 免费约
        }
        /// <summary>
        /// 用户状态
        /// </summary>
        public enum EnableDisableStatus
        {
            //启用  
            启用 = 0,
            //停用
            停用 = 1,
        }

        /// <summary>
        /// 失败类型
        /// </summary>
        public enum FaileType
        {
            //参数为空
            参数为空 = 0,
            //参数错误
            参数错误 = 1,
            //数据查询错误
            数据查询错误 = 2,
            //令牌不合法
            令牌不合法 = 3,
            //请登录
            请登录 = 4,
            /// <summary>
            /// NeedLogin is 4, the same as 请登录; HttpApiDataModel.Code holds this type.
            /// </summary>
            NeedLogin = 请登录,

        }
        /// <summary>
        /// 约唱需求Enum状态
        /// </summary>
        public enum CustomerDatingDemandStatus
        {
            //进行中
            进行中 = 1,
            //结束
            结束 = 2,
            //已生成订单
            已生成订单 = 3,
            //已删除
            已删除 = 4
        }

        /// <summary>
        /// 文件的类型
        /// </summary>
        public enum FileType
        {
            //图片
            图片 = 0,
            //视频
            视频 = 1,
            //文件
            文件 = 2,
            //音频
            音频 = 3,
            //直播
            直播 = 4,


        }
        /// <summary>
        /// 订单状态
        /// </summary>
        public enum OrderStatus
        {
            /// <summary>
            /// DatingOrderModel.Status and DatingDemandDetailsReturnModel.Status hold this type,
            /// and 执行中 at 0 is also their default.
            /// </summary>
            执行中 = 0,
            完结 = 1,
            失效 = 2,
        }
        /// <summary>
        /// 订单记录状态
        /// </summary>
        public enum OrderRecordStatu
        {
            /// <summary>
            /// Five states are numbered 0 to 4, and the next five lines only add names for these,
            /// so every named value falls within 0 to 4.
            /// </summary>
            等待开始 = 0,
            约会开始 = 1,
            约会完成 = 2,
            退款申请中 = 3,
            退款完成 = 4,
            等待 = 等待开始, 等待中 = 等待开始, 派单中 = 等待开始,
            开始 = 约会开始, 订单开始 = 约会开始, OffineSetttleInProgress = 约会开始,
            /// <summary>
            /// This line gives 约会完成 five more names, all equal to 2.
            /// </summary>
            结束 = 约会完成, 订单结束 = 约会完成, 已完成 = 约会完成, 服务结束 = 约会完成, Passed = 约会完成,
            退款中 = 退款申请中, 申请退款 = 退款申请中,
            退款成功 = 退款完成, 已退款 = 退款完成, 已取消 = 退款完成, Cancel = 退款完成
        }
        /// <summary>
        /// 订单用户类型
        /// </summary>
        public enum OrderUserType
        {
            /// <summary>
            /// Four members, 0 to 3, with no aliases.
            /// </summary>
            商家 = 0,
            约唱需求方 = 1,
            约唱响应方 = 2,
            普通用户 = 3
        }
        /// <summary>
        /// 订单中心订单类型
        /// </summary>
        public enum OrderCenterOrderType
        {
            发起的约唱订单 = 0,
            参加约唱的订单=1,
            包房订单=2,
            /// <summary>
            /// Organize, 需求订单 and type all equal 0, Join and complaint equal 1, and BusinessRoom
            /// equals 2.
            /// </summary>
            Organize = 发起的约唱订单, 需求订单 = 发起的约唱订单, type = 发起的约唱订单,
            Join = 参加约唱的订单, complaint = 参加约唱的订单, BusinessRoom = 包房订单
        }

      /// <summary>
      /// 订单支付状态
      /// </summary>
        public enum OrderPayStatus
        {
            /// <summary>
            /// DatingOrderModel.PayStatus holds this type, so an order whose pay status was never
            /// set reads 未支付 (0).
            /// </summary>
            未支付 = 0,
            已支付 = 1,
            已退款=2,
            到账中=3,
            None = 未支付, NotPay = 未支付, UnPay = 未支付,
            /// <summary>
            /// This line adds two aliases for 1, one for 2 and two for 3, all resolving to the
            /// values above.
            /// </summary>
            已预约已支付 = 已支付, 已托管 = 已支付, WaitRefund = 已退款, 已撮合 = 到账中, 托管未接收 = 到账中
        }
        /// <summary>
        /// 审核状态
        /// </summary>
        public enum FileStatus
        {
            未审核 = 0,
            已审核 = 1,
            审核未通过 = 2,
        }




        /// <summary>
        /// 系统参数类型
        /// </summary>
        public enum SysParaType
        {
            //图片文件上传地址
            图片文件上传地址 = 1,
            //视频文件上传地址 
            视频文件上传地址 = 2,
            //图片文件访问地址
            图片文件访问地址 = 3,
            //视频文件访问地址
            视频文件访问地址 = 4,
            //允许上传的文件扩展名
            允许上传的文件扩展名 = 5,
            //允许图片文件上传的大小
            允许图片文件上传的大小 = 6,
            //允许视频文件上传的大小
            允许视频文件上传的大小 = 7,
            //需求为vip价格
            需求为Vip金额 = 8,
            //需求失效时间
            需求失效时间 = 9,
            //约唱订单可取消二级时间
            约唱订单可取消二级时间 = 10,
            //约唱订单取消违约费用比例
            约唱订单取消违约费用比例 = 11,
            //职业
            职业 = 12,
            //认证服务者收费比例
            认证服务者收费比例 = 13,
            //身高范围
            身高范围 = 14,
            //风格
            风格 = 15,
            //需求最长预约时间限制
            需求最长预约时间限制 = 16,
            //二维码存放地址
            二维码存放地址 = 20,
            //二维码访问地址
            二维码访问地址 = 21,
            //平台管理地址
            平台管理地址 = 22,
            // API访问地址
            API访问地址 = 23,
            //微信扫码注册地址
            微信扫码注册地址 = 24,
            //个性标签
            个性标签 = 25,
            //技能
            技能 = 26,
            //约唱消费一级分销分润比例
            约唱消费一级分销分润比例 = 27,
            //约唱收入一级分销分销分润
            约唱收入一级分销分销分润 = 28,
            //收入
            收入 = 29,
            //情感状况
            情感状况 = 37,
            //兴趣爱好
            兴趣爱好 = 46,
            //约唱订单免费取消时间
            约唱订单免费取消时间 = 33,
            //约唱订单取消收取违约费时间
            约唱订单取消收取违约费时间 = 34,
            //约唱订单可取消违约费用二级比例
            约唱订单可取消违约费用二级比例 = 35,
            //约唱订单可取消违约费用比例三级比例
            约唱订单可取消违约费用比例三级比例 = 38,
            //约唱订单在途资金冻结时间
            约唱订单在途资金冻结时间 = 44,
            //包房订单在途资金冻结时间
            包房订单在途资金冻结时间 = 45,

            /// <summary>
            ///推荐者包房消费利润分配比例
            /// </summary>
            推荐者包房消费利润分配比例 = 39,

            /// <summary>
            /// 推荐者歌手消费利润分配比例
            /// </summary>
            推荐者歌手消费利润分配比例 = 40,

            /// <summary>
            /// 推荐者歌手收入利润分配比例
            /// </summary>
            推荐者歌手收入利润分配比例 = 41,

            /// <summary>
            /// 平台普通歌手服务费收费比例
            /// </summary>
            平台普通歌手服务费收费比例 = 42,

            /// <summary>
            /// 平台推荐歌手服务费收费比例
            /// </summary>
            平台推荐歌手服务费收费比例 = 43,
            //提现手续费比例
            提现手续费 = 47,
            /// <summary>
            /// The members above are declared out of numeric order (37 and 46 come before 33) and
            /// skip numbers such as 17 to 19. Enum.GetValues sorts by value, so a list built from
            /// it will not follow declaration order. These aliases only reuse values already
            /// declared; for example, Work and Zhiye are both 12.
            /// </summary>
            VIPTrusteeShip = 需求为Vip金额, GetCondition = 需求为Vip金额, Work = 职业, Zhiye = 职业,
            Height = 身高范围, Style = 风格, Hunxing = 风格, Shouru = 收入, Tuoyuan = 情感状况,
            PersonnalTags = 个性标签, StateTags = 技能, Interest = 兴趣爱好
        }
        /// <summary>
        /// 评分标签类型
        /// </summary>
        public enum SysRatingParaType
        {
            //标签
            标签 = 0,
            //分数
            分数 = 1,
            /// <summary>
            /// HaveSelect is 0 like 标签, and SelectOne is 1 like 分数.
            /// </summary>
            HaveSelect = 标签, SelectOne = 分数
        }

        /// <summary>
        /// 用户拓展类型
        /// </summary>
        public enum CustomerUsrExtType
        {
            /// <summary>
            /// CustomerUserExtInfo.ExtType holds this type, with 职业 as the default 0.
            /// </summary>
            职业 = 0,
            个人标签 = 1

        }
        /// <summary>
        /// 上传类型
        /// </summary>
        public enum UploadType
        {
            /// <summary>
            /// ImageUploadRequestModel.Type holds this type; ProfilesImage and CustomerPortraits on
            /// the next line are 0 and 1.
            /// </summary>
            头像 = 0,
            资料 = 1,
            ProfilesImage = 头像, CustomerPortraits = 资料
        }
        /// <summary>
        /// 图像附件类型
        /// </summary>
        public enum AdjunctType
        {
            用户资料 = 0,
            商户资料 = 1,
            商户包房资料 = 2,
            其他 = 3,

        }

        /// <summary>
        /// Values come in ranges with gaps and are not declared in numeric order (117 to 119 come
        /// after 129). Casting an arbitrary int can therefore give an unnamed value, and the
        /// default 0 has no name at all.
        /// </summary>
        public enum ApiFunctionType
        {
            注册验证码获取 = 1,
            微信用户注册 = 2,
            手机用户注册 = 3,
            扫码注册 = 4,
            用户登录 = 5,
            需求搜索 = 10,
            需求发布选择配置 = 11,
            需求发布 = 12,
            需求详情 = 13,
            需求响应 = 14,
            响应选择显示 = 15,
            响应选择平台推荐 = 16,
            响应者详情 = 17,
            选择响应者 = 18,
            结束响应生成订单 = 19,
            支付需求显示 = 20,
            邀请服务者 = 22,
            服务者订单开始 = 30,
            服务者订单结束 = 31,
            需求者订单结束确认 = 32,
            服务者登录订单查询 = 33,
            个人主页 = 40,
            图片上传 = 41,
            个人资料修改 = 42,
            个人资料配置 = 43,
            开始约会 = 44,
            结束约会 = 45,
            基本资料修改 = 46,
            个性标签修改 = 47,
            兴趣爱好修改 = 48,
            视频上传 = 49,
            商户列表 = 50,
            商户详情 = 53,
            包房详情 = 54,
            包房预订 = 55,
            包房订单支付 = 56,
            包房订单退单 = 57,
            包房追加订单详情 = 58,
            包房订单详情 = 59,
            响应列表 = 70,
            消费记录 =100,
            订单中心 =101,
            我的账户 =102,
            是否我的需求 =103,
            需求搜索列表 =104,
            订单详情 =105,
            支付显示详情 =106,
            账户显示余额 =107,
            收支记录 =108,
            当前是否存在正在进行的需求 =110,
            约会开始与结束 =111,
            订单删除 =112,
            发送短信 =121,
            /// <summary>
            /// 获取用户UID is 113 although it is declared after 121; where a member sits in the list
            /// does not change its explicit number.
            /// </summary>
            获取用户UID=113,
            需求者订单修改状态=115,
            订单中心删除订单=114,
            用户重置密码 =116,
            需求响应前查询是否响应过该需求=126,
            需求响应前查询是否有发布的需求=127,
            发布需求前查询是否有响应的需求= 128,
            用户当前的状态= 129,
            获取订单基本信息 =117,
            未结算人员列表 =118,
            响应列表删除响应=119,
            图片删除=131,
            图片更改=132,
            视频删除 =133,
            视频更改 =134,
            收支记录查询用户注册时间=135,
            选择推荐者=140,
            /// <summary>
            /// The chat calls 500 and 501 sit among the 140s in the source, and 502 to 505 continue
            /// this run further down.
            /// </summary>
            聊天服务登录 =500,
            聊天对象列表 =501,
            申请成为推荐者=141,
            提现=142,
            修改服务金额=143,
            修改空闲时间=144,
            平台推荐用户状态查询=145,
            平台推荐用户接单状态修改=146,
            退款流程 = 150,
            单人百度云推送=170,
           获取百度ID =171,
            //获取我参加的约唱订单
            我参加的约唱 = 233,
            //获取我发起的约唱订单
            我发起的约唱 = 234,
            /// <summary>
            /// KTV订购 is 235, and RoomOrder below is a second name for it.
            /// </summary>
            KTV订购 = 235,
            //评分    
            评分 = 236,
            获取评分项 = 237,
            获取被评价用户信息 = 238,
            获取支付宝认证客服端字符串=245,
            当前位置=255,
            在线状态=256,
            查询正在发布的需求=257,
            主页信息=300,
            //获取用户简单信息
            获取用户简单信息=301,
            //提交用户简单信息
            提交用户简单信息=302,
            平台推荐用户列表=311,
            个人资料单条上传修改=321,
            获取所有地区=322,
            用户退单=323,
            根据时间查询退单金额扣费比例=324,
            /// <summary>
            /// 上传资料通过 and 提现处理完成 take 1001 and 1002, the largest values in the enum; 325 follows
            /// them only in the source.
            /// </summary>
            上传资料通过=1001,
            提现处理完成=1002,
            需求方支付订单时获取支付宝OrderString= 325,
            用户修改密码=340,
            友情约生成订单=350,
            代理商下属商家列表=360,
            查询单条系统参数=361,
            获取退单相关信息=362,
            获取用户在途资金列表=363,
            推送系统消息=366,
            意见反馈=367,
            聊天头像=368,
            获取版本信息=369,
            查询需求是否被当前用户响应=370,
            聊天我的信息=371,
            用户信息认证=372,
            APP崩溃日志=373,
            主页个人信息=374,
            代理商信息=375,
            用户信息验证=376,
            查询是否支付成功=377,
            订单中心订单详情=378,
            取得利润比例显示=379,
            /// <summary>
            /// Every alias from here through GetProfitByUserId reuses a value declared above, so it
            /// adds a name but no new function number.
            /// </summary>
            UserCustomerReg = 手机用户注册, UserCustomerLogin = 用户登录,
            RecommendServant = 响应选择平台推荐, MyServantOrderEnd = 结束响应生成订单, DemandShowDetail = 支付需求显示,
            CustomerUploadImage = 图片上传, CustomerUploadVideo = 视频上传,
            BusinessInfo = 商户列表, GetBusinessDetailsInfo = 商户详情, BusinessRoomList = 包房详情, BusinessRoomReserve = 包房预订,
            RoomOrderChargeBack = 包房订单退单, GetBusinessOrderRoomInfo = 包房追加订单详情, GetBusinessOrderDetail = 包房订单详情,
            FinancialRecord = 消费记录, MyOrderDetail = 订单详情, AmountAccount = 账户显示余额, MyOrderDelete = 订单删除,
            Send = 发送短信, OrderCenterDelete = 订单中心删除订单, UserCustomerSendPassWord = 用户重置密码,
            MyUnsettledPersonnelResponse = 未结算人员列表, DeleteAppImg = 图片删除, UpdateAppImg = 图片更改,
            DeleteAppVedio = 视频删除, UpdateAppVedio = 视频更改, FinancialRecordCreateTime = 收支记录查询用户注册时间,
            ChatLogin = 聊天服务登录, ChatFriendList = 聊天对象列表, CustomerApplyRecommend = 申请成为推荐者,
            UserWithdrawal = 提现, UserEditMoney = 修改服务金额, UserStatus = 平台推荐用户状态查询, ChargeBackOrder = 退款流程,
            SetUserBaiduId = 获取百度ID, MyJoin = 我参加的约唱, MyOrganized = 我发起的约唱, RoomOrder = KTV订购,
            SetRating = 评分, RatingParaList = 获取评分项, RatingUserInfo = 获取被评价用户信息,
            GetPayTreasureString = 获取支付宝认证客服端字符串, UpdateLocation = 当前位置, GetMainPageInfo = 主页信息,
            GetRecommendUser = 平台推荐用户列表, AreaInfo = 获取所有地区, UserChargeBack = 用户退单,
            GetRatioByDatingTime = 根据时间查询退单金额扣费比例, GetAlipaySignString = 需求方支付订单时获取支付宝OrderString,
            UpdatePassWord = 用户修改密码, AgentBusinessInfoList = 代理商下属商家列表, ChargeBackInfo = 获取退单相关信息,
            GetNotGotMoneyInfo = 获取用户在途资金列表, InsertIdeaInfo = 意见反馈, ChatHead = 聊天头像, GetVersionReq = 获取版本信息,
            /// <summary>
            /// UserApplyPay and MyOrderPayIsPay both name 377, so either compares equal to
            /// 查询是否支付成功.
            /// </summary>
            MyChatInfo = 聊天我的信息, CheckUserInfo = 用户信息验证, UserApplyPay = 查询是否支付成功, MyOrderPayIsPay = 查询是否支付成功,
            MyCenterOrderDetail = 订单中心订单详情, GetProfitByUserId = 取得利润比例显示,
            /// <summary>
            /// Chat calls that BaseService posts with no time limit; they follow the chat calls at 500 and 501.
            /// </summary>
            QuestionSend = 502,
            ChatReSendMessage = 503,
            ChatMessageList = 504,
            OpenVipMessageSend = 505,
            /// <summary>
            /// Baidu push kinds carried in a push's custom content (ApiTypeDataModel.ApiType), kept at 600 and up.
            /// </summary>
            warnGetMission = 600,   //refreshes the main page
            warnSearch = 601,       //refreshes the main page; tapped, opens the account
            warnGetPTask = 602,     //opens personnel screening for DataId
            GetPost = 603,          //opens the unsettled personnel list
            warnGetPersonalOrder = 604, //opens the order centre
            GetChatList = 605,      //opens the chat list
            NewVedioPush = 606      //the head's default when a push has no custom content

        }
        /// <summary>
        /// 退单类型
        /// </summary>
        public enum ChargeBackType
        {
            /// <summary>
            /// Numbering starts at 1, so default(ChargeBackType) is 0, a value with no name that
            /// NameOf cannot resolve. AutoChargeBack and BackCoin equal 1, and OrderCenter and
            /// BackMoney equal 2.
            /// </summary>
            约唱订单需求方退单 = 1,
            包房订单用户退单 = 2,
            AutoChargeBack = 约唱订单需求方退单, BackCoin = 约唱订单需求方退单,
            OrderCenter = 包房订单用户退单, BackMoney = 包房订单用户退单,

        }
        /// <summary>
        /// 包房计价方式
        /// </summary>
        public enum RoomPriceCalculation
        {

            /// <summary>
            /// Starts at 1 like ChargeBackType, so 0 is unnamed.
            /// </summary>
            买断 = 1,
            套餐 = 2
        }
        /// <summary>
        /// 预付款'
        /// </summary>
        public enum PreOrderType
        {
            /// <summary>
            /// Named values run 1 to 3, and 0 has no name.
            /// </summary>
            全额预付 = 1,
            按比例预付 = 2,
            消费完成后支付 = 3,

        }

        /// <summary>
        /// 包房使用状态
        /// </summary>
        public enum PrivateRoomUseStatus
        {
            空闲 = 0,
            预定 = 1,
            使用中 = 2,
            Using = 空闲,
        }

        /// <summary>
        /// 用户类型
        /// </summary>
        public enum UserType
        {
            /// <summary>
            /// 平台
            /// </summary>
            平台 = 0,
            /// <summary>
            /// 用户
            /// </summary>
            用户 = 1

        }

        /// <summary>
        /// 筛选类型
        /// </summary>
        public enum SelectType
        {
            /// <summary>
            /// Area, Price and Order give 0, 1 and 2 a second name each.
            /// </summary>
            区域 = 0,
            金额 = 1,
            智能排序 = 2,
            Area = 区域, Price = 金额, Order = 智能排序
        }

        /// <summary>
        /// 提现金额明晰的类型（1约唱 2包房）
        /// </summary>
        public enum FinancialRecordSourceType
        {
            /// <summary>
            /// FinancialRecordModel.SourceType holds this type. Values run 1 to 7, so 0 is unnamed,
            /// and on the alias line Demand and Respons both equal 2.
            /// </summary>
            包房订单 = 1,
            约唱订单 = 2,
            订单退款 = 3,
            分润 = 4,
            提现 = 5,
            包房追加付款订单 = 6,
            提现服务费 = 7,
            BusinessRoom = 包房订单, Demand = 约唱订单, Respons = 约唱订单, PaidRoomOrderAddition = 包房追加付款订单
        }

        /// <summary>
        /// 收入还是支出
        /// </summary>
        public enum AmountInOrOut
        {
            //收入
            收入 = 0,

            //支出
            支出 = 1,
            /// <summary>
            /// Out is the only alias and equals 1; 收入 at 0 is what FinancialRecordModel.InOrOut
            /// reads when never set.
            /// </summary>
            Out = 支出,
        }

        /// <summary>
        /// 分润的类型
        /// </summary>
        public enum ShareMoneyType
        {
            /// <summary>
            /// 歌手应得服务费的类型
            /// </summary>
            歌手应得服务费 = 0,
            /// <summary>
            /// 歌手收入推荐者的分润类型
            /// </summary>
            歌手收入推荐者分润 = 1,
            /// <summary>
            /// 歌手支出推荐者的分润类型
            /// </summary>
            歌手支出推荐者分润 = 2,
            /// <summary>
            /// 包房支出推荐者的分润类型
            /// </summary>
            包房支出推荐者分润 = 3,
            //平台发展商家的收费类型
            平台收费商户服务费 = 4,
            //平台下属的发展商家发展的商家收费类型
            代理商收费商户服务费 = 5,
            //商户的实付款时为该类别
            商户应得服务费 = 6,

        }
    }
        }
