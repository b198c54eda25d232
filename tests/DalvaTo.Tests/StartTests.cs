using Xunit;

namespace DalvaTo.Tests
{
    /// <summary>Jobs through the start: the app as a user sees it on the screen.</summary>
    [Collection("phone")]
    public class StartTests
    {
        readonly PhoneFixture phone;
        public StartTests(PhoneFixture phone) { this.phone = phone; }

        [Fact]
        public void The_main_page_shows()
        {
            Assert.Contains("[page] 约唱吧", phone.Started);
            Assert.Contains("[button 发布邀约]", phone.Started);
        }

        [Fact]
        public void A_user_registers_and_logs_in_from_the_side_menu()
        {
            // not logged in: the side menu's button asks to log in first
            Assert.Contains("[alert] 提示: 请登录", phone.Do("tap myhome.png"));
            phone.Do("answer 确认");
            Assert.Contains("[page] 注册", phone.Do("tap Register"));
            phone.Do("type 手机号码 13900139077");
            phone.Do("tap 获取验证码");
            phone.Do("type 验证码 " + phone.SmsCode("13900139077"));
            phone.Do("type 6-32位密码 secret123");
            phone.Do("type 确认密码 secret123");
            Assert.Contains("[page] 个人基本信息", phone.Do("tap registeredbutton_red.png"));
            phone.Do("type 好昵称更能拉近距离 小明");
            Assert.Contains("恭喜您完成注册", phone.Do("tap 完成"));
            phone.Do("answer 确定");
            Assert.Contains("小明", phone.DoUntil("menu", "小明"));

            // log out from the settings, then log in again with the new account
            phone.Do("tap 设置");
            phone.Do("tap 退出登录");
            phone.Do("answer 确定");
            phone.Do("answer 确定");
            Assert.Contains("请登录", phone.Do("tap myhome.png"));
            phone.Do("answer 确认");
            phone.Do("type phone 13900139077");
            phone.Do("type password secret123");
            phone.Do("tap loginbutton.png");
            var menu = phone.DoUntil("tap myhome.png", "小明");
            Assert.Contains("[side menu]", menu);
            Assert.Contains("小明", menu);
        }
    }
}
