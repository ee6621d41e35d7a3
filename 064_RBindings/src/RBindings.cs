/*
 * Provides WPF-style view models and commands for a ribbon's Model and Loads tabs. RelayCommand
 * adapts a pair of delegates to ICommand, and ViewModelBase raises PropertyChanged by name.
 * ModelTabViewModel tracks one active TrackTools value and creates each tool view model lazily on
 * first access. Changing ActiveTool deactivates the previous tool before activating the new one. A
 * tool's IsActive setter stores the flag, calls OnToggle and then raises the notification.
 * Contextual tools use Reset to restore default options without side effects, and Set to re-apply
 * every stored option through its helper call.
 */
namespace RBindings
{
    using System;

    internal partial class RViewAccessor
    {
        /// <summary>
        /// Parameterless so that ViewModelBase can create one in a field initializer and so that
        /// ViewLoadsHelper and ViewCommonHelper can derive from it.
        /// </summary>
        public RViewAccessor() { }
    }
}

namespace RBindings
{
    using System;
    using System.Windows.Input;

    /// <summary>
    /// Predicate that RelayCommand.CanExecute calls with the command parameter it receives.
    /// </summary>
    public delegate bool CanExecuteDelegate(object obj);

    /// <summary>
    /// Action that RelayCommand.Execute calls with the command parameter it receives.
    /// </summary>
    public delegate void ExecuteDelegate(object obj);

    /// <summary>
    /// Either delegate may be null. A null execute makes the command a no-op, and a null predicate
    /// makes it always enabled.
    /// </summary>
    internal sealed class RelayCommand : ICommand
    {
        private ExecuteDelegate executeDelegate;
        private CanExecuteDelegate canExecuteDelegate;

        /// <summary>
        /// Holds the last predicate result so that CanExecuteChanged fires only when the result
        /// flips. It starts false, so the first true result raises the event once.
        /// </summary>
        private bool lastCanExecute;

        public RelayCommand(ExecuteDelegate execute, CanExecuteDelegate canExecute)
        {
            executeDelegate = execute;
            canExecuteDelegate = canExecute;
        }

        /// <summary>
        /// Raised only from inside CanExecute, with null event args, when the predicate result
        /// differs from the cached one.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            // RefreshStates, DirZUpAciveCommand and SetStoreyFilteringCommand pass a null execute,
            // so invoking them does nothing.
            if (executeDelegate != null) { executeDelegate(parameter); }
        }

        public bool CanExecute(object parameter)
        {
            // With no predicate this returns early, leaving lastCanExecute untouched and raising
            // no event.
            if (canExecuteDelegate == null)
            {
                return true;
            }

            // For example, predicate results true, true, false raise the event on the first and
            // third calls only, because only those flip the cached value.
            bool newCanExecute = canExecuteDelegate(parameter);
            if (lastCanExecute != newCanExecute)
            {
                lastCanExecute = newCanExecute;
                // The handler is copied to a local first, so an unsubscribe between the null check
                // and the call cannot leave a null delegate to invoke.
                EventHandler handler = CanExecuteChanged;
                if (handler != null) { handler(this, null); }
            }

            return lastCanExecute;
        }
    }
}

namespace RBindings
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Base for every view model here, giving each one its own RViewAccessor and the
    /// PropertyChanged plumbing.
    /// </summary>
    internal class ViewModelBase : INotifyPropertyChanged
    {
        /// <summary>
        /// ToolViewModel uses this accessor to query the view manager and the active view.
        /// </summary>
        protected readonly RViewAccessor rViewAccessor = new RViewAccessor();

        public ViewModelBase() { }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The name passed here must match the bound property's name exactly, or bindings will not
        /// refresh.
        /// </summary>
        public void NotifyPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) { handler(this, new PropertyChangedEventArgs(propertyName)); }
        }
    }
}

namespace RBindings
{
    using System;

    internal abstract partial class ContextualTabViewModelBase : ViewModelBase
    {
        /// <summary>
        /// isActive starts false, so the first assignment of true to IsActive takes the change
        /// branch.
        /// </summary>
        public unsafe ContextualTabViewModelBase(char* _name) { isActive = false; name = _name; }

