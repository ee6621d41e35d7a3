namespace REX.Common
{
    /// <summary>
    /// Framework error codes written to the log; the numbers group the codes by the component that
    /// reports them (engine, service, preferences, XML).
    /// </summary>
    public static class REXErrors
    {
        public enum ErrorCode
        {
            eENGINE_BAD_ENV = 1001,
            eENGINE_LOAD_ENGINE = 1002,
            eENGINE_LOAD_PRODUCT = 1003,
            eENGINE_CREATE_ASSEMBLY = 1004,
            eENGINE_APP_INTERFACE = 1005,
            eSERVICE_START_FAIL = 2001,
            eSERVICE_STOP_FAIL = 2002,
            ePREFS_LOAD_UNITS = 3001,
            eXML_PARSER_FATAL = 4001,
            LoadExtensionsLibraryError = 5001,
            /// <summary>An exception caught while a module reads its settings.</summary>
            EC_SEXCEPTION = 6001,
            /// <summary>An exception caught while a module works with another module or host.</summary>
            RuntimeError = 6002,
            /// <summary>A module's resource (file, folder) that is missing.</summary>
            AssemblyResourceFail = 6003,
        }

        /// <summary>
        /// The text written to the log for a code.
        /// </summary>
        public static string Description(ErrorCode Code)
        {
            switch (Code)
            {
                case ErrorCode.eENGINE_BAD_ENV: return "The engine environment is not registered.";
                case ErrorCode.eENGINE_LOAD_ENGINE: return "The engine can't be loaded.";
                case ErrorCode.eENGINE_LOAD_PRODUCT: return "The product can't be loaded.";
                case ErrorCode.eENGINE_CREATE_ASSEMBLY: return "The assembly class can't be created.";
                case ErrorCode.eENGINE_APP_INTERFACE: return "The extension does not implement the application interface.";
                case ErrorCode.eSERVICE_START_FAIL: return "The service can't be started.";
                case ErrorCode.eSERVICE_STOP_FAIL: return "The service can't be stopped.";
                case ErrorCode.ePREFS_LOAD_UNITS: return "The settings file can't be found.";
                case ErrorCode.eXML_PARSER_FATAL: return "The XML file can't be parsed.";
                case ErrorCode.LoadExtensionsLibraryError: return "The extensions library can't be loaded.";
            }
            return Code.ToString();
        }
    }

    /// <summary>
    /// Framework warning codes written to the log.
    /// </summary>
    public static class REXWarnings
    {
        public enum WarningCode
        {
            eENGINE_PRODUCT_NOINFO = 1101,
        }

        public static string Description(WarningCode Code)
        {
            switch (Code)
            {
                case WarningCode.eENGINE_PRODUCT_NOINFO: return "No product information.";
            }
            return Code.ToString();
        }
    }
}
