// Stand-in for the SHDocVw COM interop assembly, which exists only on Windows with Internet
// Explorer installed. It declares the one member that MyWebBrowser uses; nothing implements it here.
namespace SHDocVw
{
    public interface IWebBrowser2
    {
        bool Silent { get; set; }
    }
}
