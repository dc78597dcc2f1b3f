// Stand-in for the browser's interop assembly mshtml: interfaces only, as the docker uses them.
// The WebBrowser control hands the document in; on Windows the real mshtml interop assembly takes this one's place.
namespace mshtml
{
    public interface HTMLDocument : IHTMLDocument3
    {
    }

    public interface IHTMLDocument3
    {
        IHTMLElement getElementById(string v);
    }

    public interface IHTMLElement
    {
        string innerText { get; }

        void setAttribute(string strAttributeName, object AttributeValue, int lFlags);

        void click();
    }
}
