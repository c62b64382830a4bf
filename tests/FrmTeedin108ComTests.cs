/*
 * Drives FrmTeedin108Com end to end against a local HTML stub. The first click starts collection,
 * and the loop pumps messages until two rows arrive or thirty seconds pass. The second click stops
 * collection, which must leave the results saved.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Obsalin;
using Xunit;

public class FrmTeedin108ComTests
{
    [Fact]
    public void StartCollectsPostsAndStopSavesThem()
    {
        // Deleting the old file means the final Contains check passes only if stopping writes a
        // fresh Result.xml.
        File.Delete("Result.xml");
        var form = new FrmTeedin108Com();
        form.Session.Cfg.FilterUrls = "*ads*\u0138*track*";
        form.Show();
        form.Category.Text = new Uri(Path.GetFullPath("../../../../stubs/teedin108/house.html")).AbsoluteUri;

        form.BtnProses.PerformClick();
        var end = DateTime.Now.AddSeconds(30);
        while (form.Result.Datas.Count < 2 && DateTime.Now < end) Application.DoEvents();
        form.BtnProses.PerformClick();

        Assert.Equal(new[] { "*ads*", "*track*" }, form.Browser.CoreWebView2.Filters);
        Assert.Equal(new[] { "Somchai", "0812345678" }, form.Result.Datas[0].Skip(1));
        Assert.Equal(new[] { "Malee", "" }, form.Result.Datas[1].Skip(1));
        Assert.True(form.Category.Enabled);
        Assert.True(form.BtnExportToExcel.Visible);
        Assert.Contains("Malee", File.ReadAllText("Result.xml"));
    }
}
