/*
 * Declares a window contract under a fixed COM Guid: create under a parent handle, read or set
 * position and size, show, hide, close, and return the handle.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Common.Interfaces
{
	[Guid ("848A1DB0-8CAB-4702-BBE6-88EDB594F1A5")]
	public interface IROForm
	{
		int Create (int parent);
		void GetLocation (ref int x, ref int y);
		void SetLocation (int x, int y);
		void GetSize (ref int width, ref int height);
		void SetSize (int width, int height);
		void Show ();
		void Activate ();
		void Invalidate ();
		void Hide ();
		void Close ();
		int GetHandle ();
	}
}
