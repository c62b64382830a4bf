// Stand-in for Microsoft.Web.WebView2, whose control cannot run under Mono (no Edge runtime). It shows no page.
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.Core
{
    public enum CoreWebView2WebResourceContext { All }

    public class CoreWebView2
    {
        public List<string> Filters { get; } = new List<string>();

        public void AddWebResourceRequestedFilter(string uri, CoreWebView2WebResourceContext context) => Filters.Add(uri);
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control
    {
        public CoreWebView2 CoreWebView2 { get; private set; }

        /// <summary>
        /// Completes at once without starting a browser, unlike the real control's asynchronous
        /// initialization.
        /// </summary>
        public Task EnsureCoreWebView2Async()
        {
            CoreWebView2 = CoreWebView2 ?? new CoreWebView2();
            return Task.CompletedTask;
        }
    }
}
