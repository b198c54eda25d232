// Stand-in server: the API envelope both ways, with the project's own SymmetricMethod and Zip.
using DalvaTo.Api.Common;
using DalvaTo.App.SharedProject.Common;
using DalvaTo.XamarinForm.Model;
using Newtonsoft.Json;

namespace DalvaTo.Server
{
    public static class Envelope
    {
        private static readonly SymmetricMethod Cipher = new SymmetricMethod();

        /// <summary>Request body: Base64(BZip2(Encrypto(json))) → AppApiMethodModel with Para as JSON text.</summary>
        public static AppApiMethodModel<string> Read(string body)
        {
            return JsonConvert.DeserializeObject<AppApiMethodModel<string>>(Cipher.Decrypto(Zip.Bzip2Decompress(body)));
        }

        /// <summary>Reply: encrypted first, then bzip2 and Base64, as HttpHelper undoes it.</summary>
        public static string Write(HttpApiDataModel<object> reply)
        {
            return Zip.Bzip2Compress(Cipher.Encrypto(JsonConvert.SerializeObject(reply)));
        }

        /// <summary>The same envelope as the client builds it (for checks and tests).</summary>
        public static string Request(AppApiMethodModel<string> request)
        {
            return Zip.Bzip2Compress(Cipher.Encrypto(JsonConvert.SerializeObject(request)));
        }

        public static HttpApiDataModel<object> Reply(string body)
        {
            return JsonConvert.DeserializeObject<HttpApiDataModel<object>>(Cipher.Decrypto(Zip.Bzip2Decompress(body)));
        }
    }
}
