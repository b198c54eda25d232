namespace DalvaTo.XamarinForm.Services
{
    /// <summary>
    /// 语音消息 Speex 格式压缩解压
    /// </summary>
    public interface ISpeex
    {
        //压缩
        byte[] SpeexEncode(byte[] input);

        //解压
        byte[] SpeexDecode(byte[] input);
    }
}
