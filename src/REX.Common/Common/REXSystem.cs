using System;
using System.IO;
using System.Windows.Forms;
using Autodesk.REX.Framework;

namespace REX.Common
{
    /// <summary>
    /// The extension's side of the engine: the engine's system (errors, progress, modules), the
    /// preferences, units and regional settings, the window caption, and the extension's data file
    /// (its data and results, saved and loaded together).
    /// </summary>
    public class REXSystem : REXExtensionObject
    {
        /// <summary>
        /// What a save or load takes: the data and the results.
        /// </summary>
        public enum DataOperationType
        {
            All,
            Automatic,
            Get,
            // the RC column's names (026): the data read or written whole, on creating or through the API
            create = All,
            InternalDataIO = All,
            // the RC column's parameters pushed before loading and popped back when the load is refused
            ePARAMETERS = All,
            // the RC beam's names: the data written to the host's element, creating its property when missing
            SaveToHost = All, CreatePropertyIfNotExist = All,
        }

        /// <summary>
        /// Extension of the extension's data files.
        /// </summary>
        public const string DataFileExtension = "rxd";

        private REXPreferences PreferencesRef;
        private REXUnits UnitsRef;
        private REXRegionalSettings RegionalSettingsRef;
        private string FileNameRef = "";

        public REXSystem(REXExtension Ext)
            : base(Ext)
        {
        }

        /// <summary>
        /// The engine's system of the extension's context; the engine is loaded on first use.
        /// </summary>
        /// <summary>
        /// The engine's list of the errors to show.
        /// </summary>
        public IREXSystemErrors Errors
        {
            get { return SystemBase.Errors; }
        }

        public IREXSystem SystemBase
        {
            get { return ThisExtension.Context.Engine.System; }
        }

        /// <summary>The licence level of the extension's module (a REXLevel).</summary>
        public int Level
        {
            get { return (int)SystemBase.Modules.Level(ThisExtension.GetType().Assembly.GetName().Name); }
        }

        public REXPreferences Preferences
        {
            get
            {
                if (PreferencesRef == null)
                {
                    PreferencesRef = new REXPreferences(ThisExtension);
                }
                return PreferencesRef;
            }
        }

        public REXUnits Units
        {
            get
            {
                if (UnitsRef == null)
                {
                    UnitsRef = new REXUnits(ThisExtension);
                    UnitsRef.UnitsBase = ThisExtension.Context.Engine.Units;
                }
                return UnitsRef;
            }
        }

        public REXRegionalSettings RegionalSettings
        {
            get
            {
                if (RegionalSettingsRef == null)
                {
                    RegionalSettingsRef = new REXRegionalSettings(ThisExtension);
                }
                return RegionalSettingsRef;
            }
        }

        /// <summary>
        /// The file the data was last saved to or loaded from, "" before.
        /// </summary>
        public string FileName
        {
            get { return FileNameRef; }
        }

        #region caption

        /// <summary>
        /// The module's description (REX_ModuleDescription text), else its name, followed by the
        /// additional text when there is one: "Module - text".
        /// </summary>
        public string GetCaption(string AdditionalText)
        {
            string Caption = ThisExtension.OnGetText("REX_ModuleDescription");
            if (string.IsNullOrEmpty(Caption))
            {
                Caption = ThisExtension.Context.Extension.Name;
            }
            if (!string.IsNullOrEmpty(AdditionalText))
            {
                Caption += " - " + AdditionalText;
            }
            return Caption;
        }

        public void SetCaption()
        {
            SetCaption(null);
        }

        /// <summary>
        /// Writes the caption into the extension's main window.
        /// </summary>
        public void SetCaption(string AdditionalText)
        {
            Form Window = ThisExtension.GetForm();
            if (Window != null)
            {
                Window.Text = GetCaption(AdditionalText);
            }
        }

        /// <summary>
        /// Writes the text alone (no module name) into the extension's main window.
        /// </summary>
        public void SetCaptionFull(string Text)
        {
            Form Window = ThisExtension.GetForm();
            if (Window != null)
            {
                Window.Text = Text;
            }
        }

