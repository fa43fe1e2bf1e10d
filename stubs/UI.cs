// Stand-in for Unity's UI package, not the package itself: the values of Text, Image and Button,
// reported when they change; nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		string value;
		internal string shown;

		/// <summary>Printed by Engine.Flush, once per host action, so a running clock gives one line.</summary>
		public string text
		{
			get => value;
			set
			{
				this.value = value;
				if (Engine.verbose)
					Engine.changedTexts.Add(this);
				else
					shown = value;
			}
		}
	}

	public class Image : Behaviour
	{
		Color tint = Color.white;

		public Color color
		{
			get => tint;
			set => Engine.Change(ref tint, value, name + "'s Image color");
		}
	}

	public class Button : Behaviour
	{
		bool on = true;

		public bool interactable
		{
			get => on;
			set => Engine.Change(ref on, value, name + "'s Button interactable");
		}
	}
}
