using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.ASD.Root;
using Autodesk.REX.Framework;

namespace REX.ModelSynch
{
    /// <summary>
    /// Synchronizes the model of the base program (the detailing program's drawing) into the model of the linked
    /// program (the analysis host's model, the current database of the drawing) through the stored link: a member
    /// already linked updates its bar, a new one gets a new bar, the bar of a member no longer in the drawing is
    /// deleted; the link is then saved again through the serializer.
    /// </summary>
    public class SynchronizationManager
    {
        private const string Caption = "Model synchronization";

        private readonly ISynchLinkSerializer Serializer;
        private IAppProxy BaseApplication;
        private Icon WindowIcon;
        private EnumSynchAppType LinkedType;
        private EnumSynchAppType BaseType;
        private string LinkedDocument;
        private SynLink Link;

        public SynchronizationManager(ISynchLinkSerializer serializer)
        {
            Serializer = serializer;
        }

        public void SetIcon(Icon icon)
        {
            WindowIcon = icon;
        }

        public void SetBaseApplicationObject(IAppProxy application)
        {
            BaseApplication = application;
        }

        /// <summary>
        /// Chooses the two programs and the linked model (null: the base program's current database). False, with a
        /// message, when the pair can't be synchronized or the linked model can't be found.
        /// </summary>
        public bool Setup(EnumSynchAppType linkedApplication, EnumSynchAppType baseApplication, string linkedDocument, IWin32Window owner)
        {
            if (baseApplication != EnumSynchAppType.ASD || linkedApplication != EnumSynchAppType.Robot)
            {
                Message(owner, "The " + baseApplication + " model can't be synchronized with a " + linkedApplication + " model.");
                return false;
            }

            string Document = linkedDocument ?? ((IRbctDotGalrivo)BaseApplication.GetRexContext()).GetCurDbPath();
            if (string.IsNullOrEmpty(Document) || !File.Exists(Document))
            {
                Message(owner, "The " + linkedApplication + " model of the drawing (\"" + Document + "\") can't be found.");
                return false;
            }

            LinkedType = linkedApplication;
            BaseType = baseApplication;
            LinkedDocument = Path.GetFullPath(Document);
            return true;
        }

        /// <summary>
        /// Reads the stored link; a link of other programs or of another linked model is replaced by a new, empty one.
        /// </summary>
        public void LoadLink(EnumSynchAppType linkedApplication, EnumSynchAppType baseApplication)
        {
            SynLink Stored = null;
            Serializer.LoadSynchLink(ref Stored);
            if (Stored == null || Stored.LinkedApplication != linkedApplication || Stored.BaseApplication != baseApplication
                || !string.Equals(Stored.LinkedDocument, LinkedDocument, StringComparison.Ordinal))
            {
                Stored = new SynLink { LinkedApplication = linkedApplication, BaseApplication = baseApplication, LinkedDocument = LinkedDocument };
            }
            Stored.BaseDocument = BaseApplication.GetDocumentsPaths().FirstOrDefault();
            Link = Stored;
        }

        /// <summary>Synchronizes the drawing's members into the linked model, saves it and saves the link.</summary>
        public void Run(IWin32Window owner, IREXProgress progress)
        {
            if (Link == null)
            {
                LoadLink(LinkedType, BaseType);
            }

            RbctMember[] Members = ((IRbctDotGalrivo)BaseApplication.GetRexContext()).GetMembers();
            RobotModelFile Model = RobotModelFile.Open(LinkedDocument);
            if (progress != null)
            {
                progress.Show(Members.Length);
            }

            foreach (RbctMember Member in Members)
            {
                SynLinkObject Linked = Link.Objects.FirstOrDefault(Object => Object.BaseId == Member.Id);
                if (Linked == null)
                {
                    Link.Objects.Add(new SynLinkObject { BaseId = Member.Id, LinkedId = Model.CreateBar(Member) });
                }
                else if (!Model.UpdateBar(Linked.LinkedId, Member))
                {
                    // the bar was deleted in the linked model: the member gets a new one
                    Linked.LinkedId = Model.CreateBar(Member);
                }
                if (progress != null)
                {
                    progress.Step(Member.Section + " " + Member.Id);
                }
            }

            HashSet<int> Present = new HashSet<int>(Members.Select(Member => Member.Id));
            foreach (SynLinkObject Removed in Link.Objects.Where(Object => !Present.Contains(Object.BaseId)).ToList())
            {
                Model.DeleteBar(Removed.LinkedId);
                Link.Objects.Remove(Removed);
            }

            Model.Save();
            if (progress != null)
            {
                progress.Hide();
            }
            Link.LastSynchronization = DateTime.Now;
            Serializer.SaveSynchLink(Link);
        }

        private void Message(IWin32Window owner, string text)
        {
            if (owner != null)
            {
                MessageBox.Show(owner, text, Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                MessageBox.Show(text, Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
