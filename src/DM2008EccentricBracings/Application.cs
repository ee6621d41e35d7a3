/*
 * Application object the REX framework drives for this module: the constructor creates one
 * Extension bound to it, and GetExtension and GetText both hand off to that same instance.
 */
using Autodesk.REX.Framework;
using REX.Common;
using System;

namespace REX.DM2008EccentricBracings
{
    public class Application : REXApplication
    {
        private Extension AppExtension;

        public Application()
        {
            AppExtension = new Extension(this);
        }

        public override bool OnCreate()
        {
            return true;
        }

        public override REXExtension GetExtension()
        {
            return AppExtension;
        }

        public override string GetVersion(REXVersionType Version)
        {
            // Framework, Forms and Controls share one version string, and any version type not
            // listed here gets an empty string.
            switch (Version)
            {
                case REXVersionType.Framework:
                case REXVersionType.Forms:
                case REXVersionType.Controls:
                    return "1.0";
                case REXVersionType.Extension:
                    return "2.3";
                case REXVersionType.DataModel:
                    return "2.3";
            }
            return "";
        }

        public override string GetText(string Name)
        {
            return AppExtension.OnGetText(Name);
        }
    }
}
