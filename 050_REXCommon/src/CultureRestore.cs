using System;
using System.Threading;
using System.Globalization;

namespace REX.Common
{
    // ==================================================================================
    // CultureRestore class
    //
    // This class is used to temporary save the current culture and to restore it
    // at the end of an operation. It realizes the IDisposible pattern for comfortable
    // usage.
    //
    // ==================================================================================

    public class CultureRestore : IDisposable
    {
        // constructor saves the current culture.
        public CultureRestore()
        {
            // Both cultures are captured at construction so Dispose can put back whatever the
            // operation changed.
            TempUICultureRef = Thread.CurrentThread.CurrentUICulture;
            TempCultureRef = Thread.CurrentThread.CurrentCulture;
        }

        // restore the saved culture by disposing of the object
        public void Dispose()
        {
            // Restores on the current thread, so Dispose must run on the thread that created the
            // object.
            Thread.CurrentThread.CurrentUICulture = TempUICultureRef;
            Thread.CurrentThread.CurrentCulture = TempCultureRef;
        }
        // --- PRIVATE ----------------------------------------------------------------

        // saved current UI culture
        private CultureInfo TempUICultureRef;
        // saved current culture
        private CultureInfo TempCultureRef;
    }
}
