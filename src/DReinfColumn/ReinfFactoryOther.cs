using REX.API;
using REX.Common;
using REX.Common.Reinforcement;
using REX.Common.Structural;
using REX.Common.Structural.Concrete;

namespace REX.DReinfColumn;

///<summary>
/// Evaluates united reinforcement class for API and UI
///</summary>
internal class ReinfFactoryOther : ReinfFactoryBase, ReinfFactory
{
	///<summary>
	/// Initializes a new instance of the class
	///</summary>
	public ReinfFactoryOther(REXExtension Extension)
		: base(Extension)
	{
	}

	///<summary>
	/// Called whenever the reinforce members dialog is created. The user can override this method to enable correct initialization acc. to newly created dialog.
	///</summary>
	void ReinfFactory.OnCreate()
	{
	}

	///<summary>
	/// Called whenever database has been loaded. The user can override this method to enable correct initialization acc. to defined function loadDatabase. Use command PERMANENT in this method with extreme caution!
	///</summary>
	bool ReinfFactory.OnDataLoaded(bool Result)
	{
		// Loading is always accepted, whatever the Result passed in.
		return true;
	}

	///<summary>
	/// Called whenever the reinforce members dialog is diplayed. The user can override this method to enable correct initialization acc. to newly changed dialog parameters. This message is sent before every call of the dlgReinfCol and immediatelly after the message OnCreate.
	///</summary>
	void ReinfFactory.OnSetDialogs()
	{
	}

	///<summary>
	/// Called whenever running reinforcement has been started. The user can override this method. This message is sent after the message OnDataBack. This command tells to communication extension that the current proccess is reinforcing.
	///</summary>
	void ReinfFactory.OnRun()
	{
	}

	///<summary>
	/// Called whenever the delete reinforcement dialog is opened. The user can override this method.
	///</summary>
	bool ReinfFactory.OnClear()
	{
		// Clearing is always allowed to proceed.
		return true;
	}

	///<summary>
	/// Called whenever the data from reinforce members dialog are collected. The user can override this method. This message is sent after the message OnSetDialogs. This command tells to communication extension that the current proccess is reinforcing.
	///</summary>
	void ReinfFactory.OnDataBack()
	{
	}

	///<summary>
	/// Called whenever reinforce members and delete reinforcement dialogs are closed. The user can override this method.
	///</summary>
	void ReinfFactory.OnClose()
	{
	}
}
