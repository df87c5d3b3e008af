// Stand-in for the engine's UI module (UnityEngine.UI): the Text label the scripts write to.
namespace UnityEngine.UI {

	public class Text : Component {
		public string text = "";
	}
}
