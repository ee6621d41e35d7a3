using REX.Common.Steel.Connections;
using REX.API.Steel;
using Autodesk.REX.Framework;

namespace REX.DSteelConnTie
{
	/// <summary>
	/// Klasa definiujące rozszerzenie - opis danych oraz interfejsu
	/// </summary>
	sealed internal class Application : REXConnectionExtension<Data, TabsMgr, InOutMgr, Report, SteelCFramework>	{}
}
