// Stands in for AxSHDocVw.AxWebBrowser (the browser control that shows the help pages): shows
// the text of the HTML page it is pointed at.
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AxSHDocVw
{
    public class AxWebBrowser : RichTextBox
    {
        public AxWebBrowser()
        {
            ReadOnly = true;
            BorderStyle = BorderStyle.None;
        }

        public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
        {
            string html = File.ReadAllText(URL);
            html = Regex.Replace(html, @"<(head|script|style)[^>]*>.*?</\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            html = Regex.Replace(html, @"\s+", " ");
            html = Regex.Replace(html, @"<(br|/p|/h\d|/li|/tr)[^>]*>", "\n", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, @"<li[^>]*>", "\n  - ", RegexOptions.IgnoreCase);
            Text = WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", "")).Trim();
        }
    }
}
