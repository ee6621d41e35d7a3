using System.Windows.Forms;



namespace REX.Common
{
    public class REXWebBrowser
    {
        public WebBrowser WB;
        public string URL;
        public System.Threading.Thread ThreadRef;

        public REXWebBrowser()
        {
        }
        /// <summary>
        /// Navigation runs on a new thread on each call. WB and URL must be set before Start, and
        /// the thread reference is overwritten.
        /// </summary>
        public void Start()
        {
            System.Threading.ThreadStart T = new System.Threading.ThreadStart(this.StartThread);
            this.ThreadRef = new System.Threading.Thread(T);
            this.ThreadRef.Start();
        }
        public void StartThread()
        {
            this.WB.Navigate(URL);
        }
    }
}
