// A stand-in browser engine, not a renderer. Debian's Mono has no engine for
// System.Windows.Forms.WebBrowser (libgluezilla is missing), so with MONO_BROWSER_ENGINE=webkit
// Mono's WinForms loads this assembly ("mono-webkit", class Mono.WebKit.WebBrowser) in its place.
// It does what the program calls of a browser and nothing more: Navigation.Go fetches the page
// over HTTP with the default proxy (the http_proxy setting), follows redirects, keeps the site's
// cookies, and raises LoadStarted, LoadCommited and LoadFinished later from the window's message
// loop; Document is the page's tags, parsed by a small tag parser. Pages are read as UTF-8, as
// the camp stand-in sends them. What WinForms calls on any engine is harmless; every other
// member throws NotSupportedException.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser, INavigation
    {
        // One cookie jar for the process, as a browser keeps one for its session.
        static readonly CookieContainer cookies = new CookieContainer();

        Control window;
        int generation;
        Document document;

        public event LoadStartedEventHandler LoadStarted;
        public event LoadCommitedEventHandler LoadCommited;
        public event LoadFinishedEventHandler LoadFinished;

        public bool Load(IntPtr handle, int width, int height)
        {
            window = Control.FromHandle(handle);
            return true;
        }

        public IDocument Document => document;
        public INavigation Navigation => this;

        public void Go(string url)
        {
            int load = Interlocked.Increment(ref generation);
            ThreadPool.QueueUserWorkItem(delegate {
                string finalUrl = url;
                string html = Fetch(ref finalUrl);
                try {
                    window.BeginInvoke((MethodInvoker)delegate {
                        if (load != generation)
                            return; // dropped by Stop or by a later Go
                        document = new Document(finalUrl, html);
                        LoadStarted?.Invoke(this, new LoadStartedEventArgs(url, ""));
                        LoadCommited?.Invoke(this, new LoadCommitedEventArgs(finalUrl));
                        LoadFinished?.Invoke(this, new LoadFinishedEventArgs(finalUrl));
                    });
                } catch (InvalidOperationException) {
                    // the window closed while the page loaded
                }
            });
        }

        public void Stop()
        {
            Interlocked.Increment(ref generation);
        }

        static string Fetch(ref string url)
        {
            try {
                for (int hop = 0; hop < 10; hop++) {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                    request.CookieContainer = cookies;
                    request.AllowAutoRedirect = false;
                    HttpWebResponse response;
                    try {
                        response = (HttpWebResponse)request.GetResponse();
                    } catch (WebException ex) when (ex.Response != null) {
                        response = (HttpWebResponse)ex.Response; // an error page is still a page
                    }
                    using (response) {
                        string location = response.Headers["Location"];
                        if ((int)response.StatusCode / 100 == 3 && location != null) {
                            url = new Uri(new Uri(url), location).ToString();
                            continue;
                        }
                        using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                            return reader.ReadToEnd();
                    }
                }
                return "<html><body>Too many redirects</body></html>";
            } catch (WebException ex) {
                return "<html><body>" + ex.Message + "</body></html>";
            }
        }

        // Called or subscribed to by WinForms and harmless here (WinForms reloads the page when the
        // control's Visible changes; the program only hides its browsers before they load).
        public void Reload(ReloadOption option) { }
        public void Resize(int width, int height) { }
        public void Activate() { }
        public void Deactivate() { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Shutdown() { }
        public event AlertEventHandler Alert { add { } remove { } }
        public event ContextMenuEventHandler ContextMenuShown { add { } remove { } }
        public event CreateNewWindowEventHandler CreateNewWindow { add { } remove { } }
        public event EventHandler Focus { add { } remove { } }
        public event NodeEventHandler MouseClick { add { } remove { } }
        public event ProgressChangedEventHandler ProgressChanged { add { } remove { } }
        public event SecurityChangedEventHandler SecurityChanged { add { } remove { } }
        public event StatusChangedEventHandler StatusChanged { add { } remove { } }

        // Not needed by the program.
        public bool Initialized => throw new NotSupportedException();
        public IWindow Window => throw new NotSupportedException();
        public bool Offline { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public void ExecuteScript(string script) => throw new NotSupportedException();
        public void Render(byte[] data) => throw new NotSupportedException();
        public void Render(string html) => throw new NotSupportedException();
        public void Render(string html, string uri, string contentType) => throw new NotSupportedException();
        public event NodeEventHandler KeyDown { add => throw new NotSupportedException(); remove { } }
        public event NodeEventHandler KeyPress { add => throw new NotSupportedException(); remove { } }
        public event NodeEventHandler KeyUp { add => throw new NotSupportedException(); remove { } }
        public event NodeEventHandler MouseDoubleClick { add => throw new NotSupportedException(); remove { } }
        public event NodeEventHandler MouseDown { add => throw new NotSupportedException(); remove { } }
        public event NodeEventHandler MouseEnter { add => throw new NotSupportedException(); remove { } }
        public event NodeEventHandler MouseLeave { add => throw new NotSupportedException(); remove { } }
        public event NodeEventHandler MouseMove { add => throw new NotSupportedException(); remove { } }
        public event NodeEventHandler MouseUp { add => throw new NotSupportedException(); remove { } }
        public event NavigationRequestedEventHandler NavigationRequested { add => throw new NotSupportedException(); remove { } }
        public bool Back() => throw new NotSupportedException();
        public bool Forward() => throw new NotSupportedException();
        public void Go(int index) => throw new NotSupportedException();
        public void Go(int index, bool relative) => throw new NotSupportedException();
        public void Go(string url, LoadFlags flags) => throw new NotSupportedException();
        public void Home() => throw new NotSupportedException();
        public void Reload() => throw new NotSupportedException();
        public bool CanGoBack => throw new NotSupportedException();
        public bool CanGoForward => throw new NotSupportedException();
        public int HistoryCount => throw new NotSupportedException();
    }
}
