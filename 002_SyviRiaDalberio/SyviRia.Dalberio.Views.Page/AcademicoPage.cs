/*
 * Builds a view holding one web view whose HTML and back-navigation flag come from the binding
 * context's "Html" and "CanGoBack" properties. When the binding context changes, it is handed to
 * the web view as an IAcademicoViewModel, and the web view's navigation events are forwarded to
 * commands on that context. Setting the context through IRMSPage writes the base property, so the
 * same change handling runs.
 */
using System;
using System.Threading.Tasks;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.Views.Page.Interface;

namespace SyviRia.Dalberio.Views.Page
{
    public class AcademicoPage : BaseContentView, SyviRia.Dalberio.Views.Page.Interface.IAcademicoPage, IRMSPage
    {
        public SOLRITRAWebview AcademicoWebView  { get; set; }

        public AcademicoPage()
        {
            BindingContextChanged += AcademicoPage_BindingContextChanged;
            AcademicoWebView = AddWebView();

            StackLayout layout = new StackLayout
            {
                Padding = Device.RuntimePlatform == "iOS" ? new Thickness(0, 20, 0, 0) : new Thickness(0, 0, 0, 0),
                VerticalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0
            };

            layout.Children.Add(AcademicoWebView);

            Content = layout;
        }

        void AcademicoPage_BindingContextChanged(object sender, EventArgs e)
        {
            // The as-cast yields null when the context is not an IAcademicoViewModel, so the web
            // view's ViewModel is then cleared rather than left stale.
            if (AcademicoWebView != null && BindingContext != null)
            {
                AcademicoWebView.ViewModel = BindingContext as IAcademicoViewModel;               
            }
        }

        public virtual SOLRITRAWebview AddWebView()
        {
            SOLRITRAWebview webView = new SOLRITRAWebview
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            // These paths resolve against the binding context the web view inherits from this
            // view, and OneWay keeps the web view from writing back.
            webView.SetBinding(WebView.SourceProperty, "Html", BindingMode.OneWay);
            webView.SetBinding(WebView.CanGoBackProperty, "CanGoBack", BindingMode.OneWay);
            webView.Navigated += WebView_Navigated;
            webView.Navigating += WebView_Navigating;
            webView.EvalRequested += AcademicoWebView_EvalRequested;
            webView.EvaluateJavaScriptRequested += AcademicoWebView_EvaluateJavaScriptRequested;

            return webView;
        }

        /// <summary>
        /// Returns the script text itself as the result, without evaluating it.
        /// </summary>
        Task<string> AcademicoWebView_EvaluateJavaScriptRequested(string script)
        {
            return Task.FromResult(script);
        }

        void AcademicoWebView_EvalRequested(object sender, EvalRequested e)
        {

        }

        public virtual StackLayout CreateBottomLine()
        {

            // Both the background and the fill colour bind to DividerBottomColor, drawing a
            // 0.5-high line inside a bottom-aligned layout with 1 unit of bottom padding.
            BoxView division = new BoxView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 0.5,
            };
            division.SetBinding(VisualElement.BackgroundColorProperty, "DividerBottomColor");
            division.SetBinding(BoxView.ColorProperty, "DividerBottomColor");

            StackLayout divisionLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.End,
                Padding = new Thickness(0, 0, 0, 1),
                Children = { division }
            };
            return divisionLayout;
        }

        void WebView_Navigated(object sender, WebNavigatedEventArgs e)
        {
            ((IAcademicoViewModel)BindingContext).WebViewAcademicoNavigatedCommand.Execute(e.Url);
        }

        void WebView_Navigating(object sender, WebNavigatingEventArgs e)
        {
            ((IAcademicoViewModel)BindingContext).WebViewAcademicoNavigatingCommand.Execute(e);
        }

        object IRMSPage.BindingContext
        {
            get
            {
                return base.BindingContext;
            }
            set
            {
                base.BindingContext = value;
            }
        }
    }
}
