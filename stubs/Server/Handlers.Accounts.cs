// Stand-in server: accounts (SMS code, registration, login, password, push id).
using System;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.Server
{
    public partial class Handlers
    {
        private static readonly Random Rng = new Random();

        /// <summary>No phone receives SMS here: the code is printed and answered to the app, which compares it itself.</summary>
        [Api(ApiFunctionType.发送短信, Anonymous = true)]
        private PhoneResponseModel SendSms(Call call)
        {
            var req = call.Get<PhoneRequstModel>();
            if (string.IsNullOrEmpty(req.phone)) throw new ApiException("请输入手机号码", FaileType.参数为空);
            var code = Rng.Next(100000, 1000000).ToString();
            _store.SmsCodes[req.phone] = code;
            Console.WriteLine("[sms] to " + req.phone + ": 您的验证码是 " + code);
            return new PhoneResponseModel { code = code };
        }

        /// <summary>The code is checked when the request carries one (the app's registration checks it on the device).</summary>
        private void CheckSmsCode(string phone, string code)
        {
            if (code == null) return;
            if (!_store.SmsCodes.TryGetValue(phone, out var sent) || sent != code) throw new ApiException("验证码错误");
            _store.SmsCodes.Remove(phone);
        }

        [Api(ApiFunctionType.手机用户注册, Anonymous = true)]
        private CustomerRegReturnModel Register(Call call)
        {
            var req = call.Get<CustomerRegModel>();
            if (string.IsNullOrEmpty(req.PhoneNO) || string.IsNullOrEmpty(req.PassWord)) throw new ApiException("手机号和密码不能为空", FaileType.参数为空);
            if (_store.UserByPhone(req.PhoneNO) != null) throw new ApiException("该手机号已注册");
            CheckSmsCode(req.PhoneNO, req.VerifyCode);
            var id = _store.NextId();
            var user = new User
            {
                Id = id,
                Phone = req.PhoneNO,
                Password = req.PassWord,
                Profile = new CustomerPersonalInfoResponseModel
                {
                    ID = id,
                    Phone = req.PhoneNO,
                    Sex = req.Sex,
                    NickName = "用户" + req.PhoneNO.Substring(Math.Max(0, req.PhoneNO.Length - 4)),
                    CreateTime = DateTime.Now,
                    LastTime = DateTime.Now,
                    Level = 1,
                    AdjuctS = new System.Collections.Generic.List<AdjuctModel>(),
                    ExtInfos = new System.Collections.Generic.List<CustomerUserExtInfo>()
                }
            };
            _store.Users.Add(user);
            call.User = user;
            user.Profile.QRCodePath = InvitationCode(call);
            var token = _store.NewToken(user);
            user.Profile.Token = token;
            call.ReplyToken = token;
            return new CustomerRegReturnModel { Token = token, PhoneNO = req.PhoneNO };
        }

        /// <summary>The user's invitation for the side menu: a PNG QR code of a registration link carrying the user's id, kept as uploads are.</summary>
        private string InvitationCode(Call call)
        {
            var png = QRCoder.PngByteQRCodeHelper.GetQRCode(call.BaseUrl + "/register?inviter=" + call.User.Id, QRCoder.QRCodeGenerator.ECCLevel.Q, 10);
            return Keep(call, png, "qrcode.png", FileType.图片).HttpPath;
        }

        [Api(ApiFunctionType.用户登录, Anonymous = true)]
        private CustomerLoginReturnModel Login(Call call)
        {
            var req = call.Get<CustomerLoginModel>();
            var user = _store.UserByPhone(req.Phone);
            if (user == null) return new CustomerLoginReturnModel { Status = false, Message = "用户不存在", Phone = req.Phone };
            if (user.Password != req.PassWord) return new CustomerLoginReturnModel { Status = false, Message = "密码错误", Phone = req.Phone };
            var token = _store.NewToken(user);
            user.Profile.Token = token;
            user.Profile.LastTime = DateTime.Now;
            call.ReplyToken = token;
            return new CustomerLoginReturnModel { Status = true, Message = "登录成功", Phone = user.Phone, Token = token };
        }

        /// <summary>Whether a user with this phone exists (the password page asks before sending a code).</summary>
        [Api(ApiFunctionType.用户信息验证, Anonymous = true)]
        private BoolResultModel CheckUserExists(Call call)
        {
            return Bool(_store.UserByPhone(call.Get<CustomerLoginModel>().Phone) != null);
        }

        /// <summary>Password reset by SMS code: answers false for an unknown phone.</summary>
        [Api(ApiFunctionType.用户重置密码, Anonymous = true)]
        private BoolResultModel ResetPassword(Call call)
        {
            var req = call.Get<CustomerRegModel>();
            var user = _store.UserByPhone(req.PhoneNO);
            if (user == null) return Bool(false);
            CheckSmsCode(req.PhoneNO, req.VerifyCode);
            if (string.IsNullOrEmpty(req.PassWord)) throw new ApiException("密码不能为空", FaileType.参数为空);
            user.Password = req.PassWord;
            var token = _store.NewToken(user);
            user.Profile.Token = token;
            call.ReplyToken = token;
            return Bool(true);
        }

        [Api(ApiFunctionType.用户修改密码)]
        private BoolResultModel UpdatePassword(Call call)
        {
            var req = call.Get<UpdatePasswordModel>();
            if (call.User.Password != req.oldpass) return Bool(false);
            if (string.IsNullOrEmpty(req.newpass)) throw new ApiException("新密码不能为空", FaileType.参数为空);
            call.User.Password = req.newpass;
            return Bool(true);
        }

        [Api(ApiFunctionType.获取百度ID)]
        private BaiduPushBool SetBaiduId(Call call)
        {
            var req = call.Get<BaiduPushID>();
            call.User.BaiduUserId = req.BaiduUserID;
            call.User.BaiduChannelId = req.BaiduChannelID;
            call.User.BaiduPushClientType = req.BaiduPushClientType;
            return new BaiduPushBool { OK = true };
        }
    }
}
