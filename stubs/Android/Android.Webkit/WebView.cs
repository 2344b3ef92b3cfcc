// Stand-in for Android's android.webkit (Mono.Android): a web view that keeps the url it shows (no page
// is fetched or drawn); Navigate is a tap on a link in the page, offered to the client first.
using System;
using Android.Content;
using Android.Runtime;
using Android.StandIn;
using Android.Util;
using Android.Widget;

namespace Android.Webkit
{
    public class WebView : AbsoluteLayout
    {
        WebViewClient client;

        public WebView(Context context) : this(context, null) { }
        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }

        public void SetWebViewClient(WebViewClient client) => this.client = client;

        public void LoadUrl(string url)
        {
            Url = url;
            Device.WriteLog('I', "WebView", "load " + url);
        }

        /// <summary>What following a link in the page does.</summary>
        public void Navigate(string url)
        {
            if (client?.ShouldOverrideUrlLoading(this, new Request(url)) != true)
                LoadUrl(url);
        }

        sealed class Request : Java.Lang.Object, IWebResourceRequest
        {
            public Request(string url) => Url = Android.Net.Uri.Parse(url);
            public Android.Net.Uri Url { get; }
        }
    }

    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
    }

    public interface IWebResourceRequest : IJavaObject
    {
        Android.Net.Uri Url { get; }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public WebViewClient() { }
        protected WebViewClient(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request) => false;
    }
}

namespace Android.Widget
{
    public class AbsoluteLayout : Android.Views.ViewGroup
    {
        public AbsoluteLayout(Context context) : this(context, null) { }
        public AbsoluteLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}
