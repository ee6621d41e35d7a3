/*
 * Base for the mapping dialog's back end. It keeps one control per category, the current map file
 * and directory, the dialog settings and a database manager. Subclasses supply the creation and
 * run steps, the file filter and the actual reading and writing of the current file. Save, SaveAs
 * and Load show the file dialogs, record the chosen path, call those hooks and update the caption.
 * RefreshMapElement re-resolves each row's destination through the manager. SetData and SetDialog
 * pass work on to every registered control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using REX.Common;

using REX.DRevitContentMapper.Resources;
using REX.DRevitContentMapper.Resources.Dialogs;
using Texts = REX.DRevitContentMapper.Resources.Strings.Texts;
using REX.ContentGenerator.Families;
using REX.ContentGenerator.Map;


namespace REX.DRevitContentMapper.Main
{
  internal abstract class Factory : REXExtensionObject
  {
    #region Constructors

    public Factory(REXExtension ext) :
      base(ext)
    {
      m_Controls = new Dictionary<ECategoryType, ControlMapper>();
      m_CurrentFile = "";
      m_CurrentDir = "";
      // Settings is not assigned here; each subclass sets it from the converter it finds.
      Manager = new DBManager(ThisExtension);
    }

    #endregion

    #region Properties

    internal Extension ThisMainExtension
    {
      get { return (Extension)ThisExtension; }
    }

    public REXContentMapDialogSettings Settings
    {
      get { return m_Settings; }
      set { m_Settings = value; }
    }

    public DBManager Manager
    {
      get { return m_Manager; }
      set { m_Manager = value; }
    }

    #endregion

    #region Methods

    public virtual bool OnCanRun()
    {
      return true;
    }

    public abstract bool OnCreate();

    public abstract void OnRun();

    public abstract string GetFileFilter();

    public abstract bool AreUserDatabasesSupported();

    public virtual void OnClose()
    {
      Manager.OnClose();
    }

    protected abstract void SaveCurrentFile();

    protected abstract void LoadCurrentFile();

    public virtual void SetData()
    {
      foreach (ControlMapper cont in m_Controls.Values)
      {
        cont.SetData();
      }
    }

    public virtual void SetDialog()
    {
      foreach (ControlMapper cont in m_Controls.Values)
      {
        cont.SetDialog();
      }
    }

    public virtual void Save2Global()
    {
    }

    /// <summary>
    /// Reloading the global map leaves no current file, so the caption is cleared before the
    /// controls are refilled.
    /// </summary>
    public virtual void LoadGlobal()
    {
      ReloadGlobal();

      ThisExtension.System.SetCaption("");

      SetDialog();
    }

    protected abstract void ReloadGlobal();

    /// <summary>
    /// Takes the text after the last backslash and before the last dot: "C:\maps\my.map.xml" gives
    /// "my.map". The path must contain a dot, otherwise Substring gets a length of -1 and throws.
    /// </summary>
    private string GetFileName(string filePath)
    {
      int index = filePath.LastIndexOf('\\');
      string name = filePath.Substring(index + 1);
      index = name.LastIndexOf('.');

      return name.Substring(0, index);
    }

    /// <summary>
    /// Keeps one control per category; registering a second control for the same category replaces
    /// the first.
    /// </summary>
    public void RegisterControl(ControlMapper control)
    {
      if (!m_Controls.ContainsKey(control.Category))
      {
        m_Controls.Add(control.Category, control);
      }
      else
      {
        m_Controls[control.Category] = control;
      }
    }

    /// <summary>
    /// Cancelling does nothing. A read-only target shows a message and reopens the dialog by
    /// calling SaveAs again, until the user picks a writable file or cancels. On success the file
    /// and its parent directory are stored before SaveCurrentFile, which writes to m_CurrentFile.
    /// </summary>
    public void SaveAs()
    {
      SaveFileDialog saveFileDialog = new SaveFileDialog();
      saveFileDialog.OverwritePrompt = true;
      saveFileDialog.Filter = GetFileFilter();
      if (m_CurrentDir != null)
      {
        saveFileDialog.InitialDirectory = m_CurrentDir;
      }

      if (saveFileDialog.ShowDialog(ThisExtension.GetForm()) == DialogResult.OK)
      {
        if (File.Exists(saveFileDialog.FileName))
        {
          if (Convert.ToBoolean((File.GetAttributes(saveFileDialog.FileName)) & FileAttributes.ReadOnly))
          {
            MessageBox.Show(ThisExtension.GetForm(), GetFileName(saveFileDialog.FileName) + ' ' + Texts.ReadOnlyFile, Texts.REX_ModuleDescription);
            SaveAs();
          }
          else
          {
            m_CurrentFile = saveFileDialog.FileName;
            m_CurrentDir = Directory.GetParent(m_CurrentFile).ToString();

            SaveCurrentFile();

            ThisExtension.System.SetCaption(GetFileName(m_CurrentFile));
          }
        }
        else
        {
          m_CurrentFile = saveFileDialog.FileName;
          m_CurrentDir = Directory.GetParent(m_CurrentFile).ToString();

          SaveCurrentFile();

          ThisExtension.System.SetCaption(GetFileName(m_CurrentFile));
        }
      }
    }

    /// <summary>
    /// An empty m_CurrentFile means no file has been chosen yet, so the user is asked for one.
    /// </summary>
    public void Save()
    {
      if (m_CurrentFile != "")
      {
        SaveCurrentFile();
      }
      else
      {
        SaveAs();
      }
    }

    /// <summary>
    /// The file is loaded before SetDialog so the controls show the rows rebuilt from it.
    /// </summary>
    public void Load()
    {
      OpenFileDialog fd = new OpenFileDialog();
      fd.InitialDirectory = m_CurrentDir;
      fd.Filter = GetFileFilter();
      if (fd.ShowDialog(ThisExtension.GetForm()) == DialogResult.OK)
      {
        m_CurrentFile = fd.FileName;
        m_CurrentDir = Directory.GetParent(m_CurrentFile).ToString();

        LoadCurrentFile();

        ThisExtension.System.SetCaption(GetFileName(m_CurrentFile));

        SetDialog();
      }
    }

    /// <summary>
    /// The order matters: the manager first takes the new database names, then rows are resolved
    /// against them, and only the given control is redrawn.
    /// </summary>
    public void ActualizeListOfDataBases(ECategoryType category, List<string> dbNames, ControlMapper control)
    {
      Manager.ActualizeListOfDataBases(category, dbNames);

      RefreshMapElement(category);

      control.SetDialog();
    }

    public void RefreshMapElement()
    {
      RefreshMapElement(ECategoryType.Section);
      RefreshMapElement(ECategoryType.Material);
      RefreshMapElement(ECategoryType.RebarType);
    }

    /// <summary>
    /// Three fallbacks, in order. An existing destination is looked up again in the current
    /// databases. If that gives null, the pattern is tried. If that also gives null, the manager is
    /// called with a null pattern. For example, a destination whose database was removed resolves
    /// to null and is replaced by the pattern's match.
    /// </summary>
    private void RefreshMapElement(ECategoryType cat)
    {
      foreach (MapElement el in ThisMainExtension.Data.GetMapElemList(cat))
      {
        if (el.DestElement != null)
        {
          el.DestElement = Manager.GetFamily(el.DestElement, cat);
        }
        if (el.PatternElement != null && el.DestElement == null)
        {
          el.DestElement = Manager.GetFamily(el.PatternElement, cat);
        }
        if (el.DestElement == null)
        {
          el.DestElement = Manager.GetFamily(null, cat);
        }
      }
    }

    /// <summary>
    /// Both column headers read as database elements here; FactoryRevit overrides the source
    /// header.
    /// </summary>
    public virtual void GetHeaderText(out string Source, out string Dest)
    {
      Source = Texts.DBElement;
      Dest = Texts.DBElement;
    }

    #endregion

    #region Fields

    /// <summary>
    /// Keyed by category and filled by RegisterControl.
    /// </summary>
    protected Dictionary<ECategoryType, ControlMapper> m_Controls;

    private REXContentMapDialogSettings m_Settings;

    private DBManager m_Manager;

    /// <summary>
    /// An empty string means no file, which Save turns into SaveAs.
    /// </summary>
    protected string m_CurrentFile;

    protected string m_CurrentDir;

    #endregion
  }
}
