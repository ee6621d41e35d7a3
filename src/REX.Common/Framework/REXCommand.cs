/*
 * Carries a command type and an optional payload object, passed by reference to the loaded
 * extension's Command call.
 */
namespace Autodesk.REX.Framework
{
	/******************************************************************************/
	/************************************main data*********************************/
	/******************************************************************************/
	public class REXCommand
	{
		public REXCommandType Command;
		public object CommandObject;

		/// <summary>
		/// Leaves the payload null for commands that need no data.
		/// </summary>
		public REXCommand(REXCommandType Command)
			: this(Command, null) { }

		public REXCommand(REXCommandType Command, object CommandObject)
		{
			this.Command = Command;
			this.CommandObject = CommandObject;
		}
	}
}
