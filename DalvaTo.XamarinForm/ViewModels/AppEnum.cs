/*
 * Two nested enums; each Chinese-named member is an alias with the same value as the member it is
 * set equal to.
 */
namespace DalvaTo.XamarinForm.ViewModels
{
    public static class AppEnum
    {
        public enum AudioType
        {
            LocalResource,
            Byte,
            字节流 = Byte
        }

        public enum LocalAudioType
        {
            fly,
            Hello,
            推送消息铃声 = fly
        }
    }
}
