// Stand-in for a web engine of Mono's WebBrowser control (IE's engine on Windows), which Mono
// loads as the assembly mono-webkit when MONO_BROWSER_ENGINE=webkit. It renders nothing: it keeps
// the history of the addresses it is sent to and reports each load (started, committed, status,
// finished) from the UI thread's message loop, as a real engine does. The members Zalledex never
// reaches throw NotSupportedException or do nothing.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit {
    public class WebBrowser : IWebBrowser, INavigation {
        List<string> history = new List<string>();
        int current = -1;
        Control host;
        Document document;

        /// <summary>
        /// Load in this stub only looks up the Control that owns the handle and reports success,
        /// whereas a real engine builds its view inside that window when loaded.
        /// </summary>
        public bool Load(IntPtr handle, int width, int height) {
            host = Control.FromHandle(handle);
            return true;
        }

        /// <summary>
        /// Go in this stub sends no request, unlike a real engine, which fetches the page: the
        /// address is only normalized by UriBuilder and appended to the history after any forward
        /// entries are cut off, so a later Forward cannot return to them.
        /// </summary>
        public void Go(string url) {
            history.RemoveRange(current + 1, history.Count - current - 1);
            history.Add(new UriBuilder(url).Uri.ToString());
            MoveTo(history.Count - 1);
        }

        public void Reload() { MoveTo(current); }
        public void Reload(ReloadOption option) { MoveTo(current); }
        public bool Back() { return MoveTo(current - 1); }
        public bool Forward() { return MoveTo(current + 1); }
        public bool CanGoBack => current > 0;
        public bool CanGoForward => current < history.Count - 1;
        public int HistoryCount => history.Count;

        bool MoveTo(int index) {
            if (index < 0 || index >= history.Count) {
                return false;
            }

            current = index;
            string url = history[index];
            host.BeginInvoke(new MethodInvoker(() => {
                LoadStarted?.Invoke(this, new LoadStartedEventArgs(url, ""));
                document = new Document(url);
                LoadCommited?.Invoke(this, new LoadCommitedEventArgs(url));
                StatusChanged?.Invoke(this, new StatusChangedEventArgs(url, 0));
                LoadFinished?.Invoke(this, new LoadFinishedEventArgs(url));
            }));
            return true;
        }

        public IDocument Document => document;
        public INavigation Navigation => this;
        /// <summary>
        /// Window is always null in this stub, while a real engine gives the window object of the
        /// loaded page.
        /// </summary>
        public IWindow Window => null;
        public bool Initialized => true;
        public bool Offline { get; set; }

        public event LoadStartedEventHandler LoadStarted;
        public event LoadCommitedEventHandler LoadCommited;
        public event StatusChangedEventHandler StatusChanged;
        public event LoadFinishedEventHandler LoadFinished;
        public event NodeEventHandler KeyDown;
        public event NodeEventHandler KeyPress;
        public event NodeEventHandler KeyUp;
        public event NodeEventHandler MouseClick;
        public event NodeEventHandler MouseDoubleClick;
        public event NodeEventHandler MouseDown;
        public event NodeEventHandler MouseEnter;
        public event NodeEventHandler MouseLeave;
        public event NodeEventHandler MouseMove;
        public event NodeEventHandler MouseUp;
        public event EventHandler Focus;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event AlertEventHandler Alert;
        public event ProgressChangedEventHandler ProgressChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event ContextMenuEventHandler ContextMenuShown;
        public event NavigationRequestedEventHandler NavigationRequested;

        public void Shutdown() { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Activate() { }
        public void Deactivate() { }
        public void Resize(int width, int height) { }
        public void Stop() { }
        public void Render(byte[] data) => throw new NotSupportedException();
        public void Render(string html) => throw new NotSupportedException();
        public void Render(string html, string uri, string contentType) => throw new NotSupportedException();
        public void ExecuteScript(string script) => throw new NotSupportedException();
        public void Home() => throw new NotSupportedException();
        public void Go(int index) => throw new NotSupportedException();
        public void Go(int index, bool relative) => throw new NotSupportedException();
        public void Go(string url, LoadFlags flags) => throw new NotSupportedException();
    }

    // The page at one address: it has its address and nothing else.
    public class Document : IDocument {
        public Document(string url) {
            Url = url;
        }

        public string Url { get; }
        /// <summary>
        /// Body is always null in this stub, while a page loaded by a real engine has a body
        /// element.
        /// </summary>
        public IElement Body => null;
        public IWindow Window => null;

        public event EventHandler LoadStopped;
        public event NodeEventHandler Click;
        public event NodeEventHandler DoubleClick;
        public event NodeEventHandler KeyDown;
        public event NodeEventHandler KeyPress;
        public event NodeEventHandler KeyUp;
        public event NodeEventHandler MouseDown;
        public event NodeEventHandler MouseEnter;
        public event NodeEventHandler MouseLeave;
        public event NodeEventHandler MouseMove;
        public event NodeEventHandler MouseOver;
        public event NodeEventHandler MouseUp;
        public event NodeEventHandler OnFocus;
        public event NodeEventHandler OnBlur;

        public IElement Active => throw new NotSupportedException();
        public string ActiveLinkColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IElementCollection Anchors => throw new NotSupportedException();
        public IElementCollection Applets => throw new NotSupportedException();
        public string Background { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string BackColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string Charset { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string Cookie { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IElement DocumentElement => throw new NotSupportedException();
        public IDocumentType DocType => throw new NotSupportedException();
        public string Domain => throw new NotSupportedException();
        public string ForeColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IElementCollection Forms => throw new NotSupportedException();
        public IElementCollection Images => throw new NotSupportedException();
        public IDOMImplementation Implementation => throw new NotSupportedException();
        public string LinkColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IElementCollection Links => throw new NotSupportedException();
        public IStylesheetList Stylesheets => throw new NotSupportedException();
        public string Title { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string VisitedLinkColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IAttributeCollection Attributes => throw new NotSupportedException();
        public INodeList ChildNodes => throw new NotSupportedException();
        public INode FirstChild => throw new NotSupportedException();
        public INode LastChild => throw new NotSupportedException();
        public string LocalName => throw new NotSupportedException();
        public INode Next => throw new NotSupportedException();
        public IDocument Owner => throw new NotSupportedException();
        public INode Parent => throw new NotSupportedException();
        public INode Previous => throw new NotSupportedException();
        public NodeType Type => throw new NotSupportedException();
        public string Value { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IntPtr AccessibleObject => throw new NotSupportedException();
        public IAttribute CreateAttribute(string name) => throw new NotSupportedException();
        public IElement CreateElement(string tagName) => throw new NotSupportedException();
        public IElement GetElementById(string id) => throw new NotSupportedException();
        public IElement GetElement(int x, int y) => throw new NotSupportedException();
        public IElementCollection GetElementsByTagName(string id) => throw new NotSupportedException();
        public void Write(string text) => throw new NotSupportedException();
        public string InvokeScript(string script) => throw new NotSupportedException();
        public INode InsertBefore(INode newChild, INode refChild) => throw new NotSupportedException();
        public INode ReplaceChild(INode newChild, INode oldChild) => throw new NotSupportedException();
        public INode RemoveChild(INode child) => throw new NotSupportedException();
        public INode AppendChild(INode child) => throw new NotSupportedException();
        public void FireEvent(string eventName) => throw new NotSupportedException();
        public void AttachEventHandler(string eventName, EventHandler handler) => throw new NotSupportedException();
        public void DetachEventHandler(string eventName, EventHandler handler) => throw new NotSupportedException();
        public void AttachEventHandler(string eventName, Delegate handler) => throw new NotSupportedException();
        public void DetachEventHandler(string eventName, Delegate handler) => throw new NotSupportedException();
    }
}
