/*
 * Declares platform UI helpers; every member returns void, so callers get no result back from any
 * of them.
 */
using DalvaTo.XamarinForm.Model;

namespace DalvaTo.XamarinForm.Services
{
    public interface IHelperService
    {
        void ShowMessage(string message);

        /// <summary>
        /// Takes the connection state as a bool from the caller instead of reading it itself.
        /// </summary>
        void IsConnectMsg(bool IsConnect);

        void Exit();

        void ShowHUD(string message);

        void HideHUD();

        void Vibrate();

        void dialPhone(string phone);
        /// <summary>
        /// 检查版本是否可以更新
        /// </summary>
        /// <param name="version"></param>
        void CheckTheUpdateVersions(VersionUpdataModel version);

        /// <summary>
        /// 设置android statusbar 的颜色
        /// </summary>
        /// <param name="color">16进制</param>
        void SetAndroidBar(string color);

    }
}
