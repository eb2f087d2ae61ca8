// Stand-in for Unity's UI (UnityEngine.UI) and the SceneManagement namespace: only the members that the
// game's scripts and the host loop call. Text and Image print their changes, colours included.
namespace UnityEngine.UI
{
	/// <summary>What Text and Image share: their colour.</summary>
	public class Graphic : Behaviour
	{
		Color tint = new Color(1, 1, 1);

		public Color color
		{
			get { return tint; }
			set
			{
				if (!value.Equals(tint))
					Host.Say("color " + gameObject.name + ": " + value);
				tint = value;
			}
		}
	}

	public class Text : Graphic
	{
		string shown = "";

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

	public class Image : Graphic
	{
		Sprite shown;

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
