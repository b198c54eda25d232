// Stand-in for Java.Net's URL connection: a plain HTTP GET; a failed connection is a
// Java.IO.IOException, as in Java.
using System;
using System.Net.Http;

namespace Java.Net
{
    public enum HttpStatus { Ok = 200 }

    public class URL : Java.Lang.Object
    {
        readonly string spec;
        public URL(string spec) { this.spec = spec; }
        public URLConnection OpenConnection() => new HttpURLConnection(new Uri(spec));
    }

    public class URLConnection : Java.Lang.Object
    {
        protected readonly Uri Url;
        protected HttpResponseMessage Response;
        internal URLConnection(Uri url) { Url = url; }

        public virtual void Connect()
        {
            if (Response != null) return;
            try { Response = new HttpClient().Send(new HttpRequestMessage(HttpMethod.Get, Url), HttpCompletionOption.ResponseHeadersRead); }
            catch (HttpRequestException ex) { throw new Java.IO.IOException(ex.Message, ex); }
        }

        public virtual System.IO.Stream InputStream
        {
            // An error status still yields the response body here, whereas Java's getInputStream
            // throws an IOException for codes of 400 and above.
            get { Connect(); return Response.Content.ReadAsStream(); }
        }
    }

    public class HttpURLConnection : URLConnection
    {
        internal HttpURLConnection(Uri url) : base(url) { }

        public virtual HttpStatus ResponseCode
        {
            get { Connect(); return (HttpStatus)(int)Response.StatusCode; }
        }
    }
}

namespace Org.Apache.Http.Client
{
    /// <summary>Stand-in for the Apache HTTP client's protocol error.</summary>
    public class ClientProtocolException : Java.Lang.Throwable
    {
        public ClientProtocolException(string message) : base(message) { }
    }
}
