// Stand-in for the browser engine that Mono's WebBrowser control loads with MONO_BROWSER_ENGINE=webkit
// (assembly mono-webkit, type Mono.WebKit.WebBrowser), which Debian does not ship. It renders nothing:
// Navigation.Go(url) fetches the url over HTTP(S) with the default proxy, and the fetched text becomes the
// document's OuterHTML. Every other member does nothing.
using System;
using System.Net;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser, INavigation
    {
        private Page page;

        public bool Load(IntPtr handle, int width, int height) => true;
        public void Shutdown() { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Activate() { }
        public void Deactivate() { }
        public void Resize(int width, int height) { }
        public void Render(byte[] data) { }
        public void Render(string html) { }
        public void Render(string html, string uri, string contentType) { }
        public void ExecuteScript(string script) { }
        public bool Initialized => true;
        public IWindow Window => null;
        public IDocument Document => page;
        public bool Offline { get; set; }
        public INavigation Navigation => this;

        public event NodeEventHandler KeyDown, KeyPress, KeyUp, MouseClick, MouseDoubleClick, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseUp;
        public event EventHandler Focus;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event AlertEventHandler Alert;
        public event LoadStartedEventHandler LoadStarted;
        public event LoadCommitedEventHandler LoadCommited;
        public event ProgressChangedEventHandler ProgressChanged;
        public event LoadFinishedEventHandler LoadFinished;
        public event StatusChangedEventHandler StatusChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event ContextMenuEventHandler ContextMenuShown;
        public event NavigationRequestedEventHandler NavigationRequested;

        public void Go(string url)
        {
            LoadStarted?.Invoke(this, new LoadStartedEventArgs(url, null));
            // A browser engine loads in the background and raises these events later. Here the
            // fetch blocks, so LoadStarted, LoadCommited and LoadFinished are all raised inside Go
            // on the caller's thread, and a failed download throws out of Go before LoadCommited
            // or LoadFinished.
            using (WebClient client = new WebClient())
            {
                page = new Page(url, client.DownloadString(url));
            }
            LoadCommited?.Invoke(this, new LoadCommitedEventArgs(url));
            LoadFinished?.Invoke(this, new LoadFinishedEventArgs(url));
        }

        public void Go(string url, LoadFlags flags) => Go(url);
        public void Go(int index) { }
        public void Go(int index, bool relative) { }
        public bool CanGoBack => false;
        public bool CanGoForward => false;
        public bool Back() => false;
        public bool Forward() => false;
        public void Home() { }
        public void Reload() { }
        public void Reload(ReloadOption option) { }
        public void Stop() { }
        public int HistoryCount => 0;
    }
}
