/*
 * Exposes the state of bar result diagrams in the active view to ribbon bindings.
 * ViewBarDiagramHelper supplies the clear, normalize and scale commands and reports whether any
 * diagram is shown. ViewBarDiagramStatus turns a "group;flag" string into a view flag group and a
 * bit mask, then tests that bit in the active view. ViewBarDiagramStates is the tab view model:
 * its indexer creates and caches one status per string, and its Viewer property creates the helper
 * on first use. Every read goes through GetActiveRView and GetRViewFlag, so results follow
 * whichever view is active at that moment, and DiagramDescription, IsChecked and IsEnabled read
 * false when no view is active.
 */
using Autodesk.Windows;
using RobotOM;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows;
using System.Windows.Controls;


namespace RBindings
{
    partial class ViewBarDiagramHelper : RViewAccessor
    {
        /// <summary>
        /// Each command field stays null until its property getter first runs, then holds the one
        /// RelayCommand that every later read returns.
        /// </summary>
        ICommand clearCommand;
        ICommand normalizeCommand;
        ICommand scalePlusCommand;
        ICommand scaleMinusCommand;

        private double scaleFactor;

        // Constructors
        //-----------------------------------------------------------------------------------------------------------
        public ViewBarDiagramHelper()
        {
            scaleFactor = 0.2;
        }
        // Methods
        //-----------------------------------------------------------------------------------------------------------
        private bool canClear(object param)
        {
            // Always allows clearing, so this check never disables the bound clear control.
            return true;
        }

        private bool canScale(object param)
        {
            // Shared by the normalize, scale-plus and scale-minus commands, so all three are
            // always executable.
            return true;
        }
        // Properties
        //-----------------------------------------------------------------------------------------------------------
        public unsafe bool DiagramDescription
        {
            // True when either of the two lowest bits of the ST_BarIntegrRes view flag is set;
            // with no active view it reads false without calling GetRViewFlag.
            get
            {
                byte isDiagram;
                RView* ptr = GetActiveRView();

                if(ptr != null)
                    if((NativeMethodsW.GetRViewFlag(ptr, (short)estatus.ST_BarIntegrRes)& 3)!= 0)
                        isDiagram = 1;
                    else
                        isDiagram = 0;
                else
                    isDiagram = 0;
                
                // Keeps this helper reachable until after the native flag has been read.
                GC.KeepAlive(this);
                return isDiagram != 0;
            }
        }
        public ICommand ClearCommand
        {
            get
            {
                // Lazy creation gives one command per helper, so repeated bindings see the same
                // ICommand instance.
                if (clearCommand == null)
                    clearCommand = new RelayCommand((param) => this.onClear(param), (param) => this.canClear(param));
                return clearCommand;
            }
        }

        public ICommand NormalizeCommand
        {
            get
            {
                if (normalizeCommand == null)
                    normalizeCommand = new RelayCommand((param) => this.onNormalize(param), (param) => this.canScale(param));
                return normalizeCommand;
            }
        }

        public ICommand ScalePlusCommand
        {
            get
            {
                if (scalePlusCommand == null)
                    scalePlusCommand = new RelayCommand((param) => this.onScalePlus(param), (param) => this.canScale(param));
                return scalePlusCommand;
            }
        }

        public ICommand ScaleMinusCommand
        {
            get
            {
                if (scaleMinusCommand == null)
                    scaleMinusCommand = new RelayCommand((param) => this.onScaleMinus(param), (param) => this.canScale(param));
                return scaleMinusCommand;
            }
        }

        public bool IsAnyDiagram()
        {
            bool isAnyDiagram = false;

            // Uses the non-short-circuit | operator, so all three checks run on every call; any
            // one returning true makes the result true.
            isAnyDiagram = isAnyDiagram | isAnySigmaStressDiagram();
            isAnyDiagram = isAnyDiagram | isAnyTauStressDiagram();
            isAnyDiagram = isAnyDiagram | isAnyForceDiagram();

            return isAnyDiagram;
        }
    }

    class ViewBarDiagramStatus : RViewAccessor
    {
        estatus @object;
        short mode;
        bool isEnabled;

