/*
 * Pairs a URL with its display text, both public fields set once by the constructor.
 */
using System.Windows;
using System.Windows.Forms;

namespace daltavik.Utility
{
    public class Link
    {
        public string url;
        public string text;
        public Link(string _url, string _text)
        {
            this.url = _url;
            this.text = _text;
        }
    }
}
