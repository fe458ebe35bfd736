// Stand-in for the engine's UI module (UnityEngine.UI): only the type that Purchaser declares.
namespace UnityEngine.UI
{
	public class Selectable : Behaviour { }
}
