// Stand-in for TextMeshPro (TMPro): the text component holds what is set and draws nothing; a font
// asset is a blank placeholder with a name, no glyphs.
using System;
using UnityEngine;

namespace TMPro
{
    public class TMP_FontAsset : UnityEngine.Object
    {
    }

    public enum HorizontalAlignmentOptions
    {
        Left,
        Center,
        Right,
        Flush
    }

    public enum VerticalAlignmentOptions
    {
        Top,
        Middle,
        Bottom
    }

    [Flags]
    public enum FontStyles
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        Underline = 4,
        Strikethrough = 8
    }

    public class TextMeshProUGUI : MonoBehaviour
    {
        public string text;
        public Color color;
        public TMP_FontAsset font;
        public bool enableAutoSizing;
        public float fontSizeMin;
        public float fontSizeMax;
        public HorizontalAlignmentOptions horizontalAlignment;
        public VerticalAlignmentOptions verticalAlignment;
        public FontStyles fontStyle;

        /// <summary>
        /// Left, top, right, bottom.
        /// </summary>
        public Vector4 margin;
    }
}