        /// <summary>
        /// Reset restores default options and Set re-applies the stored ones; IsActive calls Set
        /// only when activating.
        /// </summary>
        protected abstract void Reset();
        protected abstract void Set();

        protected bool isActive;
        protected unsafe char* name;

        public bool IsActive
        {
            get { return isActive; }
            set
            {
                // Assigning the current value does nothing: no OnToggle, no Set and no
                // notification.
                if (value != isActive)
                {
                    isActive = value;

                    // OnToggle runs after the field is updated, so it reads the new state through
                    // isActive.
                    OnToggle();

                    if (isActive)
                    {
                        Set();
                    }

                    NotifyPropertyChanged("IsActive");
                }
            }
        }
    }
}

namespace RBindings
{
    using System;

    internal partial class ToolViewModel : ViewModelBase
    {
        /// <summary>
        /// Shared by every tool; cmdId identifies the tool and is returned by GetId.
        /// </summary>
        protected bool isActive;
        protected unsafe char* name;
        protected int cmdId;

        /// <summary>
        /// Returns true only when both the view manager and the active view are non-null. The
        /// active view is not queried at all when the manager is null.
        /// </summary>
        protected virtual unsafe bool ExecuteActiveCheck(object parameter)
        {
            R3_ViewMngr* viewManager = rViewAccessor.GetR3_ViewMngr();
            if (viewManager != null)
            {
                RView* rView = rViewAccessor.GetActiveRView();
                if (rView != null)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Tools start inactive; the name pointer and command id are stored as given.
        /// </summary>
        public unsafe ToolViewModel(char* _name, int _cmdId) { isActive = false; name = _name; cmdId = _cmdId; }

        public bool IsActive
        {
            get { return isActive; }
            // Unlike the contextual tab version, this setter never calls Set.
            // CustomEditToolViewModel calls Set from its own OnToggle override instead.
            set
            {
                if (value != isActive)
                {
                    isActive = value;
                    OnToggle(value);
                    NotifyPropertyChanged("IsActive");
                }
            }
        }

        /// <summary>
        /// Recomputed on every read with the same two-step check as ExecuteActiveCheck. The empty
        /// setter accepts writes from two-way bindings and discards them.
        /// </summary>
        public unsafe bool IsEnabled
        {
            get
            {
                R3_ViewMngr* viewManager = rViewAccessor.GetR3_ViewMngr();
                if (viewManager != null)
                {
                    RView* rView = rViewAccessor.GetActiveRView();
                    if (rView != null)
                        return true;
                }

                return false;
            }
            set { }
        }

        /// <summary>
        /// Raises IsEnabled so that bindings re-read the getter above; checkToolStates calls this
        /// for each tool that getTool returns.
        /// </summary>
        public void CheckState() { NotifyPropertyChanged("IsEnabled"); }
        public int GetId() { return cmdId; }
    }

    internal abstract class ContextualToolViewModel : ToolViewModel
    {
        /// <summary>
        /// Re-declared abstract so that every contextual tool must supply its own Reset and Set.
        /// </summary>
        protected abstract void Reset();
        protected abstract void Set();

        public unsafe ContextualToolViewModel(char* _name, int _cmdId) : base(_name, _cmdId) { }
    }
}

namespace RBindings
{
    using System;
    using System.Collections.Generic;
    using BelnelioRibbon;

    internal partial class CustomEditToolViewModel : ContextualToolViewModel
    {
        /// <summary>
        /// Per-command-id tool properties; OnToggle and CurrentTool look up entries by cmdId.
        /// </summary>
        private readonly Dictionary<int, CutomEditToolProperties> ToolProperties;

        /// <summary>
        /// Builds a fresh properties object for the two ids handled in the switch. 40715 gets
        /// HasContext false. 40717 gets HasContext true, symmetry edit mode and Drag false. Any
        /// other id gets an object with only default field values.
        /// </summary>
        private CutomEditToolProperties defaultToolProperties(int toolType)
        {
            CutomEditToolProperties props = new CutomEditToolProperties();
            switch (toolType)
            {
            case 40715:
                props.Name = "Move Tool"; props.HasContext = false;
                break;
            case 40717:
                props.Name = "Symmetry Tool"; props.HasContext = true;
                props.EditMode = EditMode.Symmetry;
                props.SymmetryMode = SymmetryMode.ForamExpand;
                props.Drag = false;
                break;
            }

            return props;
        }

