/*
 * Shows a one-to-one chat page for one friend and one demand: it renders message history and new
 * messages as stacked rows, and lets the user send text or record voice clips. The constructor
 * gets its services through DependencyService, loads avatar paths and publishes the friend and
 * demand ids on ChatHelper. OnAppearing subscribes to ChatHelper.OnReceiveChatMessage and
 * re-renders the stored history; OnDisappearing unsubscribes and zeroes those ids. Every path that
 * shows messages goes through AddMessage, which marks each message read, builds its row and
 * scrolls to the end. Text is stored locally and sent through ChatHelper.SendWhisperMessage; voice
 * recording is a toggle on Btn_AudioSend with a one-second countdown timer, and StopRecord stores,
 * shows and sends the clip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DalvaTo.XamarinForm.Model;
using static DalvaTo.XamarinForm.Model.EnumDefine;
using Xamarin.Forms;
using DalvaTo.XamarinForm.Services;
using DalvaTo.XamarinForm.CustomerControls;
using DalvaTo.XamarinForm.Chat;
using DalvaTo.XamarinForm.ViewModels;

namespace DalvaTo.XamarinForm.Views
{
    public partial class Chating : ContentPage
    {
        /// <summary>
        /// Token passed in by the caller, used for the history lookup and for sending; whether a
        /// message is mine is decided against UserTK.Token instead.
        /// </summary>
        private string UserToken;
        private int ChatFrendUserId;
        private int DemandId;
        private int LocalUserID;
        private IlocalService _localService;
        private IAudioService _audioService;
        private IChatService _chatService;
        private IUserInfoService _userInfoService;
        private ChatMessageHelper _chatMessageHelper;
        private ChatMessageModel CurrentMessage;
        private ChatMessageDbService _messageDbService;
        /// <summary>
        /// Seconds recorded in the current clip, counted up by the timer and saved as
        /// AudioDurationTime of the voice message.
        /// </summary>
        private int RecordDurationTime;//当前录了时间
        /// <summary>
        /// True from StartRecord until StopRecord; the timer callback ends itself once it turns
        /// false.
        /// </summary>
        private bool isrecord;
        /// <summary>
        /// Y of the editor captured on focus and written back to TranslationY on unfocus.
        /// </summary>
        private double EditorY;
        private ClientUserInfo UserTK;
        private string myHead;//页面中显示我的头像
        private string chaterHead;//页面中显示对方的头像
        private MyChatInfo myInfo;
        private Color redColor = new Color(255, 255, 70, 84);
        /// <summary>
        /// Recording limit in seconds; the countdown shown on Btn_AudioSend starts from this value.
        /// </summary>
        private int recordTimeDuration = 20;
        /// <summary>
        /// Incremented on each recording start so a timer left from an earlier recording can
        /// recognise it is stale and stop.
        /// </summary>
        private int recordSession;

        public Chating(string userToken, int chatFrendUserId, string chatFriendUserNickName, int demandId)
        {

            UserToken = userToken;
            ChatFrendUserId = chatFrendUserId;
            DemandId = demandId;

            _chatMessageHelper = new ChatMessageHelper();
            _localService = DependencyService.Get<IlocalService>();
            _audioService = DependencyService.Get<IAudioService>();
            _chatService = DependencyService.Get<IChatService>();

            _messageDbService = new ChatMessageDbService();

            _chatService = DependencyService.Get<IChatService>();
            _userInfoService = DependencyService.Get<IUserInfoService>();
            // Supplies the Id and NickName written into locally stored text messages.
            myInfo = _chatService.MyChatInfo();
            UserTK = _localService.GetLocalUser();

            // A blank token or a friend or demand id of zero or less shows an alert and asks
            // PropertiesHelper to pop this page.
            if (string.IsNullOrWhiteSpace(userToken) || chatFrendUserId <= 0 || demandId <= 0)
            {
                DisplayAlert(GlobalVariable.prompt, "数据错误！", "确定");
                PropertiesHelper.PopPage(this);
            }
            InitializeComponent();
            this.Title = chatFriendUserNickName;
            // ChatHelper keeps these ids while the page is open; OnDisappearing resets both to 0.
            ChatHelper.CurrentFriendUserId = ChatFrendUserId;
            ChatHelper.CurrentDemandId = DemandId;

            // On iOS the editor's own send action calls iosSendMessage, so the separate text send
            // button is hidden.
            if (Device.OS == TargetPlatform.iOS)
            {
                MessageEditor.BackgroundColor = Color.White;
                MessageEditor.RegisterSendAction(iosSendMessage);
                Btn_TxtSend.IsVisible = false;
            }

            Btn_TxtSend.Clicked += Btn_TxtSend_Click;
            Btn_AudioSend.Clicked += Btn_AudioSend_Click;

            //录音状态或者输入状态切换
            TapGestureRecognizer tapGestureRecognizer_Change = new TapGestureRecognizer();
            tapGestureRecognizer_Change.Tapped += Btn_ChangeState_OnClicked;
            this.Btn_ChangeState.GestureRecognizers.Add(tapGestureRecognizer_Change);


            //头像显示处理
            var head = _chatService.ChatHeadImg(new ChatHeadRequsetModel() { ResponseId = chatFrendUserId });
            // Fallback images are used when the service returns no avatar path for either side.
            myHead = !string.IsNullOrEmpty(head.MyHead) ? head.MyHead : "userheadunknown.jpg";
            chaterHead = !string.IsNullOrEmpty(head.ChaterHead) ? head.ChaterHead : "richman.png";
            // One second after construction, on the main thread, the content height is set to the
            // page's HeightRequest minus 100.
            Task.Delay(1000).ContinueWith(t => Device.BeginInvokeOnMainThread(() =>
            {
                contentLayout.HeightRequest = this.HeightRequest - 100;
            }));

        }

        /// <summary>
        /// PlayOver handler: re-enables the play button that AudioPlayBtn_Click stored as the audio
        /// service's sender; the bool argument is ignored.
        /// </summary>
        private void SetAudioBtnEnable(object sender, bool e)
        {
            var button = sender as Button;
            if (button != null)
                Device.BeginInvokeOnMainThread(() => button.IsEnabled = true);
        }

        //收到对方发来的聊天消息
        private async void ChatHelper_OnGetReciveMessage(object sender, ChatMessageModel e)
        {
            // The single incoming message is wrapped in a list so it goes through the same
            // rendering, read marking and scrolling as history.
            await AddMessage(new List<ChatMessageModel> { e });
        }

        private void MessageEditorFocus(object sender, EventArgs args)
        {
            var editor = sender as Editor;
            EditorY = editor.Y;
            // Moves the editor down by 300 while it has focus.
            editor.TranslationY = 300;
        }

        private void MessageEditorUnFocus(object sender, EventArgs args)
        {
            (sender as Editor).TranslationY = EditorY;
        }

        /// <summary>
        /// 初始化聊天历史信息
        /// </summary>
        private async Task OnInitMessageHistory(List<ChatMessageModel> messages)
        {
            // Clearing first keeps history from being shown twice when OnAppearing runs again.
            await ClearMessage();
            await AddMessage(messages);

        }


        /// <summary>
        /// 清空历史消息
        /// </summary>
        private async Task ClearMessage()
        {
            MessageHistoryBox.Children.Clear();
        }


        /// <summary>
        /// 添加消息
        /// </summary>
        /// <param name="messages"></param>
        private async Task AddMessage(List<ChatMessageModel> messages)
        {
            // Last row added; the scroll check after the loop needs its height, and it stays null
            // for an empty list, which skips scrolling.
            StackLayout lastStack = null;
            foreach (var message in messages)
            {
                //标识消息已读
                _messageDbService.ChangeStatusChatMessageById(message.Id);
                var mine = true;
                // Ownership is decided by sender token, not by user id.
                if (message.SendUserToken != UserTK.Token)
                    mine = false;
                var head = mine ? myHead : chaterHead;
                StackLayout layoutMsgAndView = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = Color.FromHex("#f6f6f6")
                };

                Image imageHead = new Image
                {
                    VerticalOptions = LayoutOptions.Start,
                    HorizontalOptions = LayoutOptions.Start,
                    HeightRequest = 50,
                    WidthRequest = 50,
                    StyleClass = new List<string>() { "Circle" },
                    Source = head,
                    Aspect = Aspect.AspectFit,
                };


                // Mine rows are laid out as a 50-wide spacer, the bubble, then my avatar on the
                // right; the friend's rows as avatar, bubble, spacer.
                if (mine)
                {
                    StackLayout stackLayout = new StackLayout
                    {
                        Orientation = StackOrientation.Horizontal,
                        HorizontalOptions = LayoutOptions.Start,
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        WidthRequest = 50,
                        BackgroundColor = Color.FromHex("#f6f6f6"),
                    };

                    layoutMsgAndView.Children.Add(stackLayout);

                }
                else
                {//对方则显示头像
                    layoutMsgAndView.Children.Add(imageHead);

                }
                StackLayout topLayout = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = Color.FromHex("#f6f6f6")
                };
                // Content types other than the two handled here add nothing, leaving an empty
                // bubble column in the row.
                switch (message.ChatContentType)
                {
                    case ChatContentType.文字:
                        var messageboxLayout = new StackLayout
                        {
                            Padding = new Thickness(15, 10),
                        };
                        var labelcColor = new Color(0, 0, 0);
                        var messageText = new Label
                        {
                            FontSize = 12,
                            TextColor = labelcColor,
                            VerticalOptions = LayoutOptions.Start,
                            HorizontalTextAlignment = TextAlignment.Start,
                            VerticalTextAlignment = TextAlignment.Start,
                            Text = message.MessageContent
                        };

                        // The friend's bubbles sit at the start in white, mine at the end in
                        // green.
                        if (!mine)
                        {
                            messageboxLayout.HorizontalOptions = LayoutOptions.Start;
                            messageboxLayout.BackgroundColor = Color.White;

                        }
                        else
                        {//mine
                            messageboxLayout.HorizontalOptions = LayoutOptions.End;
                            messageboxLayout.BackgroundColor = Color.FromHex("#A0E75A");
                        }

                        messageboxLayout.Children.Add(messageText);
                        topLayout.Children.Add(messageboxLayout);

                        break;
                    case ChatContentType.语音:
                        var audioBox =  new BoxView(){WidthRequest=200,HeightRequest=50,BackgroundColor=redColor, StyleClass=new List<string>(){"Rounded",}};
                        // The button text is the clip duration in seconds; AudioPlayBtn_Click
                        // parses it back to pass to the player.
                        var audioPlayBtn = new Button()
                        {
                            BackgroundColor = redColor,
                            TextColor = new Color(0,0,0),
                            Text = message.AudioDurationTime.ToString(),
                            VerticalOptions = LayoutOptions.EndAndExpand
                        };
                        audioPlayBtn.Clicked += AudioPlayBtn_Click;
                        // Only the message Id is kept on the button; the audio bytes are reloaded
                        // from the database when it is clicked.
                        audioPlayBtn.BindingContext = message.Id;
                        topLayout.Children.Add(audioPlayBtn);
                        break;
                }

                if (mine)
                {
                   layoutMsgAndView.Children.Add(topLayout);
                   layoutMsgAndView.Children.Add(imageHead);
                }
                else
                {//对方则显示头像
                    layoutMsgAndView.Children.Add(topLayout);
                    StackLayout stackLayout = new StackLayout
                    {
                        Orientation = StackOrientation.Horizontal,
                        HorizontalOptions = LayoutOptions.Start,
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        WidthRequest = 50,
                    };
                   layoutMsgAndView.Children.Add(stackLayout);

                }

                MessageHistoryBox.Children.Add(layoutMsgAndView);
                lastStack = layoutMsgAndView;
            }

            // The 500 ms delay gives the layout time to measure the new rows before the heights
            // are compared.
            await Task.Delay(500).ContinueWith(t => Device.BeginInvokeOnMainThread(() =>
            {
                // Scrolls only when the content is taller than the viewport; with content 1200 and
                // viewport 800 it scrolls to y = 1200 - 800 + 15 = 415.
                if (MessageHistoryBox.Height > MessageHistory.Height && lastStack != null && MessageHistoryBox.Height != MessageHistory.Height && MessageHistoryBox.Height + lastStack.Height > MessageHistory.Height)
                    MessageHistory.ScrollToAsync(0, MessageHistoryBox.Height - MessageHistory.Height + 15, true);
            }));
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Incoming messages are added to this page as they arrive, while it is shown.
            ChatHelper.OnReceiveChatMessage -= ChatHelper_OnGetReciveMessage;
            ChatHelper.OnReceiveChatMessage += ChatHelper_OnGetReciveMessage;
            // History is rebuilt from local storage on every appearance, so messages received
            // while the page was hidden show up here.
            var messageList = _chatMessageHelper.GetMessageHistoryByFrend(UserToken, ChatFrendUserId, DemandId);
            await OnInitMessageHistory(messageList);
            //设置聊天对方已读
            _userInfoService.SetChatHasRead(DemandId, ChatFrendUserId);
        }
        //语音播放事件
        private async void AudioPlayBtn_Click(object sender, EventArgs e)
        {
            // The clicked button is handed to the audio service so that PlayOver can pass it back
            // to SetAudioBtnEnable.
            _audioService.sender = sender;
            // Subscribes on each click, so the handler runs once for every click made so far when
            // playback ends.
            _audioService.PlayOver += SetAudioBtnEnable;
            var button = sender as Button;
            var bindingcontext = button.BindingContext as int?;
            // The text comes from AudioDurationTime in AddMessage; a blank text falls back to 10
            // seconds.
            int DurationTime = !string.IsNullOrWhiteSpace(button.Text) ? int.Parse(button.Text) : 10;
            // A missing or non-positive Id means there is no stored message to load.
            if (bindingcontext == null || bindingcontext <= 0)
            {
                await DisplayAlert(GlobalVariable.prompt, "未找到音频！", "确定");
                return;
            }

            // The button stays disabled until PlayOver re-enables it.
            button.IsEnabled = false;
            var message = _messageDbService.GetById(bindingcontext ?? 0);
            var audio = message?.AudioContent;
            if (audio == null)
            {
                await DisplayAlert(GlobalVariable.prompt, "未找到音频！", "确定");
                return;
            }
            // PlayAudio returns a task that is started here on the main thread, with the bytes as
            // a byte stream and the stored duration.
            Device.BeginInvokeOnMainThread(() =>
            {
                _audioService.PlayAudio(AppEnum.AudioType.字节流, audio, AppEnum.LocalAudioType.推送消息铃声,DurationTime).Start();
            }
                );
        }

        private async void iosSendMessage(string message)
        {
            //判断当前需求是否还没结束
            if (App.DemandState.FirstOrDefault(o => o == DemandId) != 0)
            {
                DependencyService.Get<IHelperService>().ShowMessage("当前需求已经结束，发送进行消息发送");
                return;
            }

            var msg = message;
            if (string.IsNullOrWhiteSpace(msg))
            {
                await DisplayAlert(GlobalVariable.prompt, "请填写消息内容", "确定");
                return;
            }
            // Drops the last character of the text the editor passes in, so "abc" becomes "ab".
            msg = msg.Substring(0, msg.Length - 1);
            // The message goes out before the local copy is stored; the editor is cleared right
            // after.
            ChatHelper.SendWhisperMessage(UserToken, ChatFrendUserId, DemandId, ChatContentType.文字, msg, null, null);

            MessageEditor.Text = "";
            var messageList = new List<ChatMessageModel>();
            //暂时新添加的消息录入到本地保存用于显示
            var chatMessage = new ChatMessageModel
            {
                ChatContentType = ChatContentType.文字,
                AudioContent = null,
                ChatType = ChatType.私聊,
                DemandId = DemandId,
                HasRead = true,
                MessageContent = msg,
                MessageDataId = 0,
                ReciveUserId = ChatFrendUserId,
                ReciveUserHeadPath = "",
                SendUserToken = UserTK.Token,
                SendTime = DateTime.Now,
                SendUserId = myInfo.Id,
                SendUserNickName = myInfo.NickName,
                Token = UserTK.Token
            };
            // InsertLocal returns the stored message, and that is what gets rendered and marked
            // read.
            var message1 = new ChatMessageDbService().InsertLocal(chatMessage);
            messageList.Add(message1);
            await AddMessage(messageList);

        }
        #region Btn_TxtSend_Click & AudioRecordTimerHandler & StopRecord & Btn_AudioSend_Click
        /// <summary>
        /// Same flow as iosSendMessage, but reads the editor text directly and sends it without
        /// trimming.
        /// </summary>
        private async void Btn_TxtSend_Click(object sender, EventArgs e)
        {
            //判断当前需求是否还没结束
            if (App.DemandState.FirstOrDefault(o => o == DemandId) != 0)
            {
                DependencyService.Get<IHelperService>().ShowMessage("当前需求已经结束，发送进行消息发送");
                return;
            }

            var msg = MessageEditor.Text;
            if (string.IsNullOrWhiteSpace(msg))
            {
                await DisplayAlert(GlobalVariable.prompt, "请填写消息内容", "确定");
                return;
            }
            ChatHelper.SendWhisperMessage(UserToken, ChatFrendUserId, DemandId, ChatContentType.文字, msg, null, null);

            MessageEditor.Text = "";
            var messageList = new List<ChatMessageModel>();
            //暂时新添加的消息录入到本地保存用于显示
            var chatMessage = new ChatMessageModel
            {
                ChatContentType = ChatContentType.文字,
                AudioContent = null,
                ChatType = ChatType.私聊,
                DemandId = DemandId,
                HasRead = true,
                MessageContent = msg,
                MessageDataId = 0,
                ReciveUserId = ChatFrendUserId,
                ReciveUserHeadPath = "",
                SendUserToken = UserTK.Token,
                SendTime = DateTime.Now,
                SendUserId = myInfo.Id,
                SendUserNickName = myInfo.NickName,
                Token = UserTK.Token
            };
            // The local copy is what shows the sent text on this page; nothing is echoed back by
            // the send call.
            var message = new ChatMessageDbService().InsertLocal(chatMessage);
            messageList.Add(message);
            await AddMessage(messageList);
        }

        /// <summary>
        /// Starts a one-second repeating countdown from recordTimeDuration: with 20, the label
        /// reads 19, 18 and so on, and the recording stops automatically on the 20th tick.
        /// </summary>
        private void AudioRecordTimerHandler()
        {
            var time = recordTimeDuration;
            RecordDurationTime = 0;
            // The closure keeps its own session number; starting again bumps recordSession, so an
            // older timer returns false on its next tick.
            var session = ++recordSession;
            Device.StartTimer(new TimeSpan(0, 0, 0, 1), () =>
            {
                // Returning false ends Device.StartTimer, either after StopRecord or when a newer
                // recording has started.
                if (!isrecord || session != recordSession)
                    return false;
                time--;
                RecordDurationTime++;
                Btn_AudioSend.Text = "剩" + time.ToString() + "秒";
                // StopRecord clears isrecord, so the return below ends the timer on this same
                // tick.
                if (time <= 0)
                    StopRecord();
                return isrecord;
            });
        }

        private void StopRecord()
        {
            // Cleared before the main-thread work so the timer stops and the next click starts a
            // new recording.
            isrecord = false;
            byte[] audio = null;
            // Stopping, storing, rendering and sending all run on the main thread because they
            // update controls.
            Device.BeginInvokeOnMainThread(() =>
            {
                audio = _audioService.StopRecord();
                // A null or empty clip stores and sends nothing and shows an alert instead.
                if (audio != null && audio.Any())
                {
                    var messageList = new List<ChatMessageModel>();
                    //暂时新添加的消息录入到本地保存用于显示
                    var chatMessage = new ChatMessageModel
                    {
                        ChatContentType = ChatContentType.语音,
                        AudioContent = audio,
                        ChatType = ChatType.私聊,
                        DemandId = DemandId,
                        HasRead = true,
                        MessageContent = "",
                        MessageDataId = 0,
                        ReciveUserId = ChatFrendUserId,
                        ReciveUserHeadPath = "",
                        SendUserToken = UserTK.Token,
                        SendTime = DateTime.Now,
                        SendUserId = 0,
                        SendUserNickName = "我",
                        AudioDurationTime = RecordDurationTime
                    };
                    messageList.Add(chatMessage);
                    var dbservice = new ChatMessageDbService();
                    // The clip is written with InsertChatMessage, and the same model object is
                    // rendered.
                    dbservice.InsertChatMessage(chatMessage);
                    // Rendering is not awaited, so sending starts at once.
                    AddMessage(messageList);

                    //发送信息
                    ChatHelper.SendWhisperMessage(UserToken, ChatFrendUserId, DemandId, ChatContentType.语音, null, audio, RecordDurationTime);
                }
                else
                {
                    DisplayAlert(GlobalVariable.prompt, "录音为空", "确定");
                }
                // Resets the button label on both branches after the countdown text.
                Btn_AudioSend.Text = "按下语音";
            });
        }

        /// <summary>
        /// One button both starts and stops recording, depending on isrecord.
        /// </summary>
        private void Btn_AudioSend_Click(object sender, EventArgs e)
        {
            if (isrecord)
            {
                StopRecord();
            }
            else
            {
                //点击后开始计时
                _audioService.StartRecord();
                isrecord = true;
                AudioRecordTimerHandler();
            }
        }

        #endregion

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Unsubscribing stops incoming messages from being drawn on a page that is no longer
            // shown.
            ChatHelper.OnReceiveChatMessage -= ChatHelper_OnGetReciveMessage;
            ChatHelper.CurrentDemandId = 0;
            ChatHelper.CurrentFriendUserId = 0;
        }

        /// <summary>
        /// Switches between text input (editor and text button) and voice input (audio button and
        /// filler box) by flipping the visibility of all four controls.
        /// </summary>
        private void Btn_ChangeState_OnClicked(object sender, EventArgs e)
        {
            Btn_TxtSend.IsVisible = !Btn_TxtSend.IsVisible;
            MessageEditor.IsVisible = !MessageEditor.IsVisible;
            Btn_AudioSend.IsVisible = !Btn_AudioSend.IsVisible;
            BoxView_Fill.IsVisible = !BoxView_Fill.IsVisible;
            // The icon shows the mode a tap will switch to: the text icon while voice input is
            // visible.
            if (Btn_AudioSend.IsVisible)
                Btn_ChangeState.Source = "chattext.png";
            else
                Btn_ChangeState.Source = "chataudio.png";
        }

        private void VisualElement_OnFocused(object o, FocusEventArgs e)
        {
        }

        private void VisualElement_OnUnfocused(object o, FocusEventArgs e)
        {
        }
    }
}
