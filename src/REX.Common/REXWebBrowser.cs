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
        /// A new thread is started on each call and hands navigation to the control's thread. WB and URL must be set before Start, and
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
            if (this.WB.InvokeRequired)
            {
                this.WB.BeginInvoke(new MethodInvoker(this.StartThread));
                return;
            }
            this.WB.Navigate(URL);
        }
    }
}
