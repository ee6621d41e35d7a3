using System.Collections.Generic;
using REX_FRAME = Autodesk.REX.Framework;

using REX.API.Reinforcement.Design;

namespace REX.API.Interfaces
{
    /// <summary>
    /// This interface represents the reinforcement of a structural element.
    /// </summary>
    public interface IReinforcementDesign
    {
        /// <summary>
        /// Checks if an element has rebars
        /// </summary>
        /// <param name="ElementID">unique identifier for the element</param>
        void IsElementWithRexReinf(long ElementID);
        /// <summary>
        /// Imports from Advance Rebar Designer the thereotical reinforcement of an element.
        /// </summary>
        /// <param name="ElementID">Unique identifier of the element.</param>
        /// <param name="RsaReinfProject">The project containing the element.</param>
        void ImportFromRSA2RST(long ElementID, object? RsaReinfProject);
        /// <summary>
        /// imports from Advance rebar designer the theoretical reinforcement of an element.
        /// </summary>
        /// <param name="ElementID">Unique identififer of the element</param>
        /// <param name="RsaReinfProject">The project containing the elment</param>
        /// <param name="Settings">Reinforcement settings</param>
        void ImportFromRSA2RST(long ElementID, object? RsaReinfProject, DesignSettings Settings);
        /// <summary>
        /// Exports to Advance Design the reinforcement of an element. Optionally, the reinforcements are freezed.
        /// </summary>
        /// <param name="ElementID">Unique identifier of the element.</param>
        /// <param name="RsaReinfProject">The project containg the element.</param>
        void ExportFromRST2RSA(long ElementID, object? RsaReinfProject, bool Freeze);
        /// <summary>
        /// Export to Advance Design the reinforcement of an element. Optionally, the reinforcements are freezed.
        /// </summary>
        /// <param name="ElementID">Unique identified of the element.</param>
        /// <param name="RsaReinfProject">The project containing the element.</param>
        /// <param name="Settings">Reinforcement settings param</param>
        void ExportFromRST2RSA(long ElementID, object? RsaReinfProject, bool Freeze, DesignSettings Settings);
        /// <summary>
        /// Gets the status operation (success or error).
        /// </summary>
        /// <returns>Success otherwise false.</returns>
        bool GetOperationStatus();
        /// <summary>
        /// Gets the error message.
        /// </summary>
        /// <returns>All error message generated during the last processing.</returns>
        List<string> GetErrorMessages();
        // list of status operation for elements
        /// <summary>
        /// Gets the list of status operation.
        /// </summary>
        /// <returns>All status operation generated during the last processing.</returns>
        List<bool> GetOperationsStatus();

        /// <summary>
        /// Checks if multiple elements have rebars.
        /// </summary>
        /// <param name="ElementID">List of elements identified by their unique identifiers.</param>
        /// <returns>List of response if an element has rebar.</returns>
        List<bool> IsElementWithRexReinf(List<long> ElementID);
        /// <summary>
        /// Imports from Advance Rebar Designer the thereotical reinforcement of multiple elements.
        /// </summary>
        /// <param name="ElementID">List of the elements identified by their unique identifiers.</param>
        /// <param name="RsaReinfProject">The project containing the elements.</param>
        void ImportFromRSA2RST(List<long> ElementID, object RsaReinfProject);
        /// <summary>
        /// Exports to Advance Design the reinforcement of multiple elements. Optionally, the reinforcements are freezed.
        /// </summary>
        /// <param name="ElementID">List of the elements identified by their unique identifiers.</param>
        /// <param name="RsaReinfProject">The project containg the elements.</param>
        /// <param name="Freeze">If true the reinforcements are freezed.</param>
        void ExportFromRST2RSA(List<long> ElementID, List<object> RsaReinfProject, bool Freeze);

        /// <summary>
        /// Imports form Advance Rebar Designer the theoratical reinforcement of multiple element
        /// </summary>
        /// <param name="ElementID">List of elemetts identified by their unique identifiers </param>
        /// <param name="RsaReinfProject">The project containing the element </param>
        void ImportFromRSA2RST(List<List<long>> ElementID, List<object> RsaReinfProject);
    }
}
