using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.Services;
using Xamarin.Forms;
using Xunit;
using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.Tests
{
    /// <summary>Profiles, uploads, withdrawals and the area cache, through the app's own services.</summary>
    [Collection("phone")]
    public class ProfileTests : System.IDisposable
    {
        readonly PhoneFixture app;
        public ProfileTests(PhoneFixture app) { this.app = app; }
        /// <summary>
        /// xUnit makes a new instance for each test and disposes it afterwards, so every test ends
        /// logged out, whether it passed or failed.
        /// </summary>
        public void Dispose() => Users.LogOut();

        static T Get<T>() where T : class => DependencyService.Get<T>();

        [Fact]
        public void AnEditedNicknameShowsOnTheHomePageAndThePersonalPage()
        {
            Users.NewUser();
            var profiles = Get<ICustomerInfoService>();
            Assert.True(profiles.EditInfoElement(new EditInfoElementRequestModel { EditElement = EditElement.昵称, Values = new[] { "小红" } }).Statu);
            // The nickname is read back through two separate read paths, the home page and the
            // personal info.
            Assert.Equal("小红", profiles.ViewCustomerHomePageJson(new CustomerPersonalInfoRequestModel()).NickName);
            Assert.Equal("小红", profiles.PersonlInfo().NickName_New);
        }

        [Fact]
        public void AnUploadedPictureIsServedAtTheUrlTheUploadReturned()
        {
            Users.NewUser();
            var bytes = new byte[] { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3 };
            var upload = Get<IFileUploadService>().CustomerUploadImage(new ImageUploadRequestModel { FileBytes = bytes, FileName = "head.png", Type = UploadType.ProfilesImage });
            Assert.True(upload.UploadStatus);
            // The server must hand back the exact uploaded bytes at the returned path.
            using (var http = new HttpClient())
                Assert.Equal(bytes, http.GetByteArrayAsync(upload.AdjuctModels.HttpPath).Result);
        }

        [Fact]
        public void ARecordedVideoOver2MiBIsCompressedUploadedAndShownOnTheProfile()
        {
            Users.NewUser();
            // a 10 s 720p clip of about 3 MB, as the camera records one; ffmpeg (Debian's package) makes it and the app compresses with it
            var clip = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".mp4");
            // At 2400 kbit/s for 10 s the clip is about 3,000,000 bytes, above 2 MiB (2097152).
            // The temporal noise keeps the encoder from making it smaller. WaitForExit ensures the
            // file is complete before its length is read.
            Process.Start("ffmpeg", "-v error -f lavfi -i testsrc2=size=1280x720,noise=alls=40:allf=t -t 10 -b:v 2400k -maxrate 2400k -bufsize 1M -pix_fmt yuv420p " + clip).WaitForExit();
            // This is a precondition: a smaller clip would not exercise the compression.
            Assert.True(new FileInfo(clip).Length >= 2097152);
            var video = Get<IVideoService>();
            var bytes = video.GetFile(video.VideoCompression(clip));
            // The compressed file must be non-empty and at most 2 MiB.
            Assert.InRange(bytes.Length, 1, 2097152);
            var upload = Get<IFileUploadService>().CustomerUploadVideo(new VideoUploadRequestModel { FileBytes = bytes, FileName = "video.mp4" });
            Assert.True(upload.UploadStatus);
            var profiles = Get<ICustomerInfoService>();
            Assert.Equal(upload.AdjuctModels.HttpPath, profiles.ViewCustomerHomePageJson(new CustomerPersonalInfoRequestModel { Uid = profiles.GetUserUID().UID }).VideoHttp);
        }

        [Fact]
        public void AWithdrawalAboveTheBalanceIsRefusedOneWithinItIsTaken()
        {
            var me = Users.NewUser();
            // Sets the balance straight in the store, without any top-up flow.
            app.Store.UserByToken(me).Balance = 100;
            var account = Get<IShowAccountMsgService>();
            // For example, a Poundage of 0.01 gives a fee of 0.5, and the balance expected below
            // is 100 - 50 - 0.5 = 49.5.
            var fee = Math.Round(50 * account.ShowAccountBalance().Poundage, 2);
            Assert.False(account.Withdrawal(new WithdrawalRequstModel { money = 101, AmountAccount = "a@b.cn", RealName = "王" }).Success);
            // The refused request must leave the balance untouched.
            Assert.Equal(100, account.ShowAccountBalance().Balance);
            Assert.True(account.Withdrawal(new WithdrawalRequstModel { money = 50, AmountAccount = "a@b.cn", RealName = "王" }).Success);
            Assert.Equal(50 - fee, account.ShowAccountBalance().Balance);

            // the withdrawal page's request carries the account typed on it
            var other = Users.NewUser();
            app.Store.UserByToken(other).Balance = 100;
            app.Open(() => new DalvaTo.XamarinForm.Views.Withdrawal(), "最大金额");
            app.Do("type Pay c@d.cn");
            app.Do("type Price 10");
            Assert.Contains("提现成功", app.Do("tap Withdrawalbtn"));
            // Dismisses the success alert so the screen is free for the next step.
            app.Do("answer 确认");
            Assert.Equal("c@d.cn", app.Store.UserByToken(other).AmountAccount);
        }

        [Fact]
        public void TheSideMenusQrCodeIsSavedUnderTheExternalFolder()
        {
            // The number is kept because this test logs in again through the login page.
            var phone = Users.NewPhone();
            var url = app.Store.UserByToken(Users.NewUser(phone)).Profile.QRCodePath;
            // Closes a side menu left open so the login page is pushed over the main page.
            if (app.Screen.Settle().Contains("[side menu]")) app.Do("menu");
            app.LogIn(phone);
            // The menu reloads after the login, so the test looks again until the QR URL shows.
            Assert.Contains("[image " + url + "]", app.DoUntil("menu", url));
            Assert.Contains("邀请朋友", app.Do("tap QRCodePath"));
            // Takes the path that follows the label, up to ".png". With no match the path is empty
            // and ReadAllBytes throws.
            var saved = System.Text.RegularExpressions.Regex.Match(app.Do("answer 保存二维码"), @"二维码保存路径(\S+\.png)").Groups[1].Value;
            using (var http = new HttpClient())
                Assert.Equal(http.GetByteArrayAsync(url).Result, System.IO.File.ReadAllBytes(saved));
            app.Do("menu");
        }

        [Fact]
        public void EachUserSeesTheirOwnSingerStatus()
        {
            Users.NewUser();
            var singers = Get<ICustomerApplyRecommendedService>();
            Assert.True(singers.UserApplyRecommended(new CustomerApplyRecommendedModel()));
            // The pages ask with the constant 1.
            Assert.Equal(CustomerRecommendStatus.平台推荐用户, singers.GetStutaUser(1).RecommendStatus);
            // A second user must not inherit the first one's status. The constant 1 is the same
            // for both users, so only the token tells them apart.
            Users.NewUser();
            Assert.Equal(CustomerRecommendStatus.普通用户, singers.GetStutaUser(1).RecommendStatus);
        }

        [Fact]
        public void TheSeededAgentSeesTheirMerchants()
        {
            // Logs in with this fixed number; the test expects the store to already hold "星光KTV"
            // for it.
            Users.NewUser("13900000000");
            Assert.Contains("星光KTV", app.Open(() => new DalvaTo.XamarinForm.Views.AgentBusinessInfoListPage(), "星光KTV"));
            app.Do("back");
        }

        [Fact]
        public void FeedbackIsTakenAnEmptyOneRefusedAndTheUpdateCheckComparesTheServedVersion()
        {
            Users.NewUser();
            app.Open(() => new DalvaTo.XamarinForm.Views.IdeaInfoPage(), "提交");
            // The first tap, with every field empty, must be refused.
            Assert.Contains("提交失败", app.Do("tap 提交"));
            app.Do("answer 确定");
            app.Do("type LxrEntry 王");
            app.Do("type phonenum 13900001111");
            app.Do("type InfoEntry 想要更多KTV");
            Assert.Contains("提交成功", app.Do("tap 提交"));
            app.Do("answer 确定");
            Assert.Contains(app.Store.Ideas, i => i.Info == "想要更多KTV");

            app.Open(() => new DalvaTo.XamarinForm.Views.AppSetting(), "检查更新");
            Assert.Contains("当前版本已是最新", app.Do("tap 检查更新"));
            app.Do("answer 确定");
            app.Store.Version.VersionNum = 2;
            try { Assert.Contains("约唱吧更新", app.Do("tap 检查更新")); }
            finally { app.Store.Version.VersionNum = 1; }
            app.Do("back");
            // The two backs pop AppSetting and then IdeaInfoPage.
            app.Do("back");
        }

        [Fact]
        public void TheAreaCacheFilledAtTheStartGivesProvincesAndTheirCities()
        {
            var users = Get<IUserInfoService>();
            // No user is needed here, because the area cache was filled at the start.
            Assert.True(users.JudgeArea());
            // Parent id 1 lists the provinces. Single fails if "广东省" is missing or appears twice,
            // and its DateID then serves as the parent id for its cities.
            var guangdong = users.GetAreaByPID(1).Single(a => a.Name == "广东省");
            Assert.Contains(users.GetAreaByPID(guangdong.DateID), a => a.Name == "广州市");
        }
    }
}
