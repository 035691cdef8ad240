// Stands in for the Unity engine's UnityEngine.UI controls: Text, Image, Button, Slider, Toggle,
// Scrollbar and InputField keep their values and raise their events as the engine does (setting a
// Slider's, Toggle's or Scrollbar's value to a new one invokes onValueChanged); nothing is drawn.
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		public string text = "";
		public int fontSize = 14;
	}

	public class Image : Graphic
	{
		public Sprite sprite;
	}

	public class Selectable : Behaviour
	{
		public bool interactable = true;
		Image targetImage;

		/// <summary>The target graphic; unset, the object's own Image (as the editor sets it).</summary>
		public Image image
		{
			get
			{
				if (targetImage == null) targetImage = GetComponent<Image>();
				return targetImage;
			}
			set { targetImage = value; }
		}
	}

	public class Button : Selectable { }

	public class Slider : Selectable
	{
		public class SliderEvent : UnityEvent<float> { }

		public SliderEvent onValueChanged = new SliderEvent();
		float current;

		/// <summary>0..1.</summary>
		public float value
		{
			get { return current; }
			set
			{
				float v = Mathf.Clamp01(value);
				if (v == current) return;
				current = v;
				onValueChanged.Invoke(v);
			}
		}
	}

	public class Toggle : Selectable
	{
		public class ToggleEvent : UnityEvent<bool> { }

		public ToggleEvent onValueChanged = new ToggleEvent();
		bool on = true;

		public bool isOn
		{
			get { return on; }
			set
			{
				if (value == on) return;
				on = value;
				onValueChanged.Invoke(value);
			}
		}
	}

	public class Scrollbar : Selectable
	{
		public class ScrollEvent : UnityEvent<float> { }

		public ScrollEvent onValueChanged = new ScrollEvent();
		public int numberOfSteps;
		float current;
		float handleSize = 0.2f;

		/// <summary>0..1, snapped to the steps when there are more than one.</summary>
		public float value
		{
			get
			{
				if (numberOfSteps > 1) return Mathf.Round(current * (numberOfSteps - 1)) / (numberOfSteps - 1);
				return current;
			}
			set
			{
				float v = Mathf.Clamp01(value);
				if (v == current) return;
				current = v;
				onValueChanged.Invoke(this.value);
			}
		}

		public float size
		{
			get { return handleSize; }
			set { handleSize = Mathf.Clamp01(value); }
		}
	}

	public class InputField : Selectable
	{
		public class OnChangeEvent : UnityEvent<string> { }

		public OnChangeEvent onValueChanged = new OnChangeEvent();
		string current = "";

		public string text
		{
			get { return current; }
			set
			{
				string v = value ?? "";
				if (v == current) return;
				current = v;
				onValueChanged.Invoke(v);
			}
		}
	}
}
