/*
 * Keeps link navigation inside the WebView by loading each requested URL itself.
 */
using System;
using Android.Runtime;
using Android.Webkit;

namespace JalvaVan.Droid.Views.Fragments.WebViewContloller
{
    public class ExtWebViewClient : WebViewClient
    {
        public ExtWebViewClient()
        {
        }

        protected ExtWebViewClient(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
        {
            // Returning true tells the WebView the load is already handled, so no other app opens
            // the link.
            view.LoadUrl(request.Url.ToString());

            return true;
        }
    }
}