        protected override void Reset() { }
        protected override void Set() { }

        /// <summary>
        /// If cmdId has no entry, this returns without calling base.OnToggle or Set. Otherwise it
        /// toggles the custom context view only for properties with HasContext true, passing the
        /// already-updated isActive, and then runs the base toggle and, when activating, Set.
        /// </summary>
        protected override void OnToggle(bool on)
        {
            CutomEditToolProperties props;
            if (ToolProperties.ContainsKey(cmdId))
            {
                props = ToolProperties[cmdId];
                if (props.HasContext == true)
                    RobotRibbonControl.OneInstance().ToggleView(isActive, CustomContextType.EditToolCustomContext, props);
                base.OnToggle(on);
                if (isActive)
                    Set();
            }
        }

        /// <summary>
        /// Changing the id triggers no toggle and no notification. getTool writes it before
        /// activation so that OnToggle looks up the new id.
        /// </summary>
        public int CmdId
        {
            get { return cmdId; }
            set
            {
                if (value != cmdId)
                {
                    cmdId = value;
                }
            }
        }

        public CutomEditToolProperties CurrentTool
        {
            // The dictionary indexer throws KeyNotFoundException when cmdId has no entry.
            get { return ToolProperties[cmdId]; }
        }
    }
}

namespace RBindings
{
    using System;
    using System.Windows.Input;

    internal partial class ViewLoadsHelper : RViewAccessor
    {
        public ViewLoadsHelper()
        {
        }

        /// <summary>
        /// Created on first read and then reused, so every binding shares one RelayCommand and its
        /// cached enable state.
        /// </summary>
        public ICommand SelfWeightCommand
        {
            get
            {
                if (selfweightCommand == null)
                {
                    // canAddLoad always returns true, so this command's CanExecuteChanged fires
                    // once, on the first CanExecute call.
                    selfweightCommand = new RelayCommand(new ExecuteDelegate(onSelfWeight),
                        new CanExecuteDelegate(canAddLoad));
                }

                return selfweightCommand;
            }
        }

        public ICommand BarUniformCommand
        {
            get
            {
                if (barUniformCommand == null)
                {
                    barUniformCommand = new RelayCommand(new ExecuteDelegate(onBarUniform),
                        new CanExecuteDelegate(canAddLoad));
                }

                return barUniformCommand;
            }
        }

        private ICommand selfweightCommand;

        private ICommand barUniformCommand;

        /// <summary>
        /// Always true, so adding loads is never disabled by this predicate.
        /// </summary>
        private bool canAddLoad(object param)
        {
            return true;
        }
    }
}

namespace RBindings
{
    using System;
    using System.Windows.Input;

    internal class LoadsTabViewModel : ViewModelBase
    {
        public LoadsTabViewModel()
        {

        }

        /// <summary>
        /// The helper is created on first access and then reused, so its lazily created commands
        /// persist across reads.
        /// </summary>
        public ViewLoadsHelper Viewer
        {
            get
            {
                if (helper == null)
                {
                    helper = new ViewLoadsHelper();
                }

                return helper;
            }
        }

        public ICommand RefreshStates
        {
            get
            {
                if (refreshStates == null)
                {
                    // This command has no execute delegate; its only observable effect is its
                    // CanExecute result.
                    refreshStates = new RelayCommand(null, new CanExecuteDelegate(refreshStatesFunc));
                }

                return refreshStates;
            }
        }

        private ICommand refreshStates;

        private ViewLoadsHelper helper;

        /// <summary>
        /// Always true, so RefreshStates raises CanExecuteChanged only on its first query.
        /// </summary>
        private bool refreshStatesFunc(object param)
        {
            return true;
        }
    }
}

namespace RBindings
{
    using System;
    using System.Windows.Input;

    internal partial class DrawColumnToolViewModel : ContextualToolViewModel
    {
        public DirectionZ DirZ
        {
            get { return dirZ; }
            // There is no equality check: every assignment, even of the same value, calls
            // setColumnDir and raises DirZ.
            set
            {
                dirZ = value;
                setColumnDir();
                NotifyPropertyChanged("DirZ");
            }
        }

