/*
 * Helpers for WinForms tool strips plus a window-handle wrapper. GetControl searches a strip and
 * its nested drop-downs by item name, and AddToolStripItem uses it to find an anchor after which a
 * new button or menu item is inserted, optionally framed by separators it avoids doubling.
 * HideToolStripSeparators tidies a strip by hiding separators left at the ends or stacked
 * together. HWnd lets a raw window handle serve where WinForms expects an IWin32Window owner and
 * reads the window's class name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Security.Policy;
using System.Runtime.InteropServices;
using System.Drawing;
using REX.Common;
using Autodesk.REX.Framework;

namespace REX.Common
{
    internal struct HWnd : IWin32Window
    {
        private IntPtr m_Handle;

        [ DllImport( "user32.dll" ) ]
        private static extern int GetClassName( IntPtr hWnd, [ Out ] StringBuilder lpClassName, int nMaxCount );

        public HWnd( IntPtr handle )
        {
            m_Handle = handle;
        }

        /// <summary>
        /// The API copies at most 255 characters plus a terminator and returns the copied length,
        /// so a failed call with 0 gives an empty string.
        /// </summary>
        public string GetClassName()
        {
            StringBuilder str = new StringBuilder( 256 );
            int iLength = GetClassName( m_Handle, str, 256 );
            return str.ToString( 0, iLength );
        }

        public IntPtr Handle { get { return m_Handle; } }

        /// <summary>
        /// Lets an HWnd be passed straight to calls taking IntPtr.
        /// </summary>
        public static implicit operator IntPtr( HWnd hwnd ) { return hwnd.Handle; }
    }

    internal class REXUISupport
    {
        /// <summary>
        /// Searches depth-first in item order, comparing Name with exact case; the first match
        /// wins, or null when nothing matches.
        /// </summary>
        public static ToolStripItem GetControl( ToolStrip Ctrl, string Name )
        {
            foreach ( ToolStripItem I in Ctrl.Items )
            {
                ToolStripItem Ret = GetControl( I, Name );
                if ( Ret != null ) return Ret;
            }
            return null;
        }

        public static ToolStripItem GetControl( ToolStripItem Ctrl, string Name )
        {
            if ( Ctrl.Name == Name ) return Ctrl;

            // Only ToolStripDropDownItem children are searched beneath an item.
            ToolStripDropDownItem DropCtrl = Ctrl as ToolStripDropDownItem;
            if ( DropCtrl != null && DropCtrl.DropDownItems != null && DropCtrl.DropDownItems.Count > 0 )
            {
                foreach ( ToolStripItem I in DropCtrl.DropDownItems )
                {
                    ToolStripItem Ret = GetControl( I, Name );
                    if ( Ret != null ) return Ret;
                }
            }
            return null;
        }

        /// <summary>
        /// Hides leading and trailing separators and, in a run of adjacent ones, every separator
        /// but the last; it only hides and never makes an item visible again.
        /// </summary>
        public static void HideToolStripSeparators( ToolStrip Container )
        {
            // HiddenSeparator is the latest visible separator not yet followed by a visible item,
            // Separator the index of the last visible non-separator item; -1 means none.
            int HiddenSeparator = -1;
            int Separator = -1;
            for ( int i = 0; i < Container.Items.Count; i++ )
            {
                ToolStripItem Item = Container.Items[ i ];

                if ( Item.Visible )
                {
                    if ( Item is ToolStripSeparator )
                    {
                        if ( HiddenSeparator != -1 )
                        {
                            Container.Items[ HiddenSeparator ].Visible = false;
                        }

                        HiddenSeparator = i;
                    }
                    else
                    {
                        if ( Separator == -1 )
                        {
                            if ( HiddenSeparator != -1 )
                            {
                                Container.Items[ HiddenSeparator ].Visible = false;
                                HiddenSeparator = -1;
                            }
                        }

                        if ( HiddenSeparator != -1 ) HiddenSeparator = -1;

                        Separator = i;
                    }
                }
            }

            // Example: [sep0, A, sep2, sep3, B, sep5] hides sep0 when A arrives with no item
            // before it, sep2 when sep3 follows, keeps sep3 at B, and hides sep5 here, showing A |
            // B.
            if ( HiddenSeparator != -1 )
            {
                if ( HiddenSeparator >= Separator )
                {
                    Container.Items[ HiddenSeparator ].Visible = false;
                }
            }
        }

        public static ToolStripItem AddToolStripItem( ToolStrip Container, string InsertAfterCommandName, string Name, string Description, Image Image, bool SeparatorLeft, bool SeparatorRight, ToolStripItemDisplayStyle DisplayStyle )
        {
            return AddToolStripItem( Container, InsertAfterCommandName, Name, Description, Image, SeparatorLeft, SeparatorRight, DisplayStyle, null );
        }

        /// <summary>
        /// When the anchor's owner is a ToolStripDropDownMenu the new item becomes a
        /// ToolStripMenuItem inserted into that menu, otherwise a ToolStripButton goes into
        /// Container. A missing anchor, or one found in neither collection, leaves Ins at -1 and
        /// the item is appended.
        /// </summary>
        public static ToolStripItem AddToolStripItem( ToolStrip Container, string InsertAfterCommandName, string Name, string Description, Image Image, bool SeparatorLeft, bool SeparatorRight, ToolStripItemDisplayStyle DisplayStyle, List<string> HideCommands )
        {
            int Ins = -1;
            ToolStripDropDownMenu DropDown = null;

            if ( !String.IsNullOrEmpty( InsertAfterCommandName ) )
            {
                ToolStripItem Item = GetControl( Container, InsertAfterCommandName );
                if ( Item != null )
                {
                    // GetType().Equals is an exact type test, so owners of derived menu types take
                    // the Container path.
                    if ( Item.Owner.GetType().Equals( typeof( ToolStripDropDownMenu ) ) )
                    {
                        DropDown = ( ToolStripDropDownMenu ) Item.Owner;
                    }

                    if ( DropDown != null )
                    {
                        Ins = DropDown.Items.IndexOf( Item );
                    }
                    else
                    {
                        Ins = Container.Items.IndexOf( Item );
                    }

                }
            }

            ToolStripItem NewItem = null;
            ToolStripItemCollection Items = null;

            if ( DropDown != null )
            {
                NewItem = new ToolStripMenuItem( Description, Image );
                Items = DropDown.Items;
            }
            else
            {
                NewItem = new ToolStripButton( Description, Image );
                Items = Container.Items;
            }

            NewItem.Name = Name;
            NewItem.DisplayStyle = DisplayStyle;

            if ( Ins != -1 )
            {
                // Moves to the slot right after the anchor.
                Ins++;
                // Add set to true means no left separator is inserted: the item before the slot is
                // already a separator, the collection is empty, or every earlier item is a
                // separator or named in HideCommands.
                if ( SeparatorLeft )
                {
                    bool Add = false;
                    if ( Ins > 0 )
                    {
                        if ( Items[ Ins - 1 ].GetType().Equals( typeof( ToolStripSeparator ) ) )
                        {
                            Add = true;
                        }
                    }

                    if ( Items.Count == 0 )
                    {
                        Add = true;
                    }

                    if ( Ins > 0 && HideCommands != null )
                    {
                        bool fArrear = false;
                        for ( int i = Ins - 1; i >= 0; i-- )
                        {
                            if ( HideCommands.Contains( Items[ i ].Name ) == false && Items[ i ] as ToolStripSeparator == null )
                            {
                                fArrear = true;
                                break;
                            }
                        }
                        if ( fArrear == false )
                        {
                            Add = true;
                        }
                    }

                    if ( !Add )
                    {
                        Items.Insert( Ins, new ToolStripSeparator() );
                        Ins++;
                    }
                }

                Items.Insert( Ins, NewItem );

                Ins++;

                // Example: Items [A, B] with anchor A and both separators: the left step gives [A,
                // sep, B], the item goes at 2, and since B at 3 is not a separator another is
                // inserted there, giving [A, sep, N, sep, B].
                if ( SeparatorRight )
                {
                    bool Add = false;

                    if ( Ins < Items.Count )
                    {
                        if ( Items[ Ins ].GetType().Equals( typeof( ToolStripSeparator ) ) )
                        {
                            Add = true;
                        }
                    }

                    if ( Items.Count == 1 )
                    {
                        Add = true;
                    }

                    // A right separator is also skipped when every following item is a separator
                    // or named in HideCommands, so no separator stands before nothing visible.
                    if ( Ins < Items.Count && HideCommands != null )
                    {
                        bool fNext = false;
                        for ( int i = Ins; i < Items.Count; i++ )
                        {
                            if ( HideCommands.Contains( Items[ i ].Name ) == false && Items[ i ] as ToolStripSeparator == null )
                            {
                                fNext = true;
                                break;
                            }
                        }
                        if ( fNext == false )
                        {
                            Add = true;
                        }
                    }

                    if ( !Add )
                    {
                        Items.Insert( Ins, new ToolStripSeparator() );
                    }
                }
            }
            else
            {
                // In the append path Ins is -1, so the left separator is added whenever Items
                // already holds something, and HideCommands plays no part.
                if ( SeparatorLeft )
                {
                    bool Add = false;
                    if ( Ins > 0 )
                    {
                        if ( Items[ Ins - 1 ].GetType().Equals( typeof( ToolStripSeparator ) ) )
                        {
                            Add = true;
                        }
                    }

                    if ( Items.Count == 0 )
                    {
                        Add = true;
                    }

                    if ( !Add )
                    {
                        Items.Add( new ToolStripSeparator() );
                    }
                }

                Items.Add( NewItem );

                // The right separator is always appended after the new item here.
                if ( SeparatorRight )
                {
                    Items.Add( new ToolStripSeparator() );
                }
            }

            return NewItem;
        }
    }
}
