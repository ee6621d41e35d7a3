/*
 * Contract for a per-category control that reports its selected families and is initialized and
 * refreshed by ContentManager.
 */
using REX.ContentGenerator.Families;
using REX.ContentGenerator.Dialog;
using System.Collections.Generic;

namespace REX.DRevitContentGenerator.Main
{
    internal interface IElementControl
    {
        List<ContentCompositeLevel> GetSelectedFamilies();
        ContentCompositeLevel GetSelectedFamily();

        ECategoryType Category { get; }
        void Initialize();
        void UpdateTreeView();
    }
}
