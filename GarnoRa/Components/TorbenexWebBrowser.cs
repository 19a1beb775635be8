using System.Windows.Forms;

namespace GarnoRa.Components
{
    /// <summary>
    /// A WebBrowser in a bordered control, showing HTML given as a string.
    /// </summary>
    public class TorbenexWebBrowser : UserControl
    {
        private readonly WebBrowser _webBrowser;

        public TorbenexWebBrowser()
        {
            _webBrowser = new WebBrowser();
            _webBrowser.Dock = DockStyle.Fill;
            Controls.Add(_webBrowser);
        }

        public bool IsWebBrowserContextMenuEnabled
        {
            get { return _webBrowser.IsWebBrowserContextMenuEnabled; }
            set { _webBrowser.IsWebBrowserContextMenuEnabled = value; }
        }

        /// <summary>
        /// The HTML last shown.
        /// </summary>
        public string DocumentText { get; private set; }

        public void NavigateToString(string html)
        {
            DocumentText = html;
            _webBrowser.DocumentText = html;
        }
    }
}
