using System.Collections.Generic;

namespace REX.API
{
    /// <summary>
    /// The API objects a module hands out through its extension's GetAPI.
    /// </summary>
    public interface IExtensionAPI
    {
        IAutomation Automation { get; }

        IReinforcement Reinforcement { get; }
    }

    /// <summary>
    /// Runs a module on host elements from a template; gives the messages of the run.
    /// </summary>
    public interface IAutomation
    {
        List<string> Execute(List<object> Element, string Template, bool Progress);

        List<string> Execute(object Element, string Template);

        REXElementData GetElementData(object element);

        int Compare(REXElementData d1, REXElementData d2);
    }

    /// <summary>
    /// The reinforcement API of a module.
    /// </summary>
    public interface IReinforcement
    {
    }

    /// <summary>
    /// The data a module keeps for one host element.
    /// </summary>
    public class REXElementData
    {
        /// <summary>
        /// A short text of the element's data (a column's section and dimensions) for the design's lists.
        /// </summary>
        public virtual string GetShortDescription()
        {
            return "";
        }
    }
}
