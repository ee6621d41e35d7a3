using System;
using System.Windows.Forms;

namespace REX.Common
{
    /// <summary>
    /// The wait cursor while a long operation runs (the RC column's export to the analysis host): shown on creation,
    /// the cursor before put back on Dispose.
    /// </summary>
    public sealed class WaitCursor : IDisposable
    {
        private readonly Cursor m_Before;

        public WaitCursor()
        {
            m_Before = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            Cursor.Current = m_Before;
        }
    }
}