        #endregion
        #region system messages

        /// <summary>
        /// The framework's questions to the user.
        /// </summary>
        public enum SystemMesageType
        {
            // The element's data is written over by the run.
            eExecuteSerialization,
        }

        public string SystemMessage(SystemMesageType Type)
        {
            switch (Type)
            {
                case SystemMesageType.eExecuteSerialization:
                    return "The data kept on the element will be replaced. Continue?";
            }
            return "";
        }

        #endregion
        #region data stack

        private readonly System.Collections.Generic.Stack<byte[]> DataStack = new System.Collections.Generic.Stack<byte[]>();

        /// <summary>
        /// Keeps a copy of the extension's data (to be put back by DataStackPop).
        /// </summary>
        public bool DataStackPush(DataOperationType Operation, REXExtensionData.DataMode Mode)
        {
            REXData Data = ThisExtension.GetData();
            if (Data == null)
            {
                return false;
            }
            using (MemoryStream Stream = new MemoryStream())
            {
                using (BinaryWriter Writer = new BinaryWriter(Stream))
                {
                    if (!Data.Save(Writer))
                    {
                        return false;
                    }
                }
                DataStack.Push(Stream.ToArray());
            }
            return true;
        }

        /// <summary>
        /// Puts back the copy kept last by DataStackPush.
        /// </summary>
        public bool DataStackPop(DataOperationType Operation, REXExtensionData.DataMode Mode)
        {
            REXData Data = ThisExtension.GetData();
            if (Data == null || DataStack.Count == 0)
            {
                return false;
            }
            using (BinaryReader Reader = new BinaryReader(new MemoryStream(DataStack.Pop())))
            {
                return Data.Load(Reader);
            }
        }

        #endregion
        #region about, help

        public void About()
        {
            SystemBase.Modules.About(ThisExtension.OnGetExtensionName(REXExtensionNameContext.About));
        }

        public void Help()
        {
            SystemBase.Modules.Help(ThisExtension.OnGetExtensionName(REXExtensionNameContext.Help), 0);
        }

        #endregion
        #region data file

        /// <summary>
        /// Writes the extension's data and results to the file: the extension name, then the data
        /// and the results, each with its format version. The extension may refuse (OnDataSave)
        /// and hears the result (OnDataSaved).
        /// </summary>
        public bool SaveToFile(string FullPath, DataOperationType Operation)
        {
            bool Result = false;
            if (ThisExtension.OnDataSave())
            {
                try
                {
                    using (BinaryWriter Writer = new BinaryWriter(File.Create(FullPath)))
                    {
                        Writer.Write(ThisExtension.Context.Extension.Name ?? "");
                        Result = Save(ThisExtension.GetData(), Writer) && Save(ThisExtension.GetResults(), Writer);
                    }
                    if (Result)
                    {
                        FileNameRef = FullPath;
                    }
                }
                catch (Exception Ex)
                {
                    REXLogger.Log(REXLogger.Level.Error, "Can't save the data file: " + FullPath, Ex);
                    Result = false;
                }
            }
            ThisExtension.OnDataSaved(Result);
            return Result;
        }

        /// <summary>
        /// Saves to the file of the data, asking for one (when ShowDialog) for Save As or when the
        /// data has no file yet. False when no file is given.
        /// </summary>
        public bool SaveToFile(bool SaveAs, bool ShowDialog)
        {
            string FullPath = FileNameRef;
            if (SaveAs || FullPath == "")
            {
                if (!ShowDialog)
                {
                    return false;
                }
                using (SaveFileDialog Dialog = new SaveFileDialog())
                {
                    Dialog.Filter = FileFilter();
                    Dialog.FileName = FullPath;
                    if (Dialog.ShowDialog(ThisExtension.GetWindowForParent()) != DialogResult.OK)
                    {
                        return false;
                    }
                    FullPath = Dialog.FileName;
                }
            }
            return SaveToFile(FullPath, DataOperationType.All);
        }

