/*
 * Drives the global results tab: deformation, reactions and linear support display in the active
 * view. ViewGlobalHelper holds the clear, normalize, scale and animate commands and reads view
 * flags to tell whether any global result or a linear support description is shown.
 * ViewGlobalStatus maps a "group;flag" binding string to a view flag group and a bit mask.
 * ViewGlobalStates caches one status per string, creates the helper on first use and forwards the
 * chosen linear support value type to it. All flag reads go to whichever view GetActiveRView
 * returns at that moment.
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
    partial class ViewGlobalHelper : RViewAccessor
    {
        /// <summary>
        /// Each command field is filled on the first read of its property and reused after that.
        /// </summary>
        ICommand clearCommand;
        ICommand normalizeCommand;
        ICommand scalePlusCommand;
        ICommand scaleMinusCommand;
        ICommand animateCommand;

        private double scaleFactor;

        // Constructors
        //-----------------------------------------------------------------------------------------------------------
        public ViewGlobalHelper()
        {
            scaleFactor = 0.2;
        }

        // Methods
        //-----------------------------------------------------------------------------------------------------------
        private bool canClear(object param)
        {
            return true;
        }

        /// <summary>
        /// Shared by the normalize and both scale commands, so this check never disables any of
        /// them.
        /// </summary>
        private bool canScale(object param)
        {
            return true;
        }

        private void onAnimate(object parameter)
        {
        }

        private bool canAnimate(object param)
        {
            return true;
        }

        public unsafe bool IsAnyGlobalResult()
        {
            RView* ptr = GetActiveRView();
            short active = 0;
            if (ptr != null)
            {
                // Flag 32 contributes only its two lowest bits, while flags 41 and 64 are ORed in
                // whole. Example: flag 32 = 6 with the others 0 gives 6 & 1 = 0 and 6 & 2 = 2, so
                // active is 2 and the result is true.
                active |= (short)((NativeMethodsW.GetRViewFlag(ptr, 32) & 0x01));
                active |= (short)((NativeMethodsW.GetRViewFlag(ptr, 32) & 0x02));
                active |= NativeMethodsW.GetRViewFlag(ptr, 41);
                active |= NativeMethodsW.GetRViewFlag(ptr, 64);
            }
            GC.KeepAlive(this);

            // With no active view, active stays 0 and the result is false.
            bool ret = active > 0 ? true : false;

            return ret;
        }
           
        public unsafe bool IsLinearSupport()
        {
            
            RView* ptr = GetActiveRView();
            
            bool ret;
            if (ptr != null)
            {
                byte isLinearSupport;

                short st1 = NativeMethodsW.GetRViewFlag(ptr, 64);
                short st = NativeMethodsW.GetRViewFlag(ptr, 41);
                GC.KeepAlive(this);

                // Both conditions must hold: bit 1 of flag 64 and bit 16 of flag 41. Flag 64 = 1
                // with flag 41 = 16 reads true, while flag 41 = 0 reads false whatever flag 64
                // holds.
                if(((st1 & 1) != 0) && ((st & 16) != 0))
                    isLinearSupport = 1;
                else
                    isLinearSupport = 0;
                ret = isLinearSupport != 0;
            }
            else
                ret = false;

            return ret;
        }

        // Properties
        //-----------------------------------------------------------------------------------------------------------
        public ICommand ClearCommand
        {
            get
            {
                // Lazy creation gives one command instance per helper, so all bindings share it.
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
        public ICommand AnimateCommand
        {
            get
            {
                // Wired like the other commands, with canAnimate always allowing execution.
                if (animateCommand == null)
                    animateCommand = new RelayCommand((param) => this.onAnimate(param), (param) => this.canAnimate(param));
                return animateCommand;
            }
        }
    }

    class ViewGlobalStatus : RViewAccessor
    {
        estatus @object;
        short mode;
        bool isEnabled;

        // Constructors
        //-----------------------------------------------------------------------------------------------------------
        public ViewGlobalStatus()
        {
            this.@object = estatus.ST_non;
            this.mode = 0;
            this.isEnabled = true;
        }

        // Methods
        //-----------------------------------------------------------------------------------------------------------
        public void Init(string str)
        {
            // Only a string with exactly one ';' is parsed. "ST_Reac;REAC_FLG_DIR_MY" gives
            // ST_Reac and mode 2048. "ST_Def" with any flag other than STR_DEF sets the group but
            // leaves mode 0, so the item reads unchecked and disabled. A null string throws from
            // Split.
            string[] strArray = null;
            strArray = str.Split(';');
            if (strArray.Length == 2)
            {
                if (strArray[0] == "ST_Def")
                {
                    this.@object = estatus.ST_Def;
                    if (strArray[1] == "STR_DEF")
                        this.mode = -1;
                }
                else if (strArray[0] == "ST_Reac")
                {
                    this.@object = estatus.ST_Reac;
                    // Direction names map to bits 128 through 4096, and the value and rotation
                    // names map to 16 and 32; each is a single bit tested on its own.
                    if (strArray[1] == "REAC_FLG_DIR_FX")
                        this.mode = 128;
                    else if (strArray[1] == "REAC_FLG_DIR_FY")
                        this.mode = 256;
                    else if (strArray[1] == "REAC_FLG_DIR_FZ")
                        this.mode = 512;
                    else if (strArray[1] == "REAC_FLG_DIR_MX")
                        this.mode = 1024;
                    else if (strArray[1] == "REAC_FLG_DIR_MY")
                        this.mode = 2048;
                    else if (strArray[1] == "REAC_FLG_DIR_MZ")
                        this.mode = 4096;
                    else if (strArray[1] == "REAC_FLG_VALU")
                        this.mode = 16;
                    else if (strArray[1] == "REAC_FLG_ROT")
                        this.mode = 32;
                }
                else if (strArray[0] == "ST_Reac1")
                {
                    this.@object = estatus.ST_Reac1;
                    if (strArray[1] == "REAC1_FLG_LIN_LIN")
                        this.mode = 1;
                }
            }
        }

        // Properties
        //-----------------------------------------------------------------------------------------------------------
        public unsafe bool IsChecked
        {
            get
            {
                byte bIsChecked;
                RView* ptr = GetActiveRView();
                // Reads false with no active view or an unrecognised string, before any native
                // call is made.
                if (ptr != null && this.@object != estatus.ST_non && this.mode != 0)
                {
                    // The -1 marker is handled here instead of being used as a mask, so for ST_Def
                    // only bit 0x02 decides: a flag value of 3 reads checked, a value of 1 does
                    // not.
                    if (this.mode == -1)
                    {
                        short status = NativeMethodsW.GetRViewFlag(ptr, (short)this.@object);
                        if ((status & 0x02) != 0)
                            bIsChecked = 1;
                        else
                            bIsChecked = 0;
                    }
                    else
                    {
                        short status = NativeMethodsW.GetRViewFlag(ptr, (short)this.@object);
                        if ((status & this.mode) != 0)
                            bIsChecked = 1;
                        else
                            bIsChecked = 0;
                    }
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
                // Also requires the isEnabled field, which the constructor sets to true.
                if (ptr != null && this.@object != estatus.ST_non && this.isEnabled)
                {
                    // Enabled only when Init recognised the flag name as well as the group, since
                    // an unknown name keeps mode 0.
                    if (this.mode != 0)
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

    class ViewGlobalStates : ContextualTabViewModelBase
    {
        /// <summary>
        /// Cache keyed by the whole binding string; each key is parsed once, and the same status is
        /// returned afterwards.
        /// </summary>
        Dictionary<string, ViewGlobalStatus> viewGlobalStates = new Dictionary<string, ViewGlobalStatus>();
        ViewGlobalHelper helper;
        LinearSupportValueType linearSupportType;

        public ViewGlobalStatus this[string value]
        {
            get
            {
                ViewGlobalStatus status = null;
                // A new key builds and initialises its status before storing it; a null key makes
                // the dictionary throw.
                if (!this.viewGlobalStates.ContainsKey(value))
                {
                    status = new ViewGlobalStatus();
                    status.Init(value);
                    this.viewGlobalStates.Add(value, status);
                }

                return this.viewGlobalStates[value];
            }
        }

        public ViewGlobalHelper Viewer
        {
            get
            {
                if (helper == null)
                    helper = new ViewGlobalHelper();
                return helper;
            }
        }

        public LinearSupportValueType LinearValue
        {
            get { return linearSupportType; }
            set
            {
                // Choosing the value already selected toggles back to Standard. Example: from
                // Standard, setting type X stores X, setting X again stores Standard, and setting
                // Standard while Standard is selected keeps Standard.
                if (value == linearSupportType)
                    linearSupportType = LinearSupportValueType.Standard;
                else
                    linearSupportType = value;

                // Goes through Viewer, which creates the helper on first use.
                Viewer.SetLinearSupportDescriptionType(linearSupportType);

                // Raised after the helper is updated, so bound controls read the final value,
                // which may be Standard rather than the value assigned.
                NotifyPropertyChanged("LinearValue");
            }
        }

        public bool IsLinearSupport
        {
            get
            {
                // Reads helper through Viewer, which creates it on first use.
                bool ret = Viewer.IsLinearSupport();
                // Keeps this view model reachable until the helper call has returned.
                GC.KeepAlive(this);

                return ret;
            }
        }

        protected override void Reset() { }
        protected override void Set() { }


        public System.Boolean IsAnyChildActive
        {
            get {
                
                // Reads helper through Viewer, which creates it on first use.
                bool ret = Viewer.IsAnyGlobalResult();
                GC.KeepAlive(this);

                return ret;
            }
        }
    };
}
