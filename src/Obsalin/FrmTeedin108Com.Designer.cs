using System.Drawing;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;

namespace Obsalin
{
	partial class FrmTeedin108Com
	{
		internal ComboBox Category = new ComboBox { Text = "https://www.teedin108.com/house/", Width = 300 };
		internal NumericUpDown LimitResults = new NumericUpDown { Maximum = 10000, Value = 100 };
		internal ComboBox SaveToList = new ComboBox();
		internal Button BtnAddList = new Button { Text = "Add list" };
		internal Button BtnRefreshList = new Button { Text = "Refresh" };
		internal Button BtnOtherOptions = new Button { Text = "Options" };
		internal Button BtnActions = new Button { Text = "Actions" };
		internal Button BtnProses = new Button { Text = CT.Current.Start };
		internal Button BtnContinue = new Button { Text = "Continue", Visible = false };
		internal Button BtnExportToExcel = new Button { Text = "Export", Visible = false };
		internal ProgressBar Progres = new ProgressBar { Visible = false };
		internal Label Waiting = new Label { Text = "Loading...", Visible = false };
		internal WebView2 Browser = new WebView2 { Dock = DockStyle.Fill };
		internal Timer TimerWaiting = new Timer();
		internal Timer timerSaveSetting = new Timer { Interval = 60000 };
		internal Timer timerSaveToDb = new Timer { Interval = 60000 };

		void InitializeComponent()
		{
			var bar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
			bar.Controls.AddRange(new Control[] { Category, LimitResults, SaveToList, BtnAddList, BtnRefreshList, BtnOtherOptions, BtnActions, BtnProses, BtnContinue, BtnExportToExcel, Progres, Waiting });
			Controls.Add(Browser);
			Controls.Add(bar);
			Text = "Teedin108.com";
			ClientSize = new Size(1000, 600);
			timerSaveSetting.Tick += (s, e) => SaveSession(true);
			timerSaveToDb.Tick += (s, e) => SaveSession(false);
			BtnProses.Click += BtnProses_Click;
			Load += FrmTeedin108Com_Load;
		}
	}
}
