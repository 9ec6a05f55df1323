// Stand-in for Unity's UI components (UnityEngine.UI) that the game's scripts use: Text, Image, Slider,
// Button and Toggle. A text set, a colour changed, a button switched or a toggle ticked is printed.
namespace UnityEngine.UI
{
	public sealed class Text : Behaviour
	{
		string shown;
		public string text
		{
			get => shown;
			set => Engine.Change(ref shown, value, gameObject.name + " text \"" + value + "\"");
		}
	}

	public sealed class Image : Behaviour
	{
		Color shown = new Color(1f, 1f, 1f);
		public Color color
		{
			get => shown;
			set => Engine.Change(ref shown, value, gameObject.name + " colour " + value);
		}
	}

	// The value is kept between minValue and maxValue.
	public sealed class Slider : Behaviour
	{
		float current;
		public float minValue;
		public float maxValue = 1f;
		public float value
		{
			get => current;
			set => current = value < minValue ? minValue : value > maxValue ? maxValue : value;
		}
	}

	public sealed class Button : Behaviour
	{
		bool canPress = true;
		public bool interactable
		{
			get => canPress;
			set => Engine.Change(ref canPress, value, gameObject.name + " button " + (value ? "on" : "off"));
		}
	}

	public sealed class Toggle : Behaviour
	{
		bool ticked;
		public bool isOn
		{
			get => ticked;
			set => Engine.Change(ref ticked, value, gameObject.name + (value ? " ticked" : " unticked"));
		}
	}
}
