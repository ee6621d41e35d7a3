/*
 * Factory used for hosts other than Revit; Generate is empty, and categories, existing names and
 * support checks come from ElementFactory.
 */
using REX.ContentGenerator.Families;
using REX.Common;
using System.Collections.Generic;

namespace REX.DRevitContentGenerator.Main
{
    internal class ElementFactory_Common : ElementFactory
    {
        public ElementFactory_Common(REXExtension ext) :
            base(ext)
        {

        }

        public override void Generate(List<ContentCompositeLevel> elList, ECategoryType type)
        {

        }
    }
}
