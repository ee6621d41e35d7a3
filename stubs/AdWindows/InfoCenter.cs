// Stand-in for the ribbon library's InfoCenter (AdWindows, namespaces Autodesk.Internal.InfoCenter and
// Autodesk.Private.InfoCenterLib): the search and notification palette, its events and settings, and the
// communication center's product profile contract. Only what parts 042 and 070 call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;

namespace Autodesk.Internal.InfoCenter
{
    public class ProductProfile
    {
        public string ProductHKCUPath { get; set; }
        public string ProductHKLMPath { get; set; }
        public string UserDataFilePath { get; set; }
        public string ProductNameVersion { get; set; }
        public string Locale { get; set; }
        public string SerialNumber { get; set; }
        public string ProductMsiGuid { get; set; }
        public string ProductPath { get; set; }
        public string SubscriptionID { get; set; }
        public string SubscriptionMacID { get; set; }
        public string ProductName { get; set; }
    }

    /// <summary>
    /// What the communication center asks the product: its profile, registry root and services.
    /// </summary>
    public interface ICommunicationCenterConnector
    {
        event EventHandler<EventArgs> CurrentProfileChanged;
        ProductProfile GetProductProfile();
        string ProductRootKey { get; }
        string SubAwareClientInfo { get; }
        void LaunchSubAwareModule(short resReqId, string CourseId, string ModuleId);
        CultureInfo CurrentUICulture();
        string CurrentProfileKey { get; }
        string SubAwareServiceUrl { get; }
        string SearchServiceUrl { get; }
    }

    public class IcLaunchEventArgs : EventArgs
    {
        public string mIcType;
        public string mCategory;
        public string mGroup;
        public string mTitle;
        public string mUrl;
    }

    public class SearchLocationClickedEventArgs : EventArgs
    {
        public string QueryText { get; set; }
        public bool SearchAll { get; set; }
        public string SearchGroup { get; set; }
        public string SearchCategory { get; set; }
    }

    public class InfoToolbarItemClickedEventArgs : EventArgs
    {
        public int PaletteIndex { get; set; }
        public string QueryText { get; set; }
    }

    public class RequestExchangeButtonUrlEventArgs : EventArgs
    {
        public string FullUrl { get; set; }
        public string ProductLine { get; set; }
        public string Release { get; set; }
    }

    public class Configuration
    {
        public bool IsEnabledDidYouKnowBalloons { get; set; } = true;
    }

    /// <summary>
    /// The InfoCenter palettes: searches (ICQuery, raised with the palette index and the query)
    /// and notification balloons.
    /// </summary>
    public class PaletteMgr
    {
        public event EventHandler<InfoToolbarItemClickedEventArgs> ICQuery;

        public Configuration Configuration { get; } = new Configuration();

        /// <summary>
        /// Shows a balloon whose body is the given XAML, unless did-you-know balloons are switched
        /// off.
        /// </summary>
        public void ShowBalloon(string id, string category, string title, string xamlContent)
        {
            if (!Configuration.IsEnabledDidYouKnowBalloons)
                return;
            Popup balloon = new Popup
            {
                Child = new System.Windows.Controls.GroupBox { Header = category + " - " + title, Content = XamlReader.Parse(xamlContent) },
                StaysOpen = false,
                Placement = PlacementMode.Center,
            };
            balloon.IsOpen = true;
        }
    }
}

namespace Autodesk.Private.InfoCenterLib
{
    /// <summary>
    /// The communication center of one process: PollDataNow fetches its news at once instead of
    /// at the next interval. There is no news server here, so a poll finds nothing.
    /// </summary>
    public class CommCntrManager
    {
        public void PollDataNow()
        {
        }
    }

    public class CommCntrController
    {
        private static readonly Dictionary<int, CommCntrManager> managers = new Dictionary<int, CommCntrManager>();

        /// <summary>
        /// The manager of that process, created at the first request.
        /// </summary>
        public CommCntrManager GetCommCntrManager(int processId)
        {
            CommCntrManager manager;
            if (!managers.TryGetValue(processId, out manager))
            {
                manager = new CommCntrManager();
                managers.Add(processId, manager);
            }
            return manager;
        }
    }
}
