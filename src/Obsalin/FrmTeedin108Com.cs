/*
 * Scrapes a listing site in two stages: a click downloads a category page and collects post links,
 * then each post is fetched in turn to read the poster name and phone into Result.Datas. Session
 * holds the shared state: IsProcessing gates the detail loop and flips the button between start
 * and stop, and LastProcess must be "ready" before detail fetching begins. The Load handler sets
 * up the embedded WebView2 and its URL filters, while the scraping itself parses downloaded HTML
 * with AngleSharp.
 */
using System;
using System.Windows.Forms;
using Obsalin;
using System.Linq;
using AngleSharp;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using Microsoft.Web.WebView2.Core;
using System.Web;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace Obsalin
{
    public partial class FrmTeedin108Com : FrmWithCallBack
    {
        public FrmTeedin108Com()
        {
            InitializeComponent();
        }

        async void FrmTeedin108Com_Load(object sender, EventArgs e)
        {
            // FilterUrls calls into CoreWebView2, so it has to wait until this initialisation has
            // finished.
            await Browser.EnsureCoreWebView2Async();
            FilterUrls();
        }

        // Start, or Stop while processing
        async void BtnProses_Click(object sender, EventArgs e)
        {
            if (Session.IsProcessing)
            {
                SetStopped();
                return;
            }
            Session.LastProcess = "list";
            Waiting.Visible = true;
            TimerWaiting.Start();
            var page = await OpenPage(Category.Text);
            // Hrefs come back absolute because OpenPage sets the document address; with 10 links
            // on the page and a limit of 5, the first 5 in document order are kept.
            Session.Urls = page.QuerySelectorAll<IHtmlAnchorElement>(".postlist a").Select(a => a.Href).Take((int)LimitResults.Value).ToList();
            HideWaiting();
            // The maximum equals the URL count because AddBarValue adds one per URL.
            Progres.Maximum = Session.Urls.Count;
            Progres.Value = 0;
            Session.LastProcess = "ready";
            CheckReady();
        }

        // Open a page, its links resolved
        static async Task<IDocument> OpenPage(string url)
        {
            string html = await new WebClient { Encoding = Encoding.UTF8 }.DownloadStringTaskAsync(url);
            // Setting Address to the source URL makes relative links resolve against that page.
            return await BrowsingContext.New().OpenAsync(res => res.Content(html).Address(url));
        }

        // Read poster and phone of each post
        async void GetDetail()
        {
            var random = new Random();
            foreach (string url in Session.Urls)
            {
                // This check runs before each post, so clicking stop ends the loop at the next
                // URL.
                if (!Session.IsProcessing) return;
                var page = await OpenPage(url);
                string phone = page.QuerySelector(".poster-detail a")?.TextContent ?? "";
                string poster = page.QuerySelector(".poster-detail").Descendants<IText>().Select(t => t.Text.Trim()).First(t => t != "");
                // The phone must start with the configured prefix, and an empty phone is stored
                // only when saving phone-less posts is allowed.
                if (phone.StartsWith(Session.Cfg.FilterPhoneInitial) && (phone != "" || !Session.Cfg.IsSaveOnlyHasPhone))
                    Result.Datas.Add(new[] { url, poster, phone });
                AddBarValue();
                // For example, Min 2 and Max 5 give Next(2, 6), a pause of 2000 to 5000 ms,
                // because Next excludes its upper bound.
                await Task.Delay(random.Next(Session.Cfg.IntervalDetailMin, Session.Cfg.IntervalDetailMax + 1) * 1000);
            }
            // If stop was clicked, SetStopped has already run, so it is called here only when the
            // loop ran through every URL.
            if (Session.IsProcessing) SetStopped();
        }

        // Check and set ready
        void CheckReady()
        {
            BtnContinue.Visible = false;
            if (Session.LastProcess != "ready") return;

            Category.Enabled = false;
            LimitResults.Enabled = false;
            SaveToList.Enabled = false;
            BtnOtherOptions.Enabled = false;
            BtnActions.Enabled = false;
            Progres.Visible = true;
            BtnExportToExcel.Visible = false;

            Session.IsProcessing = true;
            Session.IsStopScroll = true;
            BtnProses.Text = CT.Current.Stop;
            BtnProses.Enabled = true;

            timerSaveSetting.Enabled = true;
            timerSaveToDb.Enabled = true;

            // GetDetail is async void, so it runs unawaited and this method returns at its first
            // await.
            GetDetail();
        }


        // Hide Waiting loader
        void HideWaiting()
        {
            TimerWaiting.Stop();
            Waiting.Visible = false;
        }


        void FilterUrls()
        {
            if (string.IsNullOrEmpty(Session.Cfg.FilterUrls)) return;

            // The configured list is split on 'ĸ', and the filter applies to every resource
            // context.
            Browser.InitFilterUrl(Session.Cfg.FilterUrls.Split('ĸ'), CoreWebView2WebResourceContext.All);
        }

        /// <summary>
        /// Set controls to stopped state and save session
        /// </summary>
        void SetStopped()
        {
            Session.IsStopScroll = true;
            Session.IsProcessing = false;
            Category.Enabled = true;
            LimitResults.Enabled = true;
            SaveToList.Enabled = true;
            BtnAddList.Enabled = true;
            BtnRefreshList.Enabled = true;
            BtnOtherOptions.Enabled = true;
            BtnActions.Enabled = true;
            BtnProses.Text = CT.Current.Start;
            BtnProses.Enabled = true;
            Progres.Visible = false;
            // Export is offered only when at least one row has been collected.
            BtnExportToExcel.Visible = Result.Datas.Count > 0;

            timerSaveSetting.Enabled = false;
            timerSaveToDb.Enabled = false;

            Session.LastUpdate = DateTime.Now;
            SaveSession(false);
        }

        /// <summary>
        /// Increase bar value process
        /// </summary>
        void AddBarValue()
        {
            Progres.Value += 1;
        }
    }
}
