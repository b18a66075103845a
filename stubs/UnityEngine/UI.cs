// Stand-in for UnityEngine.UI: graphics with colour, text measured as it grows, buttons with their
// click event, selectables' interactable state, colours and sprites, dropdown, slider, scrollbar.
// Nothing is drawn: a character is measured as half the font size wide, a line as the font size.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine
{
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public enum HorizontalWrapMode { Wrap, Overflow }
    public enum VerticalWrapMode { Truncate, Overflow }

    public struct TextGenerationSettings
    {
        public int fontSize;
    }

    public class TextGenerator
    {
        public float GetPreferredWidth(string str, TextGenerationSettings settings) => Measure.Width(str, settings.fontSize);
    }

    static class Measure
    {
        internal static float Width(string s, int fontSize)
        {
            int longest = 0;
            foreach (var line in (s ?? "").Split('\n')) longest = Math.Max(longest, line.Length);
            return longest * fontSize * 0.5f;
        }

        internal static float Height(string s, int fontSize) => (s ?? "").Split('\n').Length * fontSize;
    }
}

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
        public RectTransform rectTransform => (RectTransform)transform;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class RawImage : Graphic { }

    public class Text : Graphic
    {
        public string text = "";
        public int fontSize = 14;
        public TextAnchor alignment;
        public HorizontalWrapMode horizontalOverflow;
        public VerticalWrapMode verticalOverflow;

        public float preferredWidth => Measure.Width(text, fontSize);
        public float preferredHeight => Measure.Height(text, fontSize);

        public TextGenerationSettings GetGenerationSettings(Vector2 extents) =>
            new TextGenerationSettings { fontSize = fontSize };
    }

    public struct ColorBlock
    {
        public Color disabledColor;
    }

    public struct SpriteState
    {
        public Sprite pressedSprite;
    }

    public class Selectable : MonoBehaviour
    {
        public bool interactable = true;
        public ColorBlock colors;
        public SpriteState spriteState;
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class Dropdown : Selectable
    {
        public Text captionText;
        public List<string> options = new List<string>();
        [SerializeField] int valueField;

        public void AddOptions(List<string> added) => options.AddRange(added);

        /// <summary>Choosing an option shows it in the caption.</summary>
        public int value
        {
            get => valueField;
            // The index is neither clamped to the options nor reported through an onValueChanged
            // event here; Unity's Dropdown clamps it to the option range and raises the event.
            set { valueField = value; if (captionText != null) captionText.text = options[value]; }
        }
    }

    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float> { }
        public SliderEvent onValueChanged = new SliderEvent();
        [SerializeField] float valueField;

        public float value
        {
            get => valueField;
            // The value is not clamped; Unity's Slider keeps it between minValue and maxValue, 0
            // and 1 by default.
            set { if (valueField == value) return; valueField = value; onValueChanged.Invoke(value); }
        }
    }

    public class Scrollbar : Selectable
    {
        public float value;
    }
}
