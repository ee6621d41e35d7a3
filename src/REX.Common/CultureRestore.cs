/*
 * Saves the current thread's UI and formatting cultures at construction and writes both back on
 * Dispose, so a using block can change cultures and have them restored afterwards.
 */
using System;
using System.Globalization;
using System.Threading;
using REX.Common;

namespace REX.Common
{
    public class CultureRestore : IDisposable
    {
        private CultureInfo TempUICultureRef;
        private CultureInfo TempCultureRef;

        public CultureRestore()
        {
            TempUICultureRef = Thread.CurrentThread.CurrentUICulture;
            TempCultureRef = Thread.CurrentThread.CurrentCulture;
        }

        /// <summary>
        /// Restores onto whichever thread calls Dispose, so it must run on the constructing thread.
        /// </summary>
        public void Dispose()
        {
            Thread.CurrentThread.CurrentUICulture = TempUICultureRef;
            Thread.CurrentThread.CurrentCulture = TempCultureRef;
        }
    }

}
