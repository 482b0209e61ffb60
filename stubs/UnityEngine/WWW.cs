// Part of the stand-in for the Unity engine: WWW and WWWForm, real HTTP and HTTPS through HttpClient in the background.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        static readonly HttpClient client = new HttpClient(new HttpClientHandler { ServerCertificateCustomValidationCallback = Trusted }) { Timeout = TimeSpan.FromSeconds(15) };
        static readonly List<WWW> pending = new List<WWW>();

        readonly Task task;
        volatile bool done;
        byte[] data = new byte[0];
        string err;

        readonly string url;

        public WWW(string url) : this(url, new HttpRequestMessage(HttpMethod.Get, url)) { }
        public WWW(string url, byte[] postData) : this(url, Post(url, RawContent(postData))) { }
        public WWW(string url, WWWForm form) : this(url, Post(url, form.Content())) { }

        WWW(string url, HttpRequestMessage request)
        {
            this.url = url;
            lock (pending) pending.Add(this);
            task = Task.Run(() => Send(request));
        }

        // The phone trusts the system's certificates and, where GAME_SERVER_CERT names its file, the server stand-in's.
        static bool Trusted(HttpRequestMessage request, X509Certificate2 cert, X509Chain chain, SslPolicyErrors errors)
        {
            string file = Environment.GetEnvironmentVariable("GAME_SERVER_CERT");
            if (errors != SslPolicyErrors.RemoteCertificateChainErrors || file == null) return errors == SslPolicyErrors.None;
            using (var own = new X509Chain())
            {
                own.ChainPolicy.TrustMode = X509ChainTrustMode.CustomRootTrust;
                own.ChainPolicy.CustomTrustStore.Add(X509Certificate2.CreateFromPem(System.IO.File.ReadAllText(file)));
                return own.Build(cert);
            }
        }

        static HttpRequestMessage Post(string url, HttpContent content) => new HttpRequestMessage(HttpMethod.Post, url) { Content = content };

        static HttpContent RawContent(byte[] postData)
        {
            var c = new ByteArrayContent(postData ?? new byte[0]);
            c.Headers.ContentType = new MediaTypeHeaderValue("application/x-www-form-urlencoded");
            return c;
        }

        async Task Send(HttpRequestMessage request)
        {
            try
            {
                using (HttpResponseMessage r = await client.SendAsync(request).ConfigureAwait(false))
                {
                    data = await r.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    if (!r.IsSuccessStatusCode) err = (int)r.StatusCode + " " + r.ReasonPhrase;
                }
            }
            catch (Exception e) { err = e is TaskCanceledException ? "Timed out" : e.GetBaseException().Message; }
            finally { done = true; }
        }

        public bool isDone => done;
        public string error => done ? err : null;
        public byte[] bytes => done ? data : new byte[0];
        public string text => done ? Encoding.UTF8.GetString(data) : "";
        public int size => bytes.Length; // src uses 'size' (not a Unity member): the byte count
        public void Dispose() { }

        // The frame loop lets each request that was sent before the frame finish first,
        // so that an answer arrives in the next frame (a phone on a good network).
        internal static void WaitForPending()
        {
            WWW[] now;
            lock (pending) { now = pending.ToArray(); pending.Clear(); }
            foreach (WWW w in now)
            {
                try { w.task.Wait(TimeSpan.FromSeconds(20)); } catch { }
            }
        }

        internal static void Reset() { lock (pending) pending.Clear(); }
    }

    public sealed class WWWForm
    {
        readonly List<(string name, byte[] data, string fileName, string mime)> parts = new List<(string, byte[], string, string)>();
        bool hasFiles;

        // As Unity's WWWForm: the file name is "<field>.dat", the type application/octet-stream.
        public void AddBinaryData(string fieldName, byte[] contents)
        {
            hasFiles = true;
            parts.Add((fieldName, contents ?? new byte[0], fieldName + ".dat", "application/octet-stream"));
        }

        // Plain fields go url-encoded, as Unity sends them; with binary data the form goes multipart.
        internal HttpContent Content()
        {
            if (!hasFiles)
                return new FormUrlEncodedContent(parts.ConvertAll(p => new KeyValuePair<string, string>(p.name, Encoding.UTF8.GetString(p.data))));
            var form = new MultipartFormDataContent();
            foreach (var p in parts)
            {
                var c = new ByteArrayContent(p.data);
                if (p.fileName != null)
                {
                    c.Headers.ContentType = new MediaTypeHeaderValue(p.mime);
                    form.Add(c, p.name, p.fileName);
                }
                else form.Add(c, p.name);
            }
            return form;
        }
    }
}
