// Stand-in for the Internet Explorer WebBrowser control (System.Windows.Forms.WebBrowser and its HtmlDocument/HtmlWindow),
// whose engine does not exist under Mono. It keeps the control's navigation events (Navigating, which may cancel,
// Navigated, DocumentTitleChanged, DocumentCompleted), fetches the page over HTTP with the control's cookies and shows the
// page's title and text. It has no script engine: InvokeScript runs nothing and returns null, and no page script can
// reach ObjectForScripting (window.external).
using System;
using System.Net;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;

namespace InternetExplorer
{
    public class WebBrowser : Control
    {
        private readonly TextBox _view = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, BackColor = System.Drawing.SystemColors.Window };
        private readonly CookieContainer _cookies = new CookieContainer();
        private string _documentTitle = "";

        public WebBrowser()
        {
            Controls.Add(_view);
        }

        public event WebBrowserNavigatingEventHandler Navigating;
        public event WebBrowserNavigatedEventHandler Navigated;
        public event WebBrowserDocumentCompletedEventHandler DocumentCompleted;
        public event EventHandler DocumentTitleChanged;

        public bool ScrollBarsEnabled
        {
            get { return _view.ScrollBars != ScrollBars.None; }
            set { _view.ScrollBars = value ? ScrollBars.Vertical : ScrollBars.None; }
        }

        public bool IsWebBrowserContextMenuEnabled { get; set; }

        public object ObjectForScripting { get; set; }

        /// <summary>The version of the engine (the stand-in's own).</summary>
        public Version Version
        {
            get { return typeof(WebBrowser).Assembly.GetName().Version; }
        }

        public Uri Url { get; private set; }

        public HtmlDocument Document { get; private set; }

        public string DocumentTitle
        {
            get { return _documentTitle; }
        }

        /// <summary>The text the control shows.</summary>
        public string DocumentText
        {
            get { return _view.Text; }
        }

        public override ContextMenuStrip ContextMenuStrip
        {
            get { return base.ContextMenuStrip; }
            set { base.ContextMenuStrip = value; _view.ContextMenuStrip = value; }
        }

        public void Navigate(string urlString)
        {
            var url = new Uri(urlString);
            var navigating = new WebBrowserNavigatingEventArgs(url, "");
            if (Navigating != null)
                Navigating(this, navigating);
            if (navigating.Cancel)
                return;
            ThreadPool.QueueUserWorkItem(_ => Load(url));
        }

        public override void Refresh()
        {
            if (Url != null)
                Navigate(Url.ToString());
            base.Refresh();
        }

        private void Load(Uri url)
        {
            Uri responseUrl = url;
            string html;
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.CookieContainer = _cookies;
                request.Timeout = 600000;
                HttpWebResponse response;
                try
                {
                    response = (HttpWebResponse)request.GetResponse();
                }
                catch (WebException e) when (e.Response != null)
                {
                    response = (HttpWebResponse)e.Response;
                }
                using (response)
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    responseUrl = response.ResponseUri;
                    html = reader.ReadToEnd();
                }
            }
            catch (WebException e)
            {
                html = "<title>Cannot display the webpage</title>" + HttpUtility.HtmlEncode(e.Message);
            }
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new Action(() => Show(responseUrl, html)));
        }

        private void Show(Uri url, string html)
        {
            Url = url;
            Document = new HtmlDocument(this, _cookies);
            var title = Regex.Match(html, @"<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            _documentTitle = HttpUtility.HtmlDecode(title.Groups[1].Value.Trim());
            var body = Regex.Replace(html, @"<(script|style|title|head)\b.*?</\1>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            body = Regex.Replace(body, @"<[^>]*>", " ");
            body = Regex.Replace(HttpUtility.HtmlDecode(body), @"[ \t]*(\r?\n[ \t]*)+", Environment.NewLine).Trim();
            _view.Text = _documentTitle + Environment.NewLine + Environment.NewLine + body;

            if (Navigated != null)
                Navigated(this, new WebBrowserNavigatedEventArgs(url));
            if (DocumentTitleChanged != null)
                DocumentTitleChanged(this, EventArgs.Empty);
            if (DocumentCompleted != null)
                DocumentCompleted(this, new WebBrowserDocumentCompletedEventArgs(url));
        }

        internal void Copy()
        {
            _view.Copy();
        }
    }

    public class HtmlDocument
    {
        private readonly WebBrowser _browser;
        private readonly CookieContainer _cookies;

        internal HtmlDocument(WebBrowser browser, CookieContainer cookies)
        {
            _browser = browser;
            _cookies = cookies;
            Window = new HtmlWindow();
        }

        public HtmlWindow Window { get; private set; }

        /// <summary>The document's cookies as the page sees them ("name=value; name2=value2").</summary>
        public string Cookie
        {
            get { return _cookies.GetCookieHeader(_browser.Url); }
        }

        /// <summary>No script engine: nothing runs; null, as for a page without the function.</summary>
        public object InvokeScript(string scriptName)
        {
            return InvokeScript(scriptName, null);
        }

        public object InvokeScript(string scriptName, object[] args)
        {
            return null;
        }

        public bool ExecCommand(string command, bool showUI, object value)
        {
            if (command != "Copy")
                return false;
            _browser.Copy();
            return true;
        }
    }

    public class HtmlWindow
    {
        /// <summary>Raised by script errors (never here: no script runs).</summary>
        public event HtmlElementErrorEventHandler Error;
    }
}