        public ViewBarDiagramStatus()
        {
            @object = estatus.ST_non;
            mode = 0;
            isEnabled = true;
        }
        public void Init(string str)
        {
            string[] strArray = null;

            strArray = str.Split(';');

            if (strArray.Length == 2)
            {
                if (strArray[0] == "ST_Def")
                {
                    @object = estatus.ST_Def;
                    // STR_DEF maps to -1, so IsChecked's (status & mode) becomes true when any bit
                    // of the ST_Def flag is set.
                    if (strArray[1] == "STAT_DEF_DEFORM")
                        mode = 2;
                    else if (strArray[1] == "STAT_DEF_EXACT")
                        mode = 1;
                    else if (strArray[1] == "STR_DEF")
                        mode = -1;
                }
                else if (strArray[0] == "ST_Eff")
                {
                    @object = estatus.ST_Eff;
                    // Each effort name maps to a single bit, so only that bit of the ST_Eff flag
                    // is tested.
                    if (strArray[1] == "EFF_FLG_FX")
                        mode = 1;
                    else if (strArray[1] == "EFF_FLG_FY")
                        mode = 2;
                    else if (strArray[1] == "EFF_FLG_FZ")
                        mode = 4;
                    else if (strArray[1] == "EFF_FLG_MX")
                        mode = 16;
                    else if (strArray[1] == "EFF_FLG_MY")
                        mode = 32;
                    else if (strArray[1] == "EFF_FLG_MZ")
                        mode = 64;
                    else if (strArray[1] == "EFF_FLG_BAR_REAC_KY")
                        mode = 128;
                    else if (strArray[1] == "EFF_FLG_BAR_REAC_KZ")
                        mode = 2048;
                }
                else if (strArray[0] == "ST_CtrT")
                {
                    @object = estatus.ST_CtrT;
                    if (strArray[1] == "STR_FLG_NORMALMIN")
                        mode = 1;
                    else if (strArray[1] == "STR_FLG_NORMALMAX")
                        mode = 2;
                    else if (strArray[1] == "STR_FLG_FLEXMIN_MY")
                        mode = 4;
                    else if (strArray[1] == "STR_FLG_FLEXMIN_MZ")
                        mode = 8;
                    else if (strArray[1] == "STR_FLG_FLEXMAX_MY")
                        mode = 16;
                    else if (strArray[1] == "STR_FLG_FLEXMAX_MZ")
                        mode = 32;
                    else if (strArray[1] == "STR_FLG_AXIAL")
                        mode = 64;
                    else if (strArray[1] == "STR_FLG_SHEAR_Y")
                        mode = 128;
                    else if (strArray[1] == "STR_FLG_SHEAR_Z")
                        mode = 256;
                    else if (strArray[1] == "STR_FLG_TORSION")
                        mode = 512;
                }
                else if (strArray[0] == "ST_Best")
                {
                    @object = estatus.ST_Best;
                    if (strArray[1] == "ST_BEST_FLG_A1")
                        mode = 1;
                    else if (strArray[1] == "ST_BEST_FLG_A2")
                        mode = 2;
                    else if (strArray[1] == "ST_BEST_FLG_PRC")
                        mode = 4;
                    else if (strArray[1] == "ST_BEST_FLG_PRCR")
                        mode = 8;
                    else if (strArray[1] == "ST_BEST_FLG_A1R")
                        mode = 16;
                    else if (strArray[1] == "ST_BEST_FLG_A2R")
                        mode = 32;
                    else if (strArray[1] == "ST_BEST_FLG_DISTRIB")
                        mode = 64;
                    else if (strArray[1] == "ST_BEST_FLG_DISTRIBR")
                        mode = 128;
                    else if (strArray[1] == "ST_BEST_FLG_A1BARS")
                        mode = 256;
                    else if (strArray[1] == "ST_BEST_FLG_A2BARS")
                        mode = 512;
                }

            }
        }

        public unsafe bool IsChecked
        {
            get
            {
                byte bIsChecked;
                RView* ptr = GetActiveRView();
                // Reads false with no active view or an unrecognised string. Example: for
                // "ST_CtrT;STR_FLG_SHEAR_Y" mode is 128, so a flag value of 130 (128 + 2) reads
                // checked and a value of 2 does not.
                if (ptr != null && @object != estatus.ST_non && mode != 0)
                {
                    short status = NativeMethodsW.GetRViewFlag(ptr, (short)@object);
                    if ((status & mode) != 0)
                        bIsChecked = 1;
                    else
                        bIsChecked = 0;
                }
                else
                    bIsChecked = 0;
                return bIsChecked != 0;
            }
        }
        public unsafe bool IsEnabled
        {
            get
            {
                byte bIsEnabled;
                RView* ptr = GetActiveRView();
                // Depends on the isEnabled field, which the constructor sets to true.
                if (ptr != null && @object != estatus.ST_non && isEnabled)
                {
                    // Enabled only when Init recognised both parts; a known group with an unknown
                    // flag keeps mode 0 and disables the item.
                    if (mode != 0)
                        bIsEnabled = 1;
                    else
                        bIsEnabled = 0;
                }
                else
                    bIsEnabled = 0;
                return bIsEnabled != 0;
            }
        }
    }

    class ViewBarDiagramStates : ContextualTabViewModelBase
    {
        /// <summary>
        /// Cache keyed by the full binding string; each key is parsed once, and the same status
        /// object is returned afterwards.
        /// </summary>
        Dictionary<string, ViewBarDiagramStatus> viewDiagramStates = new Dictionary<string, ViewBarDiagramStatus>();
        ViewBarDiagramHelper helper;
       
        public ViewBarDiagramStatus this[string value]
        {
            get
            {
                ViewBarDiagramStatus status = null;
                // On first use the status is built and Init is run before it is stored; a null key
                // makes the dictionary throw.
                if (!this.viewDiagramStates.ContainsKey(value))
                {
                    status = new ViewBarDiagramStatus();
                    status.Init(value);
                    this.viewDiagramStates.Add(value, status);
                }

                return this.viewDiagramStates[value];
            }
        }

        public ViewBarDiagramHelper Viewer
        {
            get
            {
                // Created on first read and kept, so every binding through Viewer shares one
                // helper.
                if (helper == null)
                    helper = new ViewBarDiagramHelper();
                return helper;
            }
        }
        protected override void Reset() { }
        protected override void Set() { }
        public System.Boolean IsAnyChildActive
        {
            get
            {
                // Reads helper through Viewer, which creates it on first use.
                bool ret = Viewer.IsAnyDiagram();
                // Keeps the view model reachable until the helper call has returned.
                GC.KeepAlive(this);

                return ret;
            }
        }
                       
    };
}
