using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.UI;

namespace REX.Engine
{
    /// <summary>
    /// The services the engine gives a module by its name: its licence level, its help and its
    /// about box. A module's files are in its folder of the context's version.
    /// </summary>
    public class REXSystemModules : IREXSystemModules
    {
        private readonly REXSystemBase SystemRef;
        private readonly REXUIFactory Factory;

        public REXSystemModules(REXSystemBase System, REXUIFactory Factory)
        {
            SystemRef = System;
            this.Factory = Factory;
        }

        private REXEnvironment GetEnvironment()
        {
            REXContext Context = SystemRef.Context;
            return new REXEnvironment(Context != null ? REXController.GetProductVersionName(ref Context) : REXConst.ENG_DedicatedVersionName);
        }

        /// <summary>
        /// The level the product's licence service gives (the product object of the context, when
        /// it has one); the highest level without a licence service.
        /// </summary>
        public REXLevel Level(string Name)
        {
            REXContext Context = SystemRef.Context;
            if (Context != null && Context.Product.References.ContainsKey("REX_ProductObject"))
            {
                IREXLocalCommon2 Product = Context.Product.References["REX_ProductObject"] as IREXLocalCommon2;
                if (Product != null && Product.LicenseService != null)
                {
                    return Product.LicenseService.Level(Name);
                }
            }
            return REXLevel.LevelHi;
        }

        /// <summary>
        /// Opens the module's help, &lt;module folder&gt;&lt;Name&gt;_&lt;culture&gt;.chm, at the topic
        /// of the help context (its contents for 0).
        /// </summary>
        public void Help(string Name, long Context)
        {
            REXEnvironment Env = GetEnvironment();
            string HelpFile = Path.Combine(Env.GetModulePath(REXEnvironment.PathType.Engine, Name), Name + "_" + Env.GetResourcesName() + ".chm");
            Control Parent = REXLibrary.GetMainWindowForParent(SystemRef.Context) as Control;
            if (Context != 0)
            {
                System.Windows.Forms.Help.ShowHelp(Parent, HelpFile, HelpNavigator.TopicId, Context.ToString());
            }
            else
            {
                System.Windows.Forms.Help.ShowHelp(Parent, HelpFile);
            }
        }

        /// <summary>
        /// The about window of the presentation technology (a box where it has none) with the
        /// module's description (the context's, for the module of the context) and the version of
        /// its library.
        /// </summary>
        public void About(string Name)
        {
            REXContext Context = SystemRef.Context;
            string Text = Name;
            if (Context != null && Context.Extension.Name == Name && !string.IsNullOrEmpty(Context.Extension.Description))
            {
                Text = Context.Extension.Description;
            }
            string Library = GetEnvironment().GetModulePath(REXEnvironment.PathType.Engine, Name) + Name + ".dll";
            if (File.Exists(Library))
            {
                Text += "\n" + AssemblyName.GetAssemblyName(Library).Version;
            }
            IREXAboutDialog Dialog = Factory.CreateAboutDialog();
            if (Dialog == null)
            {
                Factory.ShowMessageBox(REXErrorLevel.Info, Name, Text, EMessageBoxButtons.OK, REXLibrary.GetMainWindowForParent(Context));
                return;
            }
            Dialog.SetCaption(Name);
            Dialog.SetProduct(Name);
            Dialog.SetDescription(Text);
            Dialog.ShowDialog(REXLibrary.GetMainWindowForParent(Context));
        }
    }
}
