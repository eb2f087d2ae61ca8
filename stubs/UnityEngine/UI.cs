// Stand-in for Unity's UI (UnityEngine.UI) and the SceneManagement namespace: only the members that the
// game's scripts and the host loop call. Text and Image print their changes.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		string shown = "";
		public Color color = new Color(1, 1, 1);

		public string text
		{
			get { return shown; }
			set
			{
				if (value != shown)
					Host.Say("text " + gameObject.name + ": " + value);
				shown = value;
			}
		}
	}

	public class Image : Behaviour
	{
		Sprite shown;
		public Color color = new Color(1, 1, 1);

		public Sprite sprite
		{
			get { return shown; }
			set
			{
				if (value != shown)
					Host.Say("image " + gameObject.name + ": " + (value ? value.name : "none"));
				shown = value;
			}
		}
	}

	/// <summary>onClickTarget and onClickMethod are what the editor wires to OnClick.</summary>
	public class Button : Behaviour
	{
		public bool interactable = true;
		public MonoBehaviour onClickTarget;
		public string onClickMethod;
	}

	public class ScrollRect : Behaviour {}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>The scripts only name this namespace; the host loads scenes through Application.</summary>
	public static class SceneManager {}
}