        public ICommand DirZUpAciveCommand
        {
            get
            {
                if (dirZUpAciveCommand == null)
                {
                    // No execute delegate; only canDirZUpFun's result matters to bound controls.
                    dirZUpAciveCommand = new RelayCommand(null, new CanExecuteDelegate(canDirZUpFun));
                }
                return dirZUpAciveCommand;
            }
        }

        /// <summary>
        /// Writes the field directly, bypassing the setter, so neither setColumnDir nor a
        /// notification runs.
        /// </summary>
        protected override void Reset()
        {
            dirZ = DirectionZ.Down;
        }

        /// <summary>
        /// Re-applies the stored direction when the tool is activated.
        /// </summary>
        protected override void Set()
        {
            setColumnDir();
        }

        private DirectionZ dirZ;
        private ICommand dirZUpAciveCommand;
    }
}

namespace RBindings
{
    using System;

    internal partial class DrawPanelToolViewModel : ContextualToolViewModel
    {
        public DrawMode CurrentDrawMode
        {
            get { return currentDrawMode; }
            // Also raises CurrentContourMode, because that getter's result depends on the draw
            // mode.
            set
            {
                currentDrawMode = value;
                setDrawMode();
                NotifyPropertyChanged("CurrentDrawMode");
                NotifyPropertyChanged("CurrentContourMode");
            }
        }

        public ContourMode CurrentContourMode
        {
            get
            {
                // The stored contour mode survives mode changes. For example, with Line stored, a
                // non-Contour draw mode reads as None, and switching back to Contour reads Line
                // again.
                if (currentDrawMode == DrawMode.Contour)
                    return currentContourMode;
                else
                    return ContourMode.None;

            }
            // Compares against the stored field, not the getter result, so a write can change the
            // hidden contour mode while the draw mode is not Contour.
            set { if (currentContourMode != value) { currentContourMode = value; setContourMode(); NotifyPropertyChanged("CurrentContourMode"); } }
        }

        /// <summary>
        /// Reset is a virtual call here. For a DrawFloorToolViewModel the override runs, so
        /// horizontal is already true before the derived constructor body runs.
        /// </summary>
        public unsafe DrawPanelToolViewModel(char* _name, int _cmdId) : base(_name, _cmdId) { Reset(); }

        /// <summary>
        /// Defaults are Contour drawing with Line contours. Fields are written directly, so no
        /// helpers or notifications run.
        /// </summary>
        protected override void Reset()
        {
            currentDrawMode = DrawMode.Contour;
            currentContourMode = ContourMode.Line;
        }

        protected override void Set()
        {
            // The draw mode is applied before the contour mode.
            setDrawMode();
            setContourMode();
        }

        private DrawMode currentDrawMode;

        private ContourMode currentContourMode;

        private void setContourMode()
        {
        }
    }
}

namespace RBindings
{
    using System;

    internal partial class DrawFloorToolViewModel : DrawPanelToolViewModel
    {
        public bool Horizontal
        {
            get { return horizontal; }
            // Same-value writes are ignored; otherwise setHorizontal runs before the notification.
            set
            {
                if (horizontal != value)
                {
                    horizontal = value;
                    setHorizontal();
                    NotifyPropertyChanged("Horizontal");
                }
            }
        }

        /// <summary>
        /// The base defaults are applied first, then this class's own default.
        /// </summary>
        protected override void Reset()
        {
            base.Reset();

            horizontal = true;
        }

        /// <summary>
        /// The base options (draw and contour mode) are applied before the horizontal flag.
        /// </summary>
        protected override void Set()
        {
            base.Set();

            setHorizontal();
        }

        private bool horizontal;
    }
}

namespace RBindings
{
    using System;

    internal partial class DrawBarToolViewModel : ContextualToolViewModel
    {
        public bool Drag
        {
            get { return drag; }
            // Same-value writes are ignored; otherwise onDrag runs before the notification.
            set
            {
                if (value != drag)
                {
                    drag = value;
                    onDrag();
                    NotifyPropertyChanged("Drag");
                }
            }
        }

        /// <summary>
        /// The constructor starts drag at true; Reset later writes false.
        /// </summary>
        public unsafe DrawBarToolViewModel(char* _name, int _cmdId) : base(_name, _cmdId)
        {
            drag = true;
        }

