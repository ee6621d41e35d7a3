/*
 * Serializable pair of a short module code and a template string, used as list entries in
 * CRC_DrawingOptData.
 */
using System;

namespace prinorelNet 
{
    [Serializable]
    public class ModuleTemplateData
    {
        public ModuleTemplateData() { }
        public ModuleTemplateData(short module, string template)
        {
            Module = module;
            Template = template;
        }

        public short Module { get; set; }
        public string Template { get; set; }
    }
}
