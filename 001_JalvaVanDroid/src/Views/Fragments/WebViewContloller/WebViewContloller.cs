/*
 * Shows a web page in the StartViewModel host's content frame, pushed on the back stack, taking
 * its title and URL from WebViewModel.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCrossLib.Droid.Views.Fragments;
using JalvaVan.ViewModels;

namespace JalvaVan.Droid.Views.Fragments.WebViewContloller
{
    [MvxFragmentPresentation(
    typeof(StartViewModel),
    Resource.Id.fragment_content_frame, addToBackStack: true)]
    [Register("jalvaVan.droid.views.fragments.webViewContloller.WebViewContloller")]
    public class WebViewContloller : BaseFragment<WebViewModel>
    {
        private WebView _webView;

        protected override int FragmentId => Resource.Layout.web_view_layout;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            ShowHamburgerMenu = false;
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // Title is written only once the toolbar title view exists; until GetToolBar has found
            // it, the setter drops the value.
            Title = ViewModel.Title;

            return view;
        }

        protected override void InitControls(View view)
        {
            base.InitControls(view);

            _webView = view.FindViewById<WebView>(Resource.Id.webView1);
            ConfigWebView(_webView);
        }

        private void ConfigWebView(WebView webView)
        {
            var webSetting = webView.Settings;
            webSetting.JavaScriptEnabled = true;
            // The client is set before LoadUrl so even the first page's links open inside this
            // WebView, with JavaScript enabled.
            webView.SetWebViewClient(new ExtWebViewClient());
            webView.LoadUrl(ViewModel.Url);
        }
    }
}