        protected override void Reset()
        {
            drag = false;
        }

        /// <summary>
        /// Activation re-applies the stored drag flag through onDrag.
        /// </summary>
        protected override void Set()
        {
            onDrag();
        }

        private bool drag;
    }
}

namespace RBindings
{
    using System;

    internal partial class DrawBeamToolViewModel : DrawBarToolViewModel
    {
        public bool Horizontal
        {
            get { return horizontal; }
            // Same-value writes are ignored; otherwise onHorizontal runs before the notification.
            set
            {
                if (horizontal != value)
                {
                    horizontal = value;
                    onHorizontal();
                    NotifyPropertyChanged("Horizontal");
                }
            }
        }

        /// <summary>
        /// Base first, so drag becomes false, then horizontal becomes true.
        /// </summary>
        protected override void Reset()
        {
            base.Reset();

            horizontal = true;
        }

        /// <summary>
        /// Drag is applied before horizontal.
        /// </summary>
        protected override void Set()
        {
            base.Set();

            onHorizontal();
        }

        private bool horizontal;
    }
}

namespace RBindings
{
    using System;
    using System.Windows.Input;

    internal partial class DrawWallToolViewModel : DrawBarToolViewModel
    {
        public DirectionZ DirZ
        {
            get { return dirZ; }
            // Every assignment calls setDir and notifies, with no equality check.
            set
            {
                dirZ = value;
                setDir();
                NotifyPropertyChanged("DirZ");
            }
        }

        public bool AdjustToBackground
        {
            get { return adjustToBackground; }
            // Every assignment calls setAdjustToBackground and notifies, with no equality check.
            set
            {
                adjustToBackground = value;
                setAdjustToBackground();
                NotifyPropertyChanged("AdjustToBackground");
            }
        }

        /// <summary>
        /// Does not call base.Reset, so the inherited drag flag keeps its current value.
        /// </summary>
        protected override void Reset()
        {
            dirZ = DirectionZ.Down;
            adjustToBackground = false;
        }

        /// <summary>
        /// The order here is direction, then background adjustment, then the base drag option,
        /// which is the reverse of DrawBeamToolViewModel's base-first order.
        /// </summary>
        protected override void Set()
        {
            setDir();
            setAdjustToBackground();
            base.Set();
        }

        private DirectionZ dirZ;
        private bool adjustToBackground;

        private ICommand dirZUpAciveCommand;
    }
}

namespace RBindings
{
    using System;

    internal partial class CopyToolViewModel : ContextualToolViewModel
    {
        public bool Drag
        {
            get { return drag; }
            // Same-value writes are ignored; otherwise OnDrag runs before the notification.
            set
            {
                if (value != drag)
                {
                    drag = value;
                    OnDrag();
                    NotifyPropertyChanged("Drag");
                }
            }
        }

        public string Repetitions
        {
            get { return repetitions; }
            // Only text that int.TryParse accepts with a value above zero is stored; "0", "-2" and
            // "abc" are silently dropped. The raw text is kept, so "007" is stored as "007" while
            // OnRepetition receives 7.
            set
            {
                int _val;
                if (int.TryParse(value, out _val) && _val > 0)
                {
                    repetitions = value;
                    OnRepetition(_val);
                    NotifyPropertyChanged("Repetitions");
                }
            }
        }

        protected override void Reset()
        {
            drag = false;
            // string.Format yields "1", the smallest value the setter accepts.
            repetitions = string.Format("{0}", 1);
        }

        protected override void Set()
        {
            OnDrag();
            // Resets the count to "1" on the field directly, so neither OnRepetition nor a
            // notification runs.
            repetitions = string.Format("{0}", 1);
        }

        private bool drag;
        private string repetitions;
    }
}

namespace RBindings
{
    using System;
    using System.Windows.Input;

    internal partial class ModelTabViewModel : ViewModelBase
    {
        private TrackTools activeTool;

