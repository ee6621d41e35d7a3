/*
 * Tests the tab-control selector both through its host-facing COM interface and through simulated
 * user actions. The constructor saves a copy of the options registry key and then deletes it, so
 * every selector starts from defaults; Dispose deletes whatever the test wrote and restores that
 * copy. Each selector is attached to one hidden host form through its window handle. Selection
 * changes are recorded by a sink, registered either with SetCallbacks or through a COM connection
 * point.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Common.DTabControlSelector;
using Microsoft.Win32;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// Drives the selector the way the native host does (its COM interface, the callback sink) and the way the
    /// user does (picking a list row, the toolbar items). The options key is saved and put back around each test.
    /// </summary>
    public class DTabControlSelectorTests : IDisposable
    {
        /// <summary>
        /// Per-user options key that the selector reads and writes; it is cleared before and after
        /// each test so stored values cannot carry over between tests.
        /// </summary>
        private const string OptionsKey = @"Software\Autodesk\Structural\RSAComponents\40.0\DTabControlSelector";

        /// <summary>
        /// Stays null when the key was absent before the test, and then Dispose only deletes it.
        /// </summary>
        private readonly Dictionary<string, object> savedOptions;
        private readonly Form hostDialog = new Form();

        public DTabControlSelectorTests()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(OptionsKey))
            {
                if (key != null)
                {
                    savedOptions = new Dictionary<string, object>();
                    // Each value is kept as the object GetValue returns, so SetValue in Dispose
                    // writes it back with a registry kind inferred from that object's type.
                    foreach (string name in key.GetValueNames())
                        savedOptions[name] = key.GetValue(name);
                }
            }
            // The false argument stops this from throwing when the key is absent, so a machine
            // with no saved options is handled the same way.
            Registry.CurrentUser.DeleteSubKeyTree(OptionsKey, false);
            hostDialog.CreateControl();
        }

        public void Dispose()
        {
            hostDialog.Dispose();
            // Deleting first discards any values the test added, so only the saved copy remains
            // afterwards.
            Registry.CurrentUser.DeleteSubKeyTree(OptionsKey, false);
            if (savedOptions != null)
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(OptionsKey))
                {
                    foreach (KeyValuePair<string, object> value in savedOptions)
                        key.SetValue(value.Key, value.Value);
                }
            }
        }

        /// <summary>The component as the host sees it; PickRow is the user's click on a list row.</summary>
        private class Selector : TabControlSelector
        {
            public void PickRow(int row)
            {
                // Setting SelectedIndex raises the list's change event as a user click would; the
                // sink is expected to hear this path, unlike the host's SelectItem.
                ItemList.SelectedIndex = row;
            }

            /// <summary>
            /// Reads a non-public instance field named toolItem from the form type and clicks it;
            /// GetValue(this) works because the selector is an instance of that form type, and a
            /// misspelled name makes GetField return null and the call throw.
            /// </summary>
            public void Click(string toolItem)
            {
                ((ToolStripItem)typeof(Autodesk.Common.DTabControlSelector.Resources.Dialogs.TabCtrlSelectorForm)
                    .GetField(toolItem, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this)).PerformClick();
            }
        }

        private class Sink : ITabControlSelectorCallbacks
        {
            public readonly List<int> Changes = new List<int>();

            public void OnSelectionChange(int nItem)
            {
                Changes.Add(nItem);
            }

            public bool IsPointOverDialog(int nDesktopX, int nDesktopY)
            {
                return true;
            }
        }

        /// <summary>
        /// The labels are added in order, so row i carries labels[i].
        /// </summary>
        private Selector CreateSelector(params string[] labels)
        {
            var selector = new Selector();
            ((ITabControlSelector)selector).CreateSelector(hostDialog.Handle.ToInt32());
            foreach (string label in labels)
                ((ITabControlSelector)selector).AddItem(label);
            return selector;
        }

        [Fact]
        public void UserPickRaisesOnSelectionChangeWithTheRowButHostSelectItemDoesNot()
        {
            using (Selector selector = CreateSelector("General", "Geometry", "Loads"))
            {
                ITabControlSelector host = selector;
                var sink = new Sink();
                host.SetCallbacks(sink);

                // A host-driven selection updates the current item but must not come back through
                // the callback.
                host.SelectItem(1);
                Assert.Equal(1, host.GetCurrentSelItem());
                Assert.Empty(sink.Changes);

                selector.PickRow(2);
                selector.PickRow(0);
                Assert.Equal(new[] { 2, 0 }, sink.Changes);

                // With three rows (0 to 2), the test expects both out-of-range indices to leave
                // the selection on row 0 from the last pick.
                host.SelectItem(3);
                host.SelectItem(-1);
                Assert.Equal(0, host.GetCurrentSelItem());

                host.DestroySelector();
            }
        }

        [Fact]
        public void ConnectionPointSinkReceivesTheSelectionUntilUnadvised()
        {
            using (Selector selector = CreateSelector("General", "Geometry"))
            {
                var container = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)selector;
                Guid other = typeof(ITabControlSelector).GUID;
                // Only the callback interface has a connection point, so asking with the host
                // interface's own IID gives a null point.
                container.FindConnectionPoint(ref other, out var none);
                Assert.Null(none);

                Guid iid = typeof(ITabControlSelectorCallbacks).GUID;
                container.FindConnectionPoint(ref iid, out var point);
                var sink = new Sink();
                point.Advise(sink, out int cookie);

                selector.PickRow(1);
                point.Unadvise(cookie);
                // Row 0 is picked after Unadvise with the cookie, so only row 1 reaches the sink.
                selector.PickRow(0);

                Assert.Equal(new[] { 1 }, sink.Changes);
            }
        }

        [Fact]
        public void ListDocksAgainstTheMovedDialogAndFitsItsRowsToItsHeight()
        {
            using (Selector selector = CreateSelector("General", "Geometry", "Loads", "Results", "Design"))
            {
                ((ITabControlSelector)selector).MasterDialogMoved(400, 120, 150);

                // The test expects the right edge docked at x = 400, the top at 120, and the full
                // height of 150 passed in.
                Assert.Equal(400, selector.DesktopBounds.Right);
                Assert.Equal(120, selector.DesktopBounds.Top);
                Assert.Equal(150, selector.DesktopBounds.Height);
                var list = (ListBox)selector.Controls.Find("listBox1", true)[0];
                // Five rows must fit within 150 pixels, so each row is expected to be shorter than
                // 28 pixels instead of the list overflowing.
                Assert.True(list.Bottom <= 150);
                Assert.True(list.ItemHeight < 28);
            }
        }

        [Fact]
        public void OpacityAndCollapsedStateAreSavedAndReadBackByTheNextSelector()
        {
            using (Selector first = CreateSelector("General"))
            {
                Assert.True(((ITabControlSelector)first).IsSelectorShown());
                Assert.Equal(1.0, first.Opacity, 2);

                first.Click("toolStripMenuItemTransparencyMedium");
                // After these two clicks the key holds Opacity 50 and SelectorShown 0, which the
                // next selector reads back as 0.5 and hidden.
                first.Click("toolStripButton3");
            }
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(OptionsKey))
            {
                Assert.Equal(50, key.GetValue("Opacity"));
                Assert.Equal(0, key.GetValue("SelectorShown"));
            }
            using (Selector next = CreateSelector("General"))
            {
                Assert.False(((ITabControlSelector)next).IsSelectorShown());
                Assert.Equal(0.5, next.Opacity, 2);
                Assert.Equal(150, next.DesktopBounds.Height);
            }
        }

        [Fact]
        public void StoredOpacity99ReadsAsNoTransparency()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(OptionsKey))
                key.SetValue("Opacity", 99, RegistryValueKind.DWord);

            // The test expects a stored 99 to give full opacity 1.0 rather than 0.99.
            using (Selector selector = CreateSelector("General"))
                Assert.Equal(1.0, selector.Opacity, 2);
        }
    }
}
