// Stand-in for UnityEngine.WWW and WWWForm: real HTTP requests with HttpClient, polled by coroutines.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;

namespace UnityEngine
{
    public sealed class WWW : IDisposable
    {
        static readonly HttpClient client = new HttpClient(new HttpClientHandler { UseProxy = false }) { Timeout = TimeSpan.FromSeconds(30) };

        readonly CancellationTokenSource cancel = new CancellationTokenSource();
        volatile bool done;
        string m_Text = "";
        string m_Error;

        public WWW(string url) { Send(url, null); }

        public WWW(string url, WWWForm form) { Send(url, form); }

        async void Send(string url, WWWForm form)
        {
            try
            {
                HttpRequestMessage request = new HttpRequestMessage(form == null ? HttpMethod.Get : HttpMethod.Post, url);
                if (form != null) request.Content = new FormUrlEncodedContent(form.fields);
                using (HttpResponseMessage response = await client.SendAsync(request, cancel.Token).ConfigureAwait(false))
                {
                    m_Text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    if (!response.IsSuccessStatusCode) m_Error = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            }
            catch (Exception ex)
            {
                m_Error = ex.Message;
            }
            done = true;
        }

        public bool isDone { get { return done; } }
        /// <summary>
        /// Jumps from 0 to 1 when the request ends, whereas Unity's progress rises as data arrives.
        /// </summary>
        public float progress { get { return done ? 1f : 0f; } }
        public string text { get { return done ? m_Text : ""; } }
        public string error { get { return done ? m_Error : null; } }
        /// <summary>
        /// Always a new empty texture, whereas Unity decodes the downloaded image.
        /// </summary>
        public Texture2D texture { get { return new Texture2D(); } }
        public AssetBundle assetBundle { get { return null; } }

        public void Dispose() { cancel.Cancel(); }

        public static string EscapeURL(string s) { return System.Web.HttpUtility.UrlEncode(s); }

        /// <summary>
        /// Ignores version and caches nothing, so every call downloads again.
        /// </summary>
        public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }
    }

    public sealed class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
    }
}
