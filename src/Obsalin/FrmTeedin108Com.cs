using Sunny.UI;
using System;
using System.Windows.Forms;
using Obsalin;
using System.Linq;
using AngleSharp;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.DevTools.Dom;
using System.Web;

namespace Obsalin
{
    public partial class FrmTeedin108Com : FrmWithCallBack
    {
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

            string[] tmps = Session.Cfg.FilterUrls.Split("ĸ");
            Browser.InitFilterUrl(tmps, CoreWebView2WebResourceContext.All);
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