        public TrackTools ActiveTool
        {
            get { return activeTool; }
            // This setter toggles. Assigning the already-active tool deactivates it and leaves
            // None; assigning a different tool deactivates the old one first. For example, going
            // from Move to Mirror deactivates the shared EditTool while its id is still 40715,
            // then sets the id to 40717 and reactivates it.
            set
            {
                ToolViewModel toolViewModel = null;
                if (activeTool != TrackTools.None)
                {
                    // activation false leaves EditTool's CmdId unchanged, so deactivation looks up
                    // the properties of the id it was activated with.
                    toolViewModel = getTool(activeTool, false);
                    if (toolViewModel != null)
                    {
                        if (toolViewModel.IsActive)
                            toolViewModel.IsActive = false;
                    }
                }
                if (value == activeTool)
                {
                    activeTool = TrackTools.None;
                }
                else
                {
                    activeTool = value;
                    if (activeTool != TrackTools.None)
                    {
                        toolViewModel = getTool(activeTool, true);
                        if (toolViewModel != null)
                        {
                            if (!(toolViewModel.IsActive))
                                toolViewModel.IsActive = true;
                        }
                    }
                }
                // Raised on every assignment, including when the value is unchanged.
                NotifyPropertyChanged("ActiveTool");
            }
        }

        private void checkToolStates()
        {

            // Visits every TrackTools value. EditTool appears for three of them, so it receives
            // CheckState three times. Because getTool reads the lazy properties, this also creates
            // those tool view models.
            Array toolValues = Enum.GetValues(typeof(TrackTools));

            for (int toolIndex = 0; toolIndex < toolValues.Length; ++toolIndex)
            {
                ToolViewModel toolViewModel = getTool((TrackTools)toolValues.GetValue(toolIndex), false);
                if (toolViewModel != null)
                    toolViewModel.CheckState();
            }
        }
        // Tabs

        public ICommand ModelTabSelectCommand
        {
            get
            {
                // Created once and enabled through activeToolCheck; later reads return the same
                // instance.
                if (selectCommand == null)
                {
                    selectCommand = new RelayCommand(new ExecuteDelegate(onSelect),
                        new CanExecuteDelegate(activeToolCheck));
                }

                return selectCommand;
            }
        }

        private DrawColumnToolViewModel drawColumnTool;
        private DrawBeamToolViewModel drawBeamTool;

        private DrawPanelToolViewModel drawPanelTool;

        private DrawFloorToolViewModel drawFloorTool;
        private DrawBarToolViewModel drawBarTool;

        private DrawWallToolViewModel drawWallTool;

        private CopyToolViewModel copyTool;

        private CustomEditToolViewModel editTool;

        private ICommand addStoryCommand;
        private ICommand copyStoryCommand;
        private ICommand deleteStoryCommand;

        private ICommand setStoreyFilteringCommand;

        /// <summary>
        /// Enables story commands only while the accessor reports an active view.
        /// </summary>
        private unsafe bool isRViewActiveFun(object obj)
        {
            return rViewAccessor.GetActiveRView() != null;
        }
        // Tools

        public DrawColumnToolViewModel DrawColumnTool
        {
            get
            {
                // One instance per tab, so a tool's IsActive and options persist between
                // activations.
                if (drawColumnTool == null)
                {
                    drawColumnTool = new DrawColumnToolViewModel();
                }
                return drawColumnTool;
            }
        }

        public DrawBeamToolViewModel DrawBeamTool
        {
            get
            {
                if (drawBeamTool == null)
                {
                    drawBeamTool = new DrawBeamToolViewModel();
                }
                return drawBeamTool;
            }
        }

        public DrawFloorToolViewModel DrawFloorTool
        {
            get
            {
                if (drawFloorTool == null)
                {
                    drawFloorTool = new DrawFloorToolViewModel();
                }
                return drawFloorTool;
            }
        }

        public DrawWallToolViewModel DrawWallTool
        {
            get
            {
                if (drawWallTool == null)
                {
                    drawWallTool = new DrawWallToolViewModel();
                }
                return drawWallTool;
            }
        }

        public CopyToolViewModel CopyTool
        {
            get
            {
                if (copyTool == null)
                {
                    copyTool = new CopyToolViewModel();
                }
                return copyTool;
            }
        }

        public CustomEditToolViewModel EditTool
        {
            get
            {
                if (editTool == null)
                {
                    // A single EditTool serves Move, Rotate and Mirror; getTool switches its
                    // CmdId.
                    editTool = new CustomEditToolViewModel();
                }
                return editTool;
            }
        }