        /// <summary>
        /// Saves the data to a new file in the temporary folder and returns its path.
        /// </summary>
        public string SaveToTempFile()
        {
            string FullPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + "." + DataFileExtension);
            SaveToFile(FullPath, DataOperationType.All);
            return FullPath;
        }

        /// <summary>
        /// Reads data and results saved by SaveToFile. A file of another extension is refused. The
        /// extension may refuse (OnDataLoad) and hears the result (OnDataLoaded).
        /// </summary>
        public bool LoadFromFile(string FullPath)
        {
            if (!ThisExtension.OnDataLoad())
            {
                return false;
            }
            bool Result = false;
            try
            {
                using (BinaryReader Reader = new BinaryReader(File.OpenRead(FullPath)))
                {
                    string Name = Reader.ReadString();
                    if (string.Compare(Name, ThisExtension.Context.Extension.Name ?? "", true) == 0)
                    {
                        Result = Load(ThisExtension.GetData(), Reader) && Load(ThisExtension.GetResults(), Reader);
                    }
                    else
                    {
                        REXLogger.Log(REXLogger.Level.Error, "The data file belongs to another extension: " + FullPath + " / " + Name);
                    }
                }
                if (Result)
                {
                    FileNameRef = FullPath;
                }
            }
            catch (Exception Ex)
            {
                REXLogger.Log(REXLogger.Level.Error, "Can't load the data file: " + FullPath, Ex);
                Result = false;
            }
            ThisExtension.OnDataLoaded(Result);
            return Result;
        }

        /// <summary>
        /// Loads a file the user picks (when ShowDialog), else the file of the data.
        /// </summary>
        public bool LoadFromFile(bool ShowDialog)
        {
            string FullPath = FileNameRef;
            if (ShowDialog)
            {
                using (OpenFileDialog Dialog = new OpenFileDialog())
                {
                    Dialog.Filter = FileFilter();
                    if (Dialog.ShowDialog(ThisExtension.GetWindowForParent()) != DialogResult.OK)
                    {
                        return false;
                    }
                    FullPath = Dialog.FileName;
                }
            }
            if (FullPath == "")
            {
                return false;
            }
            return LoadFromFile(FullPath);
        }

        private string FileFilter()
        {
            return GetCaption(null) + " (*." + DataFileExtension + ")|*." + DataFileExtension;
        }

        private static bool Save(REXData Data, BinaryWriter Writer)
        {
            if (Data == null)
            {
                Writer.Write(false);
                return true;
            }
            Writer.Write(true);
            return Data.Save(Writer);
        }

        private static bool Load(REXData Data, BinaryReader Reader)
        {
            if (!Reader.ReadBoolean())
            {
                return true;
            }
            return Data != null && Data.Load(Reader);
        }

        #endregion
    }

    /// <summary>
    /// The extension's side of the engine's preferences.
    /// </summary>
    public class REXPreferences : REXExtensionObject
    {
        public REXPreferences(REXExtension Ext)
            : base(Ext)
        {
        }

        /// <summary>
        /// The engine's preferences (its regional settings with their catalogues).
        /// </summary>
        public IREXPreferences2 PreferencesBase2
        {
            get { return ThisExtension.Context.Engine.Preferences as IREXPreferences2; }
        }
    }

    /// <summary>
    /// The extension's side of the engine's regional settings (catalogues, regions) and their
    /// window.
    /// </summary>
    public class REXRegionalSettings : REXExtensionObject
    {
        public REXRegionalSettings(REXExtension Ext)
            : base(Ext)
        {
        }

        public IREXRegionalSettings2 RegionalSettingsBase
        {
            get
            {
                IREXPreferences2 Preferences = ThisExtension.Context.Engine.Preferences as IREXPreferences2;
                return Preferences != null ? Preferences.RegionalSettings as IREXRegionalSettings2 : null;
            }
        }

        public IREXRegionalSettingsForm Form
        {
            get
            {
                IREXRegionalSettings2 Settings = RegionalSettingsBase;
                return Settings != null ? Settings.Form : null;
            }
        }
    }
}
