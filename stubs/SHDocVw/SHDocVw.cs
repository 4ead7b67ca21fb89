// Stand-in for SHDocVw, the COM interop assembly of IE's "Microsoft Internet Controls"
// (shdocvw.dll), which exists only on Windows. It holds just the members Zalledex calls;
// nothing implements WebBrowser here, so casting WebBrowser.ActiveXInstance to it fails
// as it does under Mono anyway.
namespace SHDocVw {
    public enum OLECMDID {
        OLECMDID_OPTICAL_ZOOM = 63
    }

    public enum OLECMDEXECOPT {
        OLECMDEXECOPT_DONTPROMPTUSER = 2
    }

    public delegate void DWebBrowserEvents2_NewWindow3EventHandler(ref object ppDisp, ref bool Cancel, uint dwFlags, string bstrUrlContext, string bstrUrl);

    public interface WebBrowser {
        void ExecWB(OLECMDID cmdID, OLECMDEXECOPT cmdexecopt, ref object pvaIn, ref object pvaOut);

        event DWebBrowserEvents2_NewWindow3EventHandler NewWindow3;
    }
}
