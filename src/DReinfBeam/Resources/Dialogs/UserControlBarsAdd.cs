/*
 * Edits the extra bars of one span at a time, in three zones: left support, mid-span and right
 * support. SetDialog must run first, because it loads m_Data, registers the edit boxes with the
 * unit manager and fills the combos. All values live in the per-span arrays of m_Data.FormsAdd,
 * indexed by the zero-based span that GetCurrentSpan derives from updnSpan. Event handlers write
 * each control change into those arrays. SetDataLeftSupp and SetDataRightSupp copy a zone into the
 * matching zone of the neighbouring span, so a shared support keeps one set of values.
 * m_Initialize is cleared while the code itself loads controls, so those loads skip redraws.
 */
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Structural.Concrete;
using REX.Controls;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.DReinfBeam.Resources.Images;
using REX.DReinfBeam.Resources.Strings;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace REX.DReinfBeam.Resources.Dialogs
{
  using Images = REX.DReinfBeam.Resources.Images.Images;
  partial class UserControlBarsAdd : REXExtensionControl
  {

    /// <summary>
    /// True once a span has been loaded; it suppresses redraws and edit handling while cleared.
    /// SetDialog, SetNumberSpan and numericUpDown1_ValueChanged clear it while they change controls
    /// themselves.
    /// </summary>
    private bool m_Initialize;
    /// <summary>
    /// Set by editBoxChangeValue when a length was stored, and consumed by editBoxLostFocus so that
    /// the redraw happens once, when focus leaves the box.
    /// </summary>
    private bool m_ChangeValue;
    /// <summary>
    /// One-based number of the current span, as shown in updnSpan; GetCurrentSpan subtracts one,
    /// and zero or less means no span is current.
    /// </summary>
    private int m_NumberSpan;

    /// <summary>
    /// Decides whether the steel grade combos can be enabled; SetDialog may also turn it on for
    /// content-generator sessions.
    /// </summary>
    private bool bGalrivo;
    private Data m_Data;
    private REXDFM m_Dfm;

    /// <summary>
    /// Span diagrams keyed 0 to 13 by layout case; images1 holds the variant for a checked zone and
    /// images2 the variant for an unchecked zone, under the same keys.
    /// </summary>
    private Dictionary<UInt16, Image> images1;
    private Dictionary<UInt16, Image> images2;


    /// <summary>
    /// m_Data is not loaded here, so no data-reading method may run before SetDialog.
    /// </summary>
    public UserControlBarsAdd( REXExtension Ext )
      : base( Ext )
    {
      m_Initialize = false;
      // Evaluated before InitializeComponent, so the designer-created controls exist only after
      // this flag is known.
      bGalrivo = ( ThisExtension.Context.Product.Type == REXInterfaceType.GALRIVO );
      this.InitializeComponent();
      m_Dfm = ThisExtension.DFM;
      this.images1 = new Dictionary<UInt16, Image>();
      this.images2 = new Dictionary<UInt16, Image>();
    }


    #region Public Functions

    /// <summary>
    /// Refreshes the unit captions of all child controls through the extension's shared tools.
    /// </summary>
    public void SetLayout()
    {
      REXTools.UpdateUnitName( this.ThisExtension, this );
    }


    /// <summary>
    /// Loads the whole control for the span stored in FormsAdd.SpanBars; the order of the steps
    /// below matters.
    /// </summary>
    public void SetDialog()
    {
      m_Initialize = false;
      
      updnSpan.Minimum = 0;
      updnLeftBar.Minimum = 0;
      updnMiddleBar.Minimum = 0;
      updnRightBar.Minimum = 0;
      
      // Temporary ranges; InitializeTextSpan and SetBarsCountBot replace them further down.
      updnSpan.Maximum = 300;
      updnLeftBar.Maximum = 300;
      updnMiddleBar.Maximum = 300;
      updnRightBar.Maximum = 300;

      // Raises numericUpDown1_ValueChanged, which ignores the value 0, so nothing is loaded before
      // m_Data is set.
      updnSpan.Value = 0;

      Extension Ext = (Extension)ThisExtension;
      m_Data = Ext.Data;

      // A content-generator session is treated like GALRIVO, which makes the steel grade combos
      // editable.
      if( ThisExtension.Context.Product.Type != REXInterfaceType.GALRIVO && m_Data.UsingContentGenerator ) bGalrivo = true;

      Data.UserCntrlBarAdd Cbar = m_Data.FormsAdd;

      // May be out of range here; InitializeTextSpan clamps it to 1..GeomNumberSpan before it is
      // used as an index.
      m_NumberSpan = Cbar.SpanBars;

      //Параметры
      m_Dfm.AddUnitObject( edLl1, EUnitType.Length );

      // Registering a box with the unit manager is what lets SetDataBase and GetDataBase convert
      // between display and base units for it.
      m_Dfm.AddUnitObject( edLr1, EUnitType.Length );
      m_Dfm.AddUnitObject( edLr2, EUnitType.Length );

      m_Dfm.AddUnitObject( edLl3, EUnitType.Length );
      m_Dfm.AddUnitObject( edLr3, EUnitType.Length );

      m_Dfm.AddUnitObject( edSpanLen, EUnitType.Length );

      m_Dfm.AddUnitObject( edDiam1, EUnitType.BarDiameter );
      m_Dfm.AddUnitObject( edDiam2, EUnitType.BarDiameter );
      m_Dfm.AddUnitObject( edDiam3, EUnitType.BarDiameter );

      m_Dfm.AddUnitObject( edLl2, EUnitType.Length );

      // Must precede span loading, since loading selects stored indices in these lists.
      InitializeComboBoxes();

      // Setting updnSpan's Minimum and Value raises numericUpDown1_ValueChanged, which loads the
      // span through SetDataChangeSpan and ends by setting m_Initialize to true.
      this.InitializeTextSpan();

      // The counts must lie within the 0..300 range set above, because NumericUpDown throws
      // ArgumentOutOfRangeException for values outside Minimum..Maximum.
      this.updnLeftBar.Value = m_Data.FormsAdd.Count1[m_NumberSpan - 1];
      this.updnMiddleBar.Value = m_Data.FormsAdd.Count2[m_NumberSpan - 1];
      this.updnRightBar.Value = m_Data.FormsAdd.Count3[m_NumberSpan - 1];

      // Greys out or enables each zone's controls to match its checkbox.
      this.InitializeTextReadOnly( groupBox1.Controls, chkLeftBar.Checked );
      this.InitializeTextReadOnly( groupBox2.Controls, chkMiddleBar.Checked );
      this.InitializeTextReadOnly( groupBox3.Controls, chkRightBar.Checked );

      // From here, accepted edits and focus loss in the registered boxes reach editBoxChangeValue
      // and editBoxLostFocus.
      m_Dfm.ControlUnitObjectOk += new REXDFM.EventHandlerChange( editBoxChangeValue );
      m_Dfm.ControlUnitObjectLostFocus += new REXDFM.EventHandlerLost( editBoxLostFocus );

      m_Initialize = true;

      // Runs last, because it needs the main bars control and rewrites both the counts and the
      // up-down ranges.
      this.SetBarsCountBot();
    }


    /// <summary>
    /// Stores the current span and, for every span, the names of the selected hook, bar and steel
    /// objects. Each name goes into the Cntr_FamiliesIndx slot numbered like its Cntr_ComboIndx
    /// slot: 1, 8 and 12 for hooks, 2, 7 and 11 for bars, 4, 5 and 9 for steel. Every Hook, Rebar
    /// and ParamBar entry up to numSpan must be non-null, or a NullReferenceException is thrown.
    /// </summary>
    public void SetData()
    {
      if( null != m_Data )
      {
        Data.UserCntrlBarAdd Cbar = m_Data.FormsAdd;
        
        Cbar.SpanBars = m_NumberSpan;

        for( Int32 u = 0; u < Cbar.numSpan; u++ )
        {
          Cbar.Cntr_FamiliesIndx1[u] = Cbar.Hook1[u].Name;
          Cbar.Cntr_FamiliesIndx8[u] = Cbar.Hook2[u].Name;
          Cbar.Cntr_FamiliesIndx12[u] = Cbar.Hook3[u].Name;

          Cbar.Cntr_FamiliesIndx2[u] = Cbar.Rebar1[u].Name;
          Cbar.Cntr_FamiliesIndx7[u] = Cbar.Rebar2[u].Name;
          Cbar.Cntr_FamiliesIndx11[u] = Cbar.Rebar3[u].Name;

          Cbar.Cntr_FamiliesIndx4[u] = Cbar.ParamBar1[u].Material.Name;
          Cbar.Cntr_FamiliesIndx5[u] = Cbar.ParamBar2[u].Material.Name;
          Cbar.Cntr_FamiliesIndx9[u] = Cbar.ParamBar3[u].Material.Name;
        }
      }
    }


    /// <summary>
    /// Enabling reloads everything through SetDialog. Disabling switches off only the top-level
    /// controls and paints every non-group control with the window colour.
    /// </summary>
    public void EnableControls( Boolean Enable )
    {
      if( Enable )
      {
        foreach( Control item in this.Controls )
          item.Enabled = true;

        this.SetDialog();
      }
      else
      {
        foreach( Control item in this.Controls )
        {
          item.Enabled = false;
          if( item is GroupBox == false )
            item.BackColor = System.Drawing.SystemColors.Window;
        }
      }
    }


    /// <summary>
    /// Used by the hook handler right after it stored the selected index for the span. It returns
    /// null when nothing is selected; otherwise it re-selects the stored index and returns that
    /// item as a hook. GetHooks2, GetHooks3 and the GetRebar methods follow the same pattern with
    /// their own index arrays.
    /// </summary>
    private Common.Structural.Concrete.REXHook GetHooks1( int numberSpan )
    {
      if( cboLeftBarHook.SelectedItem != null )
      {
        Data.UserCntrlBarAdd _Cbar = m_Data.FormsAdd;

        cboLeftBarHook.SelectedIndex = _Cbar.Cntr_ComboIndx1[numberSpan];

        return cboLeftBarHook.SelectedItem as Common.Structural.Concrete.REXHook;
      }

      return null;
    }

    private Common.Structural.Concrete.REXHook GetHooks2( int numberSpan )
    {
      if( cboMiddleBarHook.SelectedItem != null )
      {
        Data.UserCntrlBarAdd _Cbar = m_Data.FormsAdd;

        cboMiddleBarHook.SelectedIndex = _Cbar.Cntr_ComboIndx8[numberSpan];

        return cboMiddleBarHook.SelectedItem as Common.Structural.Concrete.REXHook;
      }

      return null;
    }

    private Common.Structural.Concrete.REXHook GetHooks3( int numberSpan )
    {
      if( cboRightBarHook.SelectedItem != null )
      {
        Data.UserCntrlBarAdd _Cbar = m_Data.FormsAdd;

        cboRightBarHook.SelectedIndex = _Cbar.Cntr_ComboIndx12[numberSpan];

        return cboRightBarHook.SelectedItem as Common.Structural.Concrete.REXHook;
      }

      return null;
    }


    private Common.Structural.Concrete.REXBar GetRebar1( int numberSpan )
    {
      if( cboLeftBar.SelectedItem != null )
      {
        Data.UserCntrlBarAdd _Cbar = m_Data.FormsAdd;

        cboLeftBar.SelectedIndex = _Cbar.Cntr_ComboIndx2[numberSpan];

        return cboLeftBar.SelectedItem as Common.Structural.Concrete.REXBar;
      }

      return null;
    }

    private Common.Structural.Concrete.REXBar GetRebar2( int numberSpan )
    {
      if( cboMiddleBar.SelectedItem != null )
      {
        Data.UserCntrlBarAdd _Cbar = m_Data.FormsAdd;

        cboMiddleBar.SelectedIndex = _Cbar.Cntr_ComboIndx7[numberSpan];

        return cboMiddleBar.SelectedItem as Common.Structural.Concrete.REXBar;
      }

      return null;
    }

    private Common.Structural.Concrete.REXBar GetRebar3( int numberSpan )
    {
      if( cboRightBar.SelectedItem != null )
      {
        Data.UserCntrlBarAdd _Cbar = m_Data.FormsAdd;

        cboRightBar.SelectedIndex = _Cbar.Cntr_ComboIndx11[numberSpan];

        return cboRightBar.SelectedItem as Common.Structural.Concrete.REXBar;
      }

      return null;
    }


    /// <summary>
    /// Reads the steel combo's current selection directly; the span argument does not affect the
    /// result.
    /// </summary>
    private Common.Structural.Concrete.REXBarParam GetSteel1( int numberSpan )
    {
      return cboLeftBarMaterial.SelectedItem as Common.Structural.Concrete.REXBarParam;
    }

    private Common.Structural.Concrete.REXBarParam GetSteel2( int numberSpan )
    {
      return cboMiddleBarMaterial.SelectedItem as Common.Structural.Concrete.REXBarParam;
    }

    private Common.Structural.Concrete.REXBarParam GetSteel3( int numberSpan )
    {
      return cboRightBarMaterial.SelectedItem as Common.Structural.Concrete.REXBarParam;
    }


    /// <summary>
    /// Nb is the main control's bottom bar count minus one. Each span's zone counts become a
    /// multiple of Nb, at least Nb, and a zero count starts at Nb. With Nb = 3: 7 gives frac 2.33,
    /// so count 2 and the value 6; 2 gives frac 0.67, so count becomes 1 and the value 3; 6 stays
    /// 6.
    /// </summary>
    public void SetBarsCountBot()
    {
      Data.UserCntrlBarAdd _Cbar = m_Data.FormsAdd;

      Int32 Nb = ( (Extension)ThisExtension ).userControlBarsMain.GetCountBot - 1;

      Double frac;

      // Loops over GeomNumberSpan spans, so the Count arrays must be at least that long.
      for( Int32 u = 0; u < m_Data.GeomData.GeomNumberSpan; u++ )
      {
        if( _Cbar.Count2[u] == 0 )
          _Cbar.Count2[u] = Nb;

        frac = _Cbar.Count2[u] / (Double)Nb;
        Int32 count = (Int32)frac;
        if( count == 0 )
          count = 1;

        if( count != frac )
          _Cbar.Count2[u] = count * Nb;

        if( _Cbar.Count1[u] == 0 )
          _Cbar.Count1[u] = Nb;

        frac = _Cbar.Count1[u] / (Double)Nb;
        count = (Int32)frac;
        if( count == 0 )
          count = 1;

        if( count != frac )
          _Cbar.Count1[u] = count * Nb;

        if( _Cbar.Count3[u] == 0 )
          _Cbar.Count3[u] = Nb;

        frac = _Cbar.Count3[u] / (Double)Nb;
        count = (Int32)frac;
        if( count == 0 )
          count = 1;

        if( count != frac )
          _Cbar.Count3[u] = count * Nb;
      }

      // Each count can then step only by Nb, within Nb..50·Nb; with Nb = 3 the range is 3..150 in
      // steps of 3.
      updnMiddleBar.Increment = Nb;
      updnMiddleBar.Minimum = updnMiddleBar.Increment * 1;
      updnMiddleBar.Maximum = updnMiddleBar.Increment * 50;

      updnLeftBar.Increment = Nb;
      updnRightBar.Increment = Nb;

      updnLeftBar.Minimum = updnLeftBar.Increment * 1;
      updnRightBar.Minimum = updnRightBar.Increment * 1;

      updnLeftBar.Maximum = updnLeftBar.Increment * 50;
      updnRightBar.Maximum = updnRightBar.Increment * 50;

      Int32 CurrSpan = 0;

      // Showing the normalised counts of the current span raises the up-down handlers, which store
      // the same values back and copy the left and right counts to the neighbouring spans.
      if( this.GetCurrentSpan( out CurrSpan ) )
      {
        updnMiddleBar.Value = _Cbar.Count2[CurrSpan];
        updnLeftBar.Value = _Cbar.Count1[CurrSpan];
        updnRightBar.Value = _Cbar.Count3[CurrSpan];
      }
    }


    public void SetSpanQuantity( int qnt )
    {
      updnSpan.Maximum = qnt;
    }


    /// <summary>
    /// Takes a zero-based span and shows it one-based. It acts only after initialization; setting
    /// updnSpan raises numericUpDown1_ValueChanged, which reloads the span.
    /// </summary>
    public void SetNumberSpan( int numSpan )
    {
      if( m_Initialize )
      {
        m_Initialize = false;

        updnSpan.Value = numSpan + 1;

        m_Initialize = true;
      }
    }


    /// <summary>
    /// Reloads the current span, recomputing the length limits from the current cover and stirrups.
    /// </summary>
    public void SetBarsLength()
    {
      this.SetDataChangeSpan();
    }


    public bool Initialize
    {
      get { return this.m_Initialize; }
    }


    /// <summary>
    /// Returns the left-side extent of the zone at a support. At the last support it is that span's
    /// LenL3 plus the full GetGeomSupp value. At support 0 it is LenL1[0] plus the full value. At
    /// an interior support it is the LenL3 of the span to the left plus half the value. Example: at
    /// interior support 2 it returns LenL3[1] + GetGeomSupp(2)/2.
    /// </summary>
    public Double GetLenghtLeftEdge( int numberSupp )
    {
      Data.UserCntrlBarAdd _Cbar = m_Data.FormsAdd;

      if( numberSupp - 1 <= _Cbar.numSpan )
        if( numberSupp == m_Data.GeomData.GeomNumberSupp - 1 )
          return _Cbar.LenL3[numberSupp - 1] + m_Data.GetGeomSupp( numberSupp );
        else
          if( numberSupp == 0 )
            return _Cbar.LenL1[numberSupp] + m_Data.GetGeomSupp( numberSupp );
          else
            return _Cbar.LenL3[numberSupp - 1] + m_Data.GetGeomSupp( numberSupp ) / 2;

      return 0;
    }


    /// <summary>
    /// Right-side counterpart of GetLenghtLeftEdge. The last and interior supports use LenR3 of the
    /// span to the left plus half of GetGeomSupp. Support 0 returns the same LenL1[0]-based value
    /// as the left edge.
    /// </summary>
    public Double GetLenghtRightEdge( int numberSupp )
    {
      Data.UserCntrlBarAdd _Cbar = m_Data.FormsAdd;

      if( numberSupp - 1 <= _Cbar.numSpan )
        if( numberSupp == m_Data.GeomData.GeomNumberSupp - 1 )
          return _Cbar.LenR3[numberSupp - 1] + m_Data.GetGeomSupp( numberSupp ) / 2;
        else
          if( numberSupp == 0 )
            return _Cbar.LenL1[numberSupp] + m_Data.GetGeomSupp( numberSupp );
          else
            return _Cbar.LenR3[numberSupp - 1] + m_Data.GetGeomSupp( numberSupp ) / 2;

      return 0;
    }


    /// <summary>
    /// Non-zero only at the last support, where it returns the last span's LenR3.
    /// </summary>
    public Double GetLenghtBEdge( int numberSupp )
    {
      Data.UserCntrlBarAdd _Cbar = m_Data.FormsAdd;

      if( numberSupp - 1 <= _Cbar.numSpan )
        if( numberSupp == m_Data.GeomData.GeomNumberSupp - 1 )
          return _Cbar.LenR3[numberSupp - 1];

      return 0;
    }


    /// <summary>
    /// Non-zero only at support 0, where it returns the first span's LenR1.
    /// </summary>
    public Double GetLenghtAEdge( int numberSupp )
    {
      Data.UserCntrlBarAdd _Cbar = m_Data.FormsAdd;

      if( numberSupp - 1 <= _Cbar.numSpan )
        if( numberSupp == 0 )
          return _Cbar.LenR1[numberSupp];

      return 0;
    }
        
    /// <summary>
    /// The guard allows numberSpan equal to numSpan, so the arrays are read at that index too.
    /// </summary>
    public Double GetLenghtLeftCenter( int numberSpan )
    {
      Data.UserCntrlBarAdd _Cbar = m_Data.FormsAdd;

      if( numberSpan <= _Cbar.numSpan )
        return _Cbar.LenL2[numberSpan];

      return 0;
    }

    public Double GetLenghtRightCenter( int numberSpan )
    {
      Data.UserCntrlBarAdd _Cbar = m_Data.FormsAdd;

      if( numberSpan <= _Cbar.numSpan )
        return _Cbar.LenR2[numberSpan];

      return 0;
    }
    

    /// <summary>
    /// Support 0 reads the first span's left checkbox. Any other support reads the right checkbox
    /// of the span to its left, which the mirroring methods keep equal to the next span's left
    /// checkbox.
    /// </summary>
    public Boolean CheckEdge( int numberSupp )
    {
      Data.UserCntrlBarAdd _Cbar = m_Data.FormsAdd;

      if( numberSupp - 1 <= _Cbar.numSpan )
        if( numberSupp == 0 )
          return _Cbar.CheckBox1[numberSupp];
        else
          return _Cbar.CheckBox3[numberSupp - 1];

      return false;
    }

    public Boolean CheckCenter( int numberSpan )
    {
      Data.UserCntrlBarAdd _Cbar = m_Data.FormsAdd;

      if( numberSpan <= _Cbar.numSpan )
        return _Cbar.CheckBox2[numberSpan];
      
      return false;
    }

    #endregion

    #region Private Functions

    /// <summary>
    /// The image dictionaries are cleared first because Dictionary.Add throws on a duplicate key,
    /// and SetDialog can run more than once.
    /// </summary>
    private void InitializeComboBoxes()
    {
      images1.Clear();
      images2.Clear();

      images1.Add( 0, Images.BMP_BarsAdd11 );
      images1.Add( 1, Images.BMP_BarsAdd_21 );
      images1.Add( 2, Images.BMP_BarsAdd_31 );
      images1.Add( 3, Images.BMP_BarsAdd_41 );
      images1.Add( 4, Images.BMP_BarsAdd51 );
      images1.Add( 5, Images.BMP_BarsAdd61 );
      images1.Add( 6, Images.BMP_BarsAdd71 );
      images1.Add( 7, Images.BMP_BarsAdd_81 );
      images1.Add( 8, Images.BMP_BarsAdd_91 );
      images1.Add( 9, Images.BMP_BarsAdd101 );
      images1.Add( 10, Images.BMP_BarsAdd111 );
      images1.Add( 11, Images.BMP_BarsAdd121 );
      images1.Add( 12, Images.BMP_BarsAdd131 );
      images1.Add( 13, Images.BMP_BarsAdd141 );

      images2.Add( 0, Images.BMP_BarsAdd12 );
      images2.Add( 1, Images.BMP_BarsAdd_22 );
      images2.Add( 2, Images.BMP_BarsAdd_32 );
      images2.Add( 3, Images.BMP_BarsAdd_42 );
      images2.Add( 4, Images.BMP_BarsAdd52 );
      images2.Add( 5, Images.BMP_BarsAdd62 );
      images2.Add( 6, Images.BMP_BarsAdd72 );
      images2.Add( 7, Images.BMP_BarsAdd_82 );
      images2.Add( 8, Images.BMP_BarsAdd_92 );
      images2.Add( 9, Images.BMP_BarsAdd102 );
      images2.Add( 10, Images.BMP_BarsAdd112 );
      images2.Add( 11, Images.BMP_BarsAdd122 );
      images2.Add( 12, Images.BMP_BarsAdd132 );
      images2.Add( 13, Images.BMP_BarsAdd142 );

      // The steel combos are only emptied here; ControlComboSteel refills them from the selected
      // bar.
      cboLeftBarHook.Items.Clear();
      cboLeftBar.Items.Clear();
      cboLeftBarMaterial.Items.Clear();
      cboMiddleBarMaterial.Items.Clear();
      cboMiddleBar.Items.Clear();
      cboMiddleBarHook.Items.Clear();
      cboRightBarMaterial.Items.Clear();
      cboRightBar.Items.Clear();
      cboRightBarHook.Items.Clear();

      // Steel grade is selectable only in GALRIVO mode. The diameter boxes are always read-only and
      // are filled from the chosen bar.
      cboLeftBarMaterial.Enabled = bGalrivo;
      cboMiddleBarMaterial.Enabled = bGalrivo;
      cboRightBarMaterial.Enabled = bGalrivo;

      // The diameter boxes only display the chosen bar's diameter, written by ControlComboSteel.
      edDiam1.Enabled = false;
      edDiam2.Enabled = false;
      edDiam3.Enabled = false;

      var collectionReinfBar = m_Data.InfoData.CollectionReinfBar;

      // All three bar combos share one catalogue collection, and all three hook combos share
      // another.
      cboLeftBar.AddToItemBar = collectionReinfBar;
      cboMiddleBar.AddToItemBar = collectionReinfBar;
      cboRightBar.AddToItemBar = collectionReinfBar;

      var collectionReinfHook = m_Data.InfoData.CollectionReinfHook;

      cboLeftBarHook.AddToItemHook = collectionReinfHook;
      cboMiddleBarHook.AddToItemHook = collectionReinfHook;
      cboRightBarHook.AddToItemHook = collectionReinfHook;
    }


    /// <summary>
    /// noCheck picks the zone: 1 left, 2 middle, 3 right. The method stores that zone's checkbox
    /// state for the current span and mirrors a support zone to its neighbour. It then reloads the
    /// zone's combos and redraws all three diagrams.
    /// </summary>
    private void InitializePictureBox( int noCheck )
    {
      Int32 currSpan = 0;

      Data.UserCntrlBarAdd _Cbar = m_Data.FormsAdd;

      if( this.GetCurrentSpan( out currSpan ) )
      {
        switch( noCheck )
        {
          case 1:
            _Cbar.CheckBox1[currSpan] = chkLeftBar.Checked;
            
            // The left zone's checkbox is copied to the previous span's right zone, because both
            // describe the same support.
            SetDataLeftSupp(currSpan);
            
            // The view redraw is skipped while a span is being loaded.
            if ( m_Initialize )
              ((Extension)ThisExtension).userControlDraw.SetLayout(5, currSpan);
            
            break;


          case 2:
            _Cbar.CheckBox2[currSpan] = chkMiddleBar.Checked;
            
            if ( m_Initialize )
              ((Extension)ThisExtension).userControlDraw.SetLayout(5, currSpan);
            
            break;


          case 3:
            _Cbar.CheckBox3[currSpan] = chkRightBar.Checked;
            
            SetDataRightSupp(currSpan);

            if ( m_Initialize )
              ((Extension)ThisExtension).userControlDraw.SetLayout(5, currSpan);
            
            break;
        }

        // When the zone is unchecked, this clears its hook and bar selections; the stored indices
        // stay, so re-checking restores them.
        SetDataReLoadSpan( noCheck );

        InitializePictureBoxAll( currSpan );
      }
    }

    /// <summary>
    /// Builds the three zone diagrams for a span. The labels are reset to their interior-span state
    /// first, because the end-span branches below change them and a later interior span must undo
    /// that.
    /// </summary>
    private void InitializePictureBoxAll( Int32 span )
    {
      label34.Text = "L";
      label40.Text = "R";
      label42.Text = "L";
      label43.Text = "R";

      label6.Visible = true;
      label44.Visible = true;
      label34.Visible = true;
      label42.Visible = true;

      label11.Visible = false;
      label12.Visible = false;

      Data.UserCntrlBarAdd _Cbar = m_Data.FormsAdd;

      // Each bitmap matches its picture box; the diagrams are drawn at the origin without scaling.
      Bitmap img1 = new Bitmap( pictureBox1.Width, pictureBox1.Height );
      Bitmap img2 = new Bitmap( pictureBox2.Width, pictureBox2.Height );
      Bitmap img3 = new Bitmap( pictureBox3.Width, pictureBox3.Height );

      Graphics g1 = Graphics.FromImage( img1 );
      Graphics g2 = Graphics.FromImage( img2 );
      Graphics g3 = Graphics.FromImage( img3 );

      // The middle diagram depends on which span ends are beam ends and which of their GetGeomSupp
      // values are zero. A single span uses key 11, 12, 13 or 0; a first span uses 9 or 4; a last
      // span uses 10 or 6; an interior span uses 5. Example: the first of three spans with
      // GetGeomSupp(0) = 0 uses key 9.
      if( GetTypeEdgeBars( 0, span ) == 0 && GetTypeEdgeBars( 1, span ) == 0 )
        if( m_Data.GetGeomSupp( span ) == 0 && m_Data.GetGeomSupp( span + 1 ) == 0 )
        {
          if( _Cbar.CheckBox2[span] )
            g2.DrawImage( images1[11], 0, 0 );
          else
            g2.DrawImage( images2[11], 0, 0 );
        }
        else
          if( m_Data.GetGeomSupp( span ) == 0 )
          {
            if( _Cbar.CheckBox2[span] )
              g2.DrawImage( images1[12], 0, 0 );
            else
              g2.DrawImage( images2[12], 0, 0 );
          }
          else
            if( m_Data.GetGeomSupp( span + 1 ) == 0 )
            {
              if( _Cbar.CheckBox2[span] )
                g2.DrawImage( images1[13], 0, 0 );
              else
                g2.DrawImage( images2[13], 0, 0 );
            }
            else
            {
              if( _Cbar.CheckBox2[span] )
                g2.DrawImage( images1[0], 0, 0 );
              else
                g2.DrawImage( images2[0], 0, 0 );
            }
      else
        if( GetTypeEdgeBars( 0, span ) == 0 )
        {
          if( m_Data.GetGeomSupp( span ) == 0 )
          {
            if( _Cbar.CheckBox2[span] )
              g2.DrawImage( images1[9], 0, 0 );
            else
              g2.DrawImage( images2[9], 0, 0 );
          }
          else
          {
            if( _Cbar.CheckBox2[span] )
              g2.DrawImage( images1[4], 0, 0 );
            else
              g2.DrawImage( images2[4], 0, 0 );
          }
        }
        else
          if( GetTypeEdgeBars( 1, span ) == 0 )
          {
            if (m_Data.GetGeomSupp(span + 1) == 0)
            {
              if( _Cbar.CheckBox2[span] )
                g2.DrawImage( images1[10], 0, 0 );
              else
                g2.DrawImage( images2[10], 0, 0 );
            }
            else
            {
              if( _Cbar.CheckBox2[span] )
                g2.DrawImage( images1[6], 0, 0 );
              else
                g2.DrawImage( images2[6], 0, 0 );
            }
          }
          else
          {
            if( _Cbar.CheckBox2[span] )
              g2.DrawImage( images1[5], 0, 0 );
            else
              g2.DrawImage( images2[5], 0, 0 );
          }

      groupBox2.Text = Texts.FormTypeBarAddC;

      // At the first span the left diagram is key 7 when GetGeomSupp(span) is 0 and key 2
      // otherwise. At an interior support it is key 1.
      if( GetTypeEdgeBars( 0, span ) == 0 )
      {
        if( m_Data.GetGeomSupp( span ) == 0 )
        {
          if( _Cbar.CheckBox1[span] )
            g1.DrawImage( images1[7], 0, 0 );
          else
            g1.DrawImage( images2[7], 0, 0 );
        }
        else
        {
          if( _Cbar.CheckBox1[span] )
            g1.DrawImage( images1[2], 0, 0 );
          else
            g1.DrawImage( images2[2], 0, 0 );
        }

        // At the beam end the left zone swaps label6 and label34 for label11 and renames label40
        // to "a".
        label6.Visible = false;
        label34.Visible = false;
        label11.Visible = true;
        label40.Text = "a";

        groupBox1.Text = Texts.FormTypeBarAddEL;
      }
      else
        if( GetTypeEdgeBars( 0, span ) == 1 )
        {
          if( _Cbar.CheckBox1[span] )
            g1.DrawImage( images1[1], 0, 0 );
          else
            g1.DrawImage( images2[1], 0, 0 );

          groupBox1.Text = Texts.FormTypeBarAddL;
        }

      // The right zone mirrors the left one. At the last span it uses key 8 or 3, shows label12
      // and renames label43 to "b". At an interior support it uses the shared key 1.
      if( GetTypeEdgeBars( 1, span ) == 0 )
      {
        if( m_Data.GetGeomSupp( span + 1 ) == 0 )
        {
          if( _Cbar.CheckBox3[span] )
            g3.DrawImage( images1[8], 0, 0 );
          else
            g3.DrawImage( images2[8], 0, 0 );
        }
        else
        {
          if( _Cbar.CheckBox3[span] )
            g3.DrawImage( images1[3], 0, 0 );
          else
            g3.DrawImage( images2[3], 0, 0 );
        }

        label44.Visible = false;
        label42.Visible = false;
        label12.Visible = true;
        label43.Text = "b";

        groupBox3.Text = Texts.FormTypeBarAddER;
      }
      else
        if( GetTypeEdgeBars( 1, span ) == 1 )
        {
          if( _Cbar.CheckBox3[span] )
            g3.DrawImage( images1[1], 0, 0 );
          else
            g3.DrawImage( images2[1], 0, 0 );

          groupBox3.Text = Texts.FormTypeBarAddR;
        }

      pictureBox1.Image = img1;
      pictureBox2.Image = img2;
      pictureBox3.Image = img3;
    }

    /// <summary>
    /// Clamps m_NumberSpan to 1..GeomNumberSpan. With 3 spans, a stored 5 becomes 3 and a stored 0
    /// becomes 1.
    /// </summary>
    private void InitializeTextSpan()
    {
      edSpanLen.Enabled = false;

      m_NumberSpan = ( m_NumberSpan > 0 ) ? m_NumberSpan : 1;

      m_NumberSpan = ( m_NumberSpan <= m_Data.GeomData.GeomNumberSpan ) ? m_NumberSpan : m_Data.GeomData.GeomNumberSpan;

      // Any exception thrown while setting the range or value is swallowed, including one from the
      // handlers these assignments trigger. The selector then stays as far as it got.
      try
      {
        // Minimum is set first; raising Minimum above the current Value moves Value up and raises
        // ValueChanged.
        updnSpan.Minimum = 1;
        updnSpan.Maximum = m_Data.GeomData.GeomNumberSpan;
        updnSpan.Value = m_NumberSpan;
      }
      catch( Exception )
      {
      }
    }

    /// <summary>
    /// Walks nested controls recursively. Diameter boxes (Tag "UC_BarDiameter") are never enabled
    /// here; only their OnDisableAction switches between Undefined and Default. Tagged combos, the
    /// steel combos, change colour with the zone but change Enabled only when bGalrivo is true.
    /// </summary>
    private void InitializeTextReadOnly( Control.ControlCollection controls, bool enable )
    {
      foreach( Control item in controls )
      {
        REXEditBox Box = item as REXEditBox;
        NumericUpDown Updn = item as NumericUpDown;

        // Up-downs follow the zone state directly, and their background marks it.
        if( Updn != null )
        {
          if( enable )
          {
            Updn.Enabled = enable;
            Updn.BackColor = System.Drawing.SystemColors.Window;
          }
          else
          {
            Updn.Enabled = enable;
            Updn.BackColor = System.Drawing.SystemColors.Control;
          }
        }
        else
          if( Box != null )
          {
            // Every edit box first gets the Undefined disable action. Below, only diameter boxes
            // in an enabled zone get Default back, while other boxes toggle Enabled.
            Box.OnDisableAction = EOnDisable.Undefined;

            if( Box.Tag == null || Box.Tag.ToString() != "UC_BarDiameter" )
            {
              Box.Enabled = enable;
            }
            else
            {
              if( enable )
                Box.OnDisableAction = EOnDisable.Default;
            }
          }


        // Labels are only recoloured, never disabled.
        Label txt = item as Label;

        if( txt != null )
        {
          if( enable )
            txt.ForeColor = SystemColors.ControlText;
          else
            txt.ForeColor = SystemColors.ControlDark;
        }

        // Untagged combos, which include the bar and hook combos, follow the zone state directly.
        ComboBox Box1 = item as ComboBox;

        if( Box1 != null )
        {
          if( Box1.Tag != null )
          {
            if( enable )
              Box1.BackColor = SystemColors.Window;
            else
              Box1.BackColor = SystemColors.Control;

            if( bGalrivo )
              Box1.Enabled = enable;
          }
          else if( enable )
          {
            Box1.Enabled = enable;
            Box1.BackColor = SystemColors.Window;
          }
          else
          {
            Box1.Enabled = enable;
            Box1.BackColor = SystemColors.Control;
          }
        }

        // Recurses so that controls nested inside containers are handled as well.
        if( item.Controls.Count > 0 )
          InitializeTextReadOnly( item.Controls, enable );
      }
    }


    //стали
    private void ControlComboSteel( UserComboBox ComboBoxMain, UserComboBox ComboBoxSteel,
                                    Common.Structural.Concrete.REXBarParam ComboBoxSteelIndx, REXEditBox CurEditBox )
    {
      Common.Structural.Concrete.REXBar Bar = ComboBoxMain.SelectedItem as Common.Structural.Concrete.REXBar;

      ComboBoxSteel.Items.Clear();

      if( Bar != null )
      {
        Double Diameter = 0;

        if( 0 < m_Data.InfoData.Count_ReinfBar )
        {
          Diameter = Bar.Diameter;

          ComboBoxSteel.AddToItemParam = Bar.CollectionParameter;
        }

        m_Dfm.SetDataBase( CurEditBox, Diameter );

        if( ComboBoxSteelIndx != null )
          if( ComboBoxSteel.Items.Count > 0 )
            ComboBoxSteel.SelectedItem = ComboBoxSteelIndx;

        if( ComboBoxSteel.SelectedItem == null )
          if (ComboBoxSteel.Items.Count > 0)
            ComboBoxSteel.SelectedIndex = 0;
      }
    }


    /// <summary>
    /// Resets a span's counts to 1 and sets each combo to the span's stored index, keeping the
    /// selected objects. The bar combos come before the steel combos because the bar handlers
    /// refill the steel lists through ControlComboSteel. The handlers raised by these assignments
    /// write to the span shown in updnSpan. A stored index at or above a list's count throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public void InitializeDataForSpan( Int32 span )
    {
      Data.UserCntrlBarAdd _Cbar = m_Data.FormsAdd;

      _Cbar.Count1[span] = 1;
      _Cbar.Count2[span] = 1;
      _Cbar.Count3[span] = 1;

      cboLeftBar.SelectedIndex = _Cbar.Cntr_ComboIndx2[span];
      _Cbar.Rebar1[span] = cboLeftBar.SelectedItem as Common.Structural.Concrete.REXBar;

      cboMiddleBar.SelectedIndex = _Cbar.Cntr_ComboIndx7[span];
      _Cbar.Rebar2[span] = cboMiddleBar.SelectedItem as Common.Structural.Concrete.REXBar;

      cboRightBar.SelectedIndex = _Cbar.Cntr_ComboIndx11[span];
      _Cbar.Rebar3[span] = cboRightBar.SelectedItem as Common.Structural.Concrete.REXBar;

      cboLeftBarMaterial.SelectedIndex = _Cbar.Cntr_ComboIndx4[span];
      _Cbar.ParamBar1[span] = cboLeftBarMaterial.SelectedItem as Common.Structural.Concrete.REXBarParam;

      cboMiddleBarMaterial.SelectedIndex = _Cbar.Cntr_ComboIndx5[span];
      _Cbar.ParamBar2[span] = cboMiddleBarMaterial.SelectedItem as Common.Structural.Concrete.REXBarParam;

      cboRightBarMaterial.SelectedIndex = _Cbar.Cntr_ComboIndx9[span];
      _Cbar.ParamBar3[span] = cboRightBarMaterial.SelectedItem as Common.Structural.Concrete.REXBarParam;

      cboLeftBarHook.SelectedIndex = _Cbar.Cntr_ComboIndx1[span];
      _Cbar.Hook1[span] = cboLeftBarHook.SelectedItem as Common.Structural.Concrete.REXHook;

      cboMiddleBarHook.SelectedIndex = _Cbar.Cntr_ComboIndx8[span];
      _Cbar.Hook2[span] = cboMiddleBarHook.SelectedItem as Common.Structural.Concrete.REXHook;

      cboRightBarHook.SelectedIndex = _Cbar.Cntr_ComboIndx12[span];
      _Cbar.Hook3[span] = cboRightBarHook.SelectedItem as Common.Structural.Concrete.REXHook;

      // Recomputes the span's derived values with the cover and stirrup bar from the stirrup form
      // data.
      _Cbar.SetDataChangeSpan( span, m_Data.FormsStrr.Cover, m_Data.FormsStrr.RebarStr );
    }
    #endregion

    #region Events

    /// <summary>
    /// Called by the unit manager when an edit box value is accepted. It stores the value, in base
    /// units, into the matching length array for the current span. Left-support and right-support
    /// lengths are then mirrored to the neighbouring span. m_ChangeValue is set so the next focus
    /// loss redraws the view.
    /// </summary>
    private void editBoxChangeValue( IUnitObject sender )
    {
      if( m_Initialize )
      {
        m_ChangeValue = false;

        Int32 currSpan = 0;

        Data.UserCntrlBarAdd _Cbar = m_Data.FormsAdd;

        if( this.GetCurrentSpan( out currSpan ) )
        {
          if( sender.Equals( edLl1 ) )
          {
            _Cbar.LenL1[currSpan] = m_Dfm.GetDataBase( edLl1 );

            SetDataLeftSupp( currSpan );

            m_ChangeValue = true;
          }
          else
            if( sender.Equals( edLr1 ) )
            {
              _Cbar.LenR1[currSpan] = m_Dfm.GetDataBase( edLr1 );

              SetDataLeftSupp( currSpan );

              m_ChangeValue = true;
            }
            else
              if( sender.Equals( edLr2 ) )
              {
                _Cbar.LenR2[currSpan] = m_Dfm.GetDataBase( edLr2 );

                m_ChangeValue = true;
              }
              else
                if( sender.Equals( edLl3 ) )
                {
                  _Cbar.LenL3[currSpan] = m_Dfm.GetDataBase( edLl3 );

                  SetDataRightSupp( currSpan );

                  m_ChangeValue = true;
                }
                else
                  if( sender.Equals( edLr3 ) )
                  {
                    _Cbar.LenR3[currSpan] = m_Dfm.GetDataBase( edLr3 );

                    SetDataRightSupp( currSpan );

                    m_ChangeValue = true;
                  }
                  else
                    if( sender.Equals( edLl2 ) )
                    {
                      _Cbar.LenL2[currSpan] = m_Dfm.GetDataBase( edLl2 );

                      m_ChangeValue = true;
                    }
        }
      }
    }

    /// <summary>
    /// Redraws only after an accepted change while initialized; the flag is cleared either way, so
    /// each change causes one redraw.
    /// </summary>
    private void editBoxLostFocus( IUnitObject sender )
    {
      int span = 0;

      if( GetCurrentSpan( out span ) )
      {
        if( m_Initialize && m_ChangeValue )
          ( (Extension)ThisExtension ).userControlDraw.SetLayout( 5, span );

        m_ChangeValue = false;
      }
    }

    /// <summary>
    /// Runs when updnSpan changes. m_Initialize is cleared during the reload so that the checkbox
    /// and combo events it raises skip redraws and edit handling. The zero-based span is passed on
    /// to the other bar and stirrup-zone controls, and the view is redrawn only when layout "L6" is
    /// current.
    /// </summary>
    private void numericUpDown1_ValueChanged( object sender, EventArgs e )
    {
      int numberSpan = ( Int32 )updnSpan.Value;

      if( numberSpan > 0 )
      {
        this.m_NumberSpan = numberSpan;

        this.m_Initialize = false;

        this.SetDataChangeSpan();

        Extension Ext = (Extension)ThisExtension;

        UserControlDraw userControlDraw = Ext.userControlDraw;

        Ext.userControlBarsAdd2.SetNumberSpan( this.m_NumberSpan - 1 );

        Ext.userControlStirrupZone.SetNumberSpan( this.m_NumberSpan - 1 );

        if( Ext.Layout.Current.Name == "L6" )
          userControlDraw.SetLayout( 5, this.m_NumberSpan - 1 );

        this.m_Initialize = true;
      }
    }

    /// <summary>
    /// The left count is shared with the previous span's right zone, so it is mirrored there.
    /// </summary>
    private void numericUpDown2_ValueChanged( object sender, EventArgs e )
    {
      Int32 currSpan = 0;

      Data.UserCntrlBarAdd _Cbar = m_Data.FormsAdd;

      if( this.GetCurrentSpan( out currSpan ) )
      {
        _Cbar.Count1[currSpan] = (Int32)updnLeftBar.Value;

        SetDataLeftSupp( currSpan );
      }
    }

    /// <summary>
    /// The middle count belongs to this span alone, so nothing is mirrored.
    /// </summary>
    private void numericUpDown3_ValueChanged( object sender, EventArgs e )
    {
      Int32 currSpan = 0; 
      
      Data.UserCntrlBarAdd _Cbar = m_Data.FormsAdd;

      if( this.GetCurrentSpan( out currSpan ) )
        _Cbar.Count2[currSpan] = (int)updnMiddleBar.Value;
    }

    /// <summary>
    /// The right count is mirrored into the next span's left zone.
    /// </summary>
    private void numericUpDown4_ValueChanged( object sender, EventArgs e )
    {
      Int32 currSpan = 0; 

      Data.UserCntrlBarAdd _Cbar = m_Data.FormsAdd;

      if( this.GetCurrentSpan( out currSpan ) )
      {
        _Cbar.Count3[currSpan] = (int)updnRightBar.Value;

        SetDataRightSupp( currSpan );
      }
    }

    /// <summary>
    /// Greys the zone first, then stores the state and refreshes the combos and diagrams.
    /// </summary>
    private void checkBox1_CheckedChanged( object sender, EventArgs e )
    {
      this.InitializeTextReadOnly( groupBox1.Controls, chkLeftBar.Checked );

      this.InitializePictureBox( 1 );
    }

    private void checkBox2_CheckedChanged( object sender, EventArgs e )
    {
      this.InitializeTextReadOnly( groupBox2.Controls, chkMiddleBar.Checked );

      this.InitializePictureBox( 2 );
    }

    private void checkBox3_CheckedChanged( object sender, EventArgs e )
    {
      this.InitializeTextReadOnly( groupBox3.Controls, chkRightBar.Checked );

      this.InitializePictureBox( 3 );
    }

    /// <summary>
    /// An index of -1 appears when SetDataReLoadSpan clears an unchecked zone. It is ignored, so
    /// the stored index survives and re-checking the zone restores it.
    /// </summary>
    private void comboBox1_SelectedIndexChanged( object sender, EventArgs e )
    {
      Int32 currSpan = 0;

      Data.UserCntrlBarAdd _Cbar = m_Data.FormsAdd;

      if( this.GetCurrentSpan( out currSpan ) )
        if( cboLeftBarHook.SelectedIndex >= 0 )
        {
          _Cbar.Cntr_ComboIndx1[currSpan] = cboLeftBarHook.SelectedIndex;

          _Cbar.Hook1[currSpan] = this.GetHooks1( currSpan );

          SetDataLeftSupp( currSpan );
        }
    }

    /// <summary>
    /// The steel list is refreshed even with no bar selected, which empties it, because Bar is then
    /// null.
    /// </summary>
    private void comboBox2_SelectedIndexChanged( object sender, EventArgs e )
    {
      Int32 currSpan = 0;
      
      Data.UserCntrlBarAdd _Cbar = m_Data.FormsAdd;

      if( this.GetCurrentSpan( out currSpan ) )
      {
        if( cboLeftBar.SelectedIndex >= 0 )
        {
          _Cbar.Cntr_ComboIndx2[currSpan] = cboLeftBar.SelectedIndex;

          _Cbar.Rebar1[currSpan] = this.GetRebar1( currSpan );

          this.ControlComboSteel( cboLeftBar, cboLeftBarMaterial, _Cbar.ParamBar1[currSpan], edDiam1 );

          SetDataLeftSupp( currSpan );
        }
        else
          this.ControlComboSteel( cboLeftBar, cboLeftBarMaterial, _Cbar.ParamBar1[currSpan], edDiam1 );
      }
    }

    /// <summary>
    /// Middle hooks are not shared with a neighbour, so nothing is mirrored.
    /// </summary>
    private void comboBox8_SelectedIndexChanged( object sender, EventArgs e )
    {
      Int32 currSpan = 0;

      Data.UserCntrlBarAdd _Cbar = m_Data.FormsAdd;

      if( this.GetCurrentSpan( out currSpan ) )
        if( cboMiddleBarHook.SelectedIndex >= 0 )
        {
          _Cbar.Cntr_ComboIndx8[currSpan] = cboMiddleBarHook.SelectedIndex;

          _Cbar.Hook2[currSpan] = this.GetHooks2( currSpan );
        }
    }

    /// <summary>
    /// ControlComboSteel runs whether or not a bar is selected, like in the left-bar handler.
    /// </summary>
    private void comboBox7_SelectedIndexChanged( object sender, EventArgs e )
    {
      Int32 currSpan = 0;
      
      Data.UserCntrlBarAdd _Cbar = m_Data.FormsAdd;

      if( this.GetCurrentSpan( out currSpan ) )
      {
        if( cboMiddleBar.SelectedIndex >= 0 )
        {
          _Cbar.Cntr_ComboIndx7[currSpan] = cboMiddleBar.SelectedIndex;

          _Cbar.Rebar2[currSpan] = this.GetRebar2( currSpan );
        }

        this.ControlComboSteel( cboMiddleBar, cboMiddleBarMaterial, _Cbar.ParamBar2[currSpan], edDiam2 );
      }
    }

    private void comboBox12_SelectedIndexChanged( object sender, EventArgs e )
    {
      Int32 currSpan = 0;
      
      Data.UserCntrlBarAdd _Cbar = m_Data.FormsAdd;

      if( this.GetCurrentSpan( out currSpan ) )
        if( cboRightBarHook.SelectedIndex >= 0 )
        {
          _Cbar.Cntr_ComboIndx12[currSpan] = cboRightBarHook.SelectedIndex;

          _Cbar.Hook3[currSpan] = this.GetHooks3( currSpan );

          SetDataRightSupp( currSpan );
        }
    }

    /// <summary>
    /// Same as the left-bar handler, but it mirrors into the next span's left zone.
    /// </summary>
    private void comboBox11_SelectedIndexChanged( object sender, EventArgs e )
    {
      Int32 currSpan = 0;
      
      Data.UserCntrlBarAdd _Cbar = m_Data.FormsAdd;

      if( this.GetCurrentSpan( out currSpan ) )
      {
        if( cboRightBar.SelectedIndex >= 0 )
        {
          _Cbar.Cntr_ComboIndx11[currSpan] = cboRightBar.SelectedIndex;

          _Cbar.Rebar3[currSpan] = this.GetRebar3( currSpan );

          this.ControlComboSteel( cboRightBar, cboRightBarMaterial, _Cbar.ParamBar3[currSpan], edDiam3 );

          SetDataRightSupp( currSpan );
        }
        else
          this.ControlComboSteel( cboRightBar, cboRightBarMaterial, _Cbar.ParamBar3[currSpan], edDiam3 );
      }
    }

    /// <summary>
    /// The left steel choice is mirrored into the previous span's right zone.
    /// </summary>
    private void comboBox4_SelectedIndexChanged( object sender, EventArgs e )
    {
      int currSpan = 0;
      
      Data.UserCntrlBarAdd _Cbar = m_Data.FormsAdd;

      if( this.GetCurrentSpan( out currSpan ) )
        if( cboLeftBarMaterial.SelectedIndex >= 0 )
        {
          _Cbar.Cntr_ComboIndx4[currSpan] = cboLeftBarMaterial.SelectedIndex;

          _Cbar.ParamBar1[currSpan] = this.GetSteel1( currSpan );

          SetDataLeftSupp( currSpan );
        }
    }

    private void comboBox5_SelectedIndexChanged( object sender, EventArgs e )
    {
      int currSpan = 0;
      
      Data.UserCntrlBarAdd _Cbar = m_Data.FormsAdd;

      if( this.GetCurrentSpan( out currSpan ) )
        if( cboMiddleBarMaterial.SelectedIndex >= 0 )
        {
          _Cbar.Cntr_ComboIndx5[currSpan] = cboMiddleBarMaterial.SelectedIndex;

          _Cbar.ParamBar2[currSpan] = this.GetSteel2( currSpan );
        }
    }

    /// <summary>
    /// The right steel choice is mirrored into the next span's left zone.
    /// </summary>
    private void comboBox9_SelectedIndexChanged( object sender, EventArgs e )
    {
      int currSpan = 0;

      Data.UserCntrlBarAdd _Cbar = m_Data.FormsAdd;

      if( this.GetCurrentSpan( out currSpan ) )
        if( cboRightBarMaterial.SelectedIndex >= 0 )
        {
          _Cbar.Cntr_ComboIndx9[currSpan] = cboRightBarMaterial.SelectedIndex;

          _Cbar.ParamBar3[currSpan] = this.GetSteel3( currSpan );

          SetDataRightSupp( currSpan );
        }
    }
    #endregion

    #region Private Functions UpDn

    /// <summary>
    /// Loads the current span into the controls. A count is shown only when it fits the up-down's
    /// range, which avoids the exception NumericUpDown throws; otherwise the previous value stays
    /// visible. Showing a count raises its handler, which writes the same count back and mirrors
    /// it.
    /// </summary>
    private void SetDataChangeSpan()
    {
      Int32 currSpan = 0;

      if( this.GetCurrentSpan( out currSpan ) )
      {
        Data.UserCntrlBarAdd _Cbar = m_Data.FormsAdd;
        UserControlStirrup Ext = ( (Extension)ThisExtension ).userControlStirrup;

        if( _Cbar.Count1[currSpan] >= updnLeftBar.Minimum &&
            _Cbar.Count1[currSpan] <= updnLeftBar.Maximum )
          updnLeftBar.Value = _Cbar.Count1[currSpan];

        if( _Cbar.Count2[currSpan] >= updnMiddleBar.Minimum &&
            _Cbar.Count2[currSpan] <= updnMiddleBar.Maximum )
          updnMiddleBar.Value = _Cbar.Count2[currSpan];

        if( _Cbar.Count3[currSpan] >= updnRightBar.Minimum &&
            _Cbar.Count3[currSpan] <= updnRightBar.Maximum )
          updnRightBar.Value = _Cbar.Count3[currSpan];

        // A cover below 1e-5, for example an unset stirrup cover of 0, falls back to the data's
        // general cover.
        Double cover = Ext.GetCover;

        if( cover < 0.00001 )
          cover = m_Data.Cover;

        _Cbar.SetDataChangeSpan( currSpan, cover, Ext.GetBarsStirrpus );

        Double tmin = 0.0, tmax = 0.0;


        // A limit is applied only when min < max. With min 0.5 and max 0.3 nothing is set, and the
        // box keeps its previous limit. Only edLr1 and edLr3 also get an upper limit.
        tmin = _Cbar.LenL1Min( currSpan, cover );
        tmax = _Cbar.LenL1Max( currSpan, cover );
        if( tmin < tmax )
          m_Dfm.SetBaseMinValue( edLl1, true, tmin );

        tmin = _Cbar.LenR1Min( currSpan, cover );
        tmax = _Cbar.LenR1Max( currSpan, cover, Ext.GetBarsStirrpus );
        if( tmin < tmax )
        {
          m_Dfm.SetBaseMinValue( edLr1, true, tmin );
          m_Dfm.SetBaseMaxValue( edLr1, true, tmax );
        }

        tmin = _Cbar.LenL2Min( currSpan, cover );
        tmax = _Cbar.LenL2Max( currSpan, cover );
        if( tmin < tmax )
          m_Dfm.SetBaseMinValue( edLl2, true, tmin );

        tmin = _Cbar.LenR2Min( currSpan, cover );
        tmax = _Cbar.LenR2Max( currSpan, cover );
        if( tmin < tmax )
          m_Dfm.SetBaseMinValue( edLr2, true, tmin );

        tmin = _Cbar.LenL3Min( currSpan, cover );
        tmax = _Cbar.LenL3Max( currSpan, cover );
        if( tmin < tmax )
          m_Dfm.SetBaseMinValue( edLl3, true, tmin );

        tmin = _Cbar.LenR3Min( currSpan, cover );
        tmax = _Cbar.LenR3Max( currSpan, cover, Ext.GetBarsStirrpus );
        if( tmin < tmax )
        {
          m_Dfm.SetBaseMinValue( edLr3, true, tmin );
          m_Dfm.SetBaseMaxValue( edLr3, true, tmax );
        }

        m_Dfm.SetDataBase( edLl1, _Cbar.LenL1[currSpan] );
        m_Dfm.SetDataBase( edLr1, _Cbar.LenR1[currSpan] );

        m_Dfm.SetDataBase( edLr2, _Cbar.LenR2[currSpan] );

        m_Dfm.SetDataBase( edLl3, _Cbar.LenL3[currSpan] );
        m_Dfm.SetDataBase( edLr3, _Cbar.LenR3[currSpan] );

        // The span length box is disabled in InitializeTextSpan, so it only displays the geometry
        // value.
        m_Dfm.SetDataBase( edSpanLen, this.m_Data.GetGeomSpanSupp( currSpan ) );
        m_Dfm.SetDataBase( edLl2, _Cbar.LenL2[currSpan] );

        // Reloads the combos of all three zones before the checkboxes are set. Changing a checkbox
        // raises InitializePictureBox, which with m_Initialize cleared stores and mirrors the
        // state without redrawing the view.
        this.SetDataReLoadSpan( 1 );
        this.SetDataReLoadSpan( 2 );
        this.SetDataReLoadSpan( 3 );

        chkLeftBar.Checked = _Cbar.CheckBox1[currSpan];
        chkMiddleBar.Checked = _Cbar.CheckBox2[currSpan];
        chkRightBar.Checked = _Cbar.CheckBox3[currSpan];

        // Redraws the diagrams for the case where no checkbox changed and no handler redrew them.
        InitializePictureBoxAll( currSpan );
      }
    }

    #endregion

    #region Private Functions Comboboxes

    /// <summary>
    /// Converts the one-based m_NumberSpan to a zero-based index: 2 gives span 1. It returns false
    /// when m_NumberSpan is 0 or less, and every handler then does nothing.
    /// </summary>
    public bool GetCurrentSpan( out int span )
    {
      span = m_NumberSpan - 1;

      if( 0 <= span )
        return true;

      return false;
    }

    /// <summary>
    /// Same test without returning the index.
    /// </summary>
    private bool GetCurrentSpan()
    {
      int span = m_NumberSpan - 1;

      if( 0 <= span )
        return true;

      return false;
    }

    /// <summary>
    /// For the zone given by noCheck: if the zone is checked for the current span, the stored hook
    /// and bar indices are re-selected when they fit the lists. Otherwise both selections become
    /// -1, which their handlers ignore. Selecting a bar raises its handler, which refills the steel
    /// combo. Only the upper bound of a stored index is checked.
    /// </summary>
    private void SetDataReLoadSpan( Int32 noCheck )
    {
      int currSpan = 0;

      Data.UserCntrlBarAdd _Cbar = m_Data.FormsAdd;

      if( this.GetCurrentSpan( out currSpan ) )
      {
        if( _Cbar.CheckBox1[currSpan] && noCheck == 1 )
        {
          if( _Cbar.Cntr_ComboIndx1[currSpan] < cboLeftBarHook.Items.Count )
            cboLeftBarHook.SelectedIndex = _Cbar.Cntr_ComboIndx1[currSpan];

          if( _Cbar.Cntr_ComboIndx2[currSpan] < cboLeftBar.Items.Count )
            cboLeftBar.SelectedIndex = _Cbar.Cntr_ComboIndx2[currSpan];
        }
        else if( noCheck == 1 )
        {
          cboLeftBarHook.SelectedIndex = -1;
          cboLeftBar.SelectedIndex = -1;
        }


        if( _Cbar.CheckBox2[currSpan] && noCheck == 2 )
        {
          if( _Cbar.Cntr_ComboIndx8[currSpan] < cboMiddleBarHook.Items.Count )
            cboMiddleBarHook.SelectedIndex = _Cbar.Cntr_ComboIndx8[currSpan];

          if( _Cbar.Cntr_ComboIndx7[currSpan] < cboMiddleBar.Items.Count )
            cboMiddleBar.SelectedIndex = _Cbar.Cntr_ComboIndx7[currSpan];
        }
        else if( noCheck == 2 )
        {
          cboMiddleBarHook.SelectedIndex = -1;
          cboMiddleBar.SelectedIndex = -1;
        }


        if( _Cbar.CheckBox3[currSpan] && noCheck == 3 )
        {
          if( _Cbar.Cntr_ComboIndx12[currSpan] < cboRightBarHook.Items.Count )
            cboRightBarHook.SelectedIndex = _Cbar.Cntr_ComboIndx12[currSpan];

          if( _Cbar.Cntr_ComboIndx11[currSpan] < cboRightBar.Items.Count )
            cboRightBar.SelectedIndex = _Cbar.Cntr_ComboIndx11[currSpan];
        }
        else if( noCheck == 3 )
        {
          cboRightBarHook.SelectedIndex = -1;
          cboRightBar.SelectedIndex = -1;
        }
      }
    }
    
    #endregion

    #region Functions

    /// <summary>
    /// TypeBar 0 asks about the span's left end and 1 about its right end. The result is 0 when
    /// that end is a beam end and 1 otherwise. With 3 spans: span 0 gives (0, 1) and span 2 gives
    /// (1, 0); a single span gives 0 for both. Any other TypeBar returns 0.
    /// </summary>
    private Byte GetTypeEdgeBars( Byte TypeBar, int span )
    {
      switch( TypeBar )
      {
        case 0:
          if( span == 0 )
            return 0;
          else
            return 1;

        case 1:
          if( span == m_Data.GeomData.GeomNumberSpan - 1 )
            return 0;
          else
            return 1;
      }

      return 0;
    }

    /// <summary>
    /// Copies span noSpan's left-support zone into span noSpan−1's right-support zone. This covers
    /// the checkbox, combo indices (2 to 11, 1 to 12), count, lengths and objects. Example: noSpan
    /// 2 writes index 1. Span 0 has no left neighbour and is skipped.
    /// </summary>
    private void SetDataLeftSupp( Int32 noSpan )
    {
      Data.UserCntrlBarAdd _Cbar = m_Data.FormsAdd;

      if( noSpan != 0 )
      {
        _Cbar.CheckBox3[noSpan - 1] = _Cbar.CheckBox1[noSpan];

        _Cbar.Cntr_ComboIndx11[noSpan - 1] = _Cbar.Cntr_ComboIndx2[noSpan];
        _Cbar.Cntr_ComboIndx12[noSpan - 1] = _Cbar.Cntr_ComboIndx1[noSpan];

        _Cbar.Count3[noSpan - 1] = _Cbar.Count1[noSpan];

        _Cbar.LenL3[noSpan - 1] = _Cbar.LenL1[noSpan];
        _Cbar.LenR3[noSpan - 1] = _Cbar.LenR1[noSpan];

        _Cbar.Hook3[noSpan - 1] = _Cbar.Hook1[noSpan];
        _Cbar.Rebar3[noSpan - 1] = _Cbar.Rebar1[noSpan];
        _Cbar.ParamBar3[noSpan - 1] = _Cbar.ParamBar1[noSpan];
      }
    }

    /// <summary>
    /// Copies span noSpan's right-support zone into the next span's left-support zone. The last
    /// span, noSpan = numSpan − 1, has no right neighbour and is skipped.
    /// </summary>
    private void SetDataRightSupp( Int32 noSpan )
    {
      Data.UserCntrlBarAdd _Cbar = m_Data.FormsAdd;

      if( noSpan < ( _Cbar.numSpan - 1 ) )
      {
        _Cbar.CheckBox1[noSpan + 1] = _Cbar.CheckBox3[noSpan];

        _Cbar.Cntr_ComboIndx2[noSpan + 1] = _Cbar.Cntr_ComboIndx11[noSpan];
        _Cbar.Cntr_ComboIndx1[noSpan + 1] = _Cbar.Cntr_ComboIndx12[noSpan];

        _Cbar.Count1[noSpan + 1] = _Cbar.Count3[noSpan];

        _Cbar.LenL1[noSpan + 1] = _Cbar.LenL3[noSpan];
        _Cbar.LenR1[noSpan + 1] = _Cbar.LenR3[noSpan];

        _Cbar.Hook1[noSpan + 1] = _Cbar.Hook3[noSpan];
        _Cbar.Rebar1[noSpan + 1] = _Cbar.Rebar3[noSpan];
        _Cbar.ParamBar1[noSpan + 1] = _Cbar.ParamBar3[noSpan];
      }
    }
    #endregion
  }
}
