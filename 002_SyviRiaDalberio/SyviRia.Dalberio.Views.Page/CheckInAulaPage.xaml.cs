/*
 * Hosts a web view for class check-in and links it to an ICheckInAulaViewModel. When a binding
 * context arrives, the page gives the view model a delegate. That delegate injects JavaScript
 * which answers the web page's postMessage requests with a token. WebView navigation events are
 * passed on to the view model's commands.
 */
using System;
using System.Net;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInAulaPage : BaseContentView, ICheckInAulaPage, IRMSPage
    {
        public CheckInAulaPage()
        {
            this.InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (BindingContext != null)
            {
                try
                {
                    // If the context is not an ICheckInAulaViewModel, the cast throws. The
                    // exception is only written to the console, and the delegate stays unset.
                    var viewModel = (ICheckInAulaViewModel)BindingContext;
                    viewModel.SendTokenLocationEncrypted = async (token, url) =>
                    {
                        var varToken = @"var token = ""valueToken""";
                        // The token is URL-encoded before it goes into the JavaScript string, so
                        // quotes or backslashes in it cannot end the literal.
                        varToken = varToken.Replace("valueToken", WebUtility.UrlEncode(token));

                        // callId starts at "99". The listener ignores a message whose value equals
                        // the current callId and stores each accepted value, so the same request
                        // value is not answered twice in a row.
                        var varCallId = @"var callId = ""99""";

                        var eventListener = @"";
                        {
                            // Backslashes are escaped before quotes; the other order would double
                            // the backslashes just added for the quotes. A null url becomes an
                            // empty string.
                            var safeUrl = (url ?? string.Empty).Replace("\\", "\\\\").Replace("\"", "\\\"");
                            // A message is rejected when its origin is not a substring of url, it
                            // has no data, its data origin is not "portal", or its value repeats
                            // callId. The alert fires only when a portal message with a new value
                            // fails the origin check. Accepted messages get {origin: "app", value:
                            // token} posted back to the sender's origin.
                            eventListener = @"function sendToken(event) {if((!""urlOrigin"".includes(event.origin)) || !event.data || (event.data && event.data.origin != ""portal"")  || (callId == event.data.value) ) {if(event.data && event.data.origin == ""portal"" && callId != event.data.value) alert('{mensagemUrlDiferente}'); return;} callId = event.data.value; window.postMessage({origin: ""app"", value: token}, event.origin); }";
                            eventListener = eventListener.Replace("urlOrigin", safeUrl)
                                                         .Replace("{mensagemUrlDiferente}", this.Translator["SEduCheckInOrigensUrlDiferente"]);
                        }

                        await webView.EvaluateJavaScriptAsync(eventListener);
                        var addEventListener = "try{window.addEventListener(\"message\", sendToken);}catch(e){}";
                        var removeEventListener = "try{window.removeEventListener(\"message\", sendToken);}catch(e){}";

                        // Both calls are wrapped in try/catch so a script error is swallowed
                        // inside the page.
                        await webView.EvaluateJavaScriptAsync(removeEventListener);
                        await webView.EvaluateJavaScriptAsync(addEventListener);
                        // The variables are declared at page level, so sendToken reads them when a
                        // message arrives. Each delegate call resets callId to "99".
                        await webView.EvaluateJavaScriptAsync(varToken);
                        await webView.EvaluateJavaScriptAsync(varCallId);
                    };
                }
                catch (Exception err)
                {
                    Console.WriteLine(err.Message);
                }
            };
        }

        /// <summary>
        /// Does nothing without a binding context. Only the URL is passed to NavigatedCommand.
        /// </summary>
        private void Navigated(object sender, WebNavigatedEventArgs e)
        {
            if (this.BindingContext != null)
            {
                ((ICheckInAulaViewModel)this.BindingContext).NavigatedCommand.Execute(e.Url);
            }
        }

        /// <summary>
        /// The whole event args object is passed, so the command can read or change its properties.
        /// </summary>
        private void Navigating(object sender, WebNavigatingEventArgs e)
        {
            if (this.BindingContext != null)
            {
                ((ICheckInAulaViewModel)this.BindingContext).NavigatingCommand.Execute(e);
            }
        }
    }
}
