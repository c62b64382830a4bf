/*
 * Supplies a keyed character XOR for strings and a WebView2 extension that registers one web
 * resource request filter per given URL pattern, all with the same resource context.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;

static class Module1
{
	public static string SERT(string input, int key)
	{
		char[] chars = input.ToCharArray();
		for (int i = 0; i < chars.Length; i++)
		{
			// Only the key's low 16 bits survive the char cast, and applying the same key again
			// restores the input.
			chars[i] = (char)(chars[i] ^ key);
		}
		return new string(chars);
	}

	public static void InitFilterUrl(this WebView2 browser, string[] urls, CoreWebView2WebResourceContext context)
	{
		foreach (string url in urls)
		{
			browser.CoreWebView2.AddWebResourceRequestedFilter(url, context);
		}
	}
}