        public ICommand AddStoryCommand
        {
            get
            {
                if (addStoryCommand == null)
                {
                    // Created once; enabled only while a view is active.
                    addStoryCommand = new RelayCommand(new ExecuteDelegate(addStoryFun), new CanExecuteDelegate(isRViewActiveFun));
                }
                return addStoryCommand;
            }
        }

        public ICommand CopyStoryCommand
        {
            get
            {
                if (copyStoryCommand == null)
                {
                    copyStoryCommand = new RelayCommand(new ExecuteDelegate(addStoryFun), new CanExecuteDelegate(isAnyStoryFun));
                }
                return copyStoryCommand;
            }
        }

        public ICommand DeleteStoryCommand
        {
            get
            {
                if (deleteStoryCommand == null)
                {
                    // Created once; enablement comes from isAnyStoryFun.
                    deleteStoryCommand = new RelayCommand(new ExecuteDelegate(deleteStoryFun), new CanExecuteDelegate(isAnyStoryFun));
                }
                return deleteStoryCommand;
            }
        }

        public ICommand SetStoreyFilteringCommand
        {
            get
            {
                if (setStoreyFilteringCommand == null)
                {
                    // No execute delegate; only isStoreyFilteringFun's result reaches bound
                    // controls.
                    setStoreyFilteringCommand = new RelayCommand(null, new CanExecuteDelegate(isStoreyFilteringFun));
                }
                return setStoreyFilteringCommand;
            }
        }

        /// <summary>
        /// Read-only here; it reflects the field initialised to false below.
        /// </summary>
        public bool StoreyFiltering
        {
            get { return storeyFiltering; }
        }

        public ModelTabViewModel()
        {

        }

        private ICommand selectCommand;

        /// <summary>
        /// The activation flag matters only for Move, Rotate and Mirror, where it writes EditTool's
        /// id before returning the tool. Move and Rotate both write 40715. The DrawPanel case reads
        /// the field directly rather than a lazy getter, so it yields null while that field is
        /// unassigned, and callers skip null results.
        /// </summary>
        private ToolViewModel getTool(TrackTools toolId, bool activation)
        {
            ToolViewModel resTool = null;
            resTool = null;
            switch (toolId)
            {
                // None and unlisted values both map to null, which both callers treat as no tool.
                case TrackTools.None: resTool = null; break;
                case TrackTools.DrawColumn: resTool = DrawColumnTool; break;
                case TrackTools.DrawBar: resTool = DrawBarTool; break;
                case TrackTools.DrawFloor: resTool = DrawFloorTool; break;
                case TrackTools.Copy: resTool = CopyTool; break;
                case TrackTools.DrawBeam: resTool = DrawBeamTool; break;
                case TrackTools.DrawWall: resTool = DrawWallTool; break;
                case TrackTools.DrawPanel: resTool = drawPanelTool; break;

                case TrackTools.Move:
                    if (activation)
                        EditTool.CmdId = 40715;
                    resTool = EditTool; break;
                case TrackTools.Rotate:
                    if (activation)
                        EditTool.CmdId = 40715;
                    resTool = EditTool; break;
                case TrackTools.Mirror:
                    if (activation)
                        EditTool.CmdId = 40717;
                    resTool = EditTool; break;

                default: resTool = null; break;
            }
            return resTool;
        }

        /// <summary>
        /// Backing value for StoreyFiltering.
        /// </summary>
        private bool storeyFiltering = false;
    }
}

namespace RBindings
{
    using System;
    using System.Windows.Input;

    internal partial class ViewCommonHelper : RViewAccessor
    {
        public ViewCommonHelper()
        {
        }

        /// <summary>
        /// Created on first read and shared thereafter; onClearAll runs when it is invoked.
        /// </summary>
        public ICommand ClearAllCommand
        {
            get
            {
                if (clearAllCommand == null)
                {
                    clearAllCommand = new RelayCommand(new ExecuteDelegate(onClearAll),
                        new CanExecuteDelegate(canClear));
                }

                return clearAllCommand;
            }
        }

        private ICommand clearAllCommand;

        /// <summary>
        /// Always true, so clearing is never disabled by this predicate.
        /// </summary>
        private bool canClear(object param)
        {
            return true;
        }
    }
}
