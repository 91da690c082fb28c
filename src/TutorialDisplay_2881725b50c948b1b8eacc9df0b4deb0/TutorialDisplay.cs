using System;
using System.Collections;
using System.Globalization;
using Evvavo.Public;
using TMPro;
using UnityEngine;

namespace Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0
{
    /// <summary>
    /// A panel that shows one text through the TextMeshProUGUI in its children. Every property is
    /// kept in an inspector field, so the starting state is the one the object was set up with, and
    /// each frame shows those fields on the text.
    /// </summary>
    public class TutorialDisplay : EvvavoObject
    {
        public enum AlignmentHorizontalType
        {
            Left,
            Center,
            Right,
            Flush
        }

        public enum AlignmentVerticalType
        {
            Top,
            Middle,
            Bottom
        }

        public enum ProportionType
        {
            Save,
            NotSave
        }

        private static readonly HorizontalAlignmentOptions[] HorizontalOptions =
            { HorizontalAlignmentOptions.Left, HorizontalAlignmentOptions.Center, HorizontalAlignmentOptions.Right, HorizontalAlignmentOptions.Flush };

        private static readonly VerticalAlignmentOptions[] VerticalOptions =
            { VerticalAlignmentOptions.Top, VerticalAlignmentOptions.Middle, VerticalAlignmentOptions.Bottom };

        public string TextInspector;

        /// <summary>
        /// True keeps the text's proportions when the panel is stretched.
        /// </summary>
        public bool ProportionInspector;

        public Color TextColorInspector;
        public FontsContainer.Fonts TextFontInspector;
        public float FontSizeMaxInspector;
        public float FontSizeMinInspector;
        public AlignmentHorizontalType HorizontalAlignmentInspector;
        public AlignmentVerticalType VerticalAlignmentInspector;
        public bool BoldStyleInspector;
        public bool ItalicStyleInspector;
        public bool UnderlinedStyleInspector;
        public bool StrikethroughStyleInspector;
        public float PaddingLeftInspector;
        public float PaddingRightInspector;
        public float PaddingTopInspector;
        public float PaddingBottomInspector;

        public Color TextColor
        {
            get => TextColorInspector;
            set => TextColorInspector = value;
        }

        public FontsContainer.Fonts TextFont
        {
            get => TextFontInspector;
            set => TextFontInspector = value;
        }

        public float FontSizeMax
        {
            get => FontSizeMaxInspector;
            set => FontSizeMaxInspector = value;
        }

        public float FontSizeMin
        {
            get => FontSizeMinInspector;
            set => FontSizeMinInspector = value;
        }

        public AlignmentHorizontalType HorizontalAlignment
        {
            get => HorizontalAlignmentInspector;
            set => HorizontalAlignmentInspector = value;
        }

        public AlignmentVerticalType VerticalAlignment
        {
            get => VerticalAlignmentInspector;
            set => VerticalAlignmentInspector = value;
        }

        public bool BoldStyle
        {
            get => BoldStyleInspector;
            set => BoldStyleInspector = value;
        }

        public bool ItalicStyle
        {
            get => ItalicStyleInspector;
            set => ItalicStyleInspector = value;
        }

        public bool UnderlinedStyle
        {
            get => UnderlinedStyleInspector;
            set => UnderlinedStyleInspector = value;
        }

        public bool StrikethroughStyle
        {
            get => StrikethroughStyleInspector;
            set => StrikethroughStyleInspector = value;
        }

        public float PaddingLeft
        {
            get => PaddingLeftInspector;
            set => PaddingLeftInspector = value;
        }

        public float PaddingRight
        {
            get => PaddingRightInspector;
            set => PaddingRightInspector = value;
        }

        public float PaddingTop
        {
            get => PaddingTopInspector;
            set => PaddingTopInspector = value;
        }

        public float PaddingBottom
        {
            get => PaddingBottomInspector;
            set => PaddingBottomInspector = value;
        }

        public ProportionType Proportion
        {
            set => ProportionInspector = value == ProportionType.Save;
        }

        /// <summary>
        /// The action "set text": shows any value as its string.
        /// </summary>
        public IEnumerator Text(dynamic text)
        {
            TextInspector = Convert.ToString((object)text, CultureInfo.InvariantCulture);
            yield break;
        }

        /// <summary>
        /// Shows the inspector fields on the text, so a change made through a property or written to
        /// a field by the network is seen by the next frame.
        /// </summary>
        private void Update()
        {
            TextMeshProUGUI textMesh = GetComponentInChildren<TextMeshProUGUI>(true);
            textMesh.text = TextInspector;
            textMesh.color = TextColorInspector;
            textMesh.font = FontsContainer.GetFont(TextFontInspector);

            // The text sizes itself between the two limits, with no check of one against the other.
            textMesh.enableAutoSizing = true;
            textMesh.fontSizeMin = FontSizeMinInspector;
            textMesh.fontSizeMax = FontSizeMaxInspector;

            textMesh.horizontalAlignment = HorizontalOptions[(int)HorizontalAlignmentInspector];
            textMesh.verticalAlignment = VerticalOptions[(int)VerticalAlignmentInspector];
            textMesh.fontStyle = (BoldStyleInspector ? FontStyles.Bold : FontStyles.Normal)
                | (ItalicStyleInspector ? FontStyles.Italic : FontStyles.Normal)
                | (UnderlinedStyleInspector ? FontStyles.Underline : FontStyles.Normal)
                | (StrikethroughStyleInspector ? FontStyles.Strikethrough : FontStyles.Normal);
            textMesh.margin = new Vector4(PaddingLeftInspector, PaddingTopInspector, PaddingRightInspector, PaddingBottomInspector);

            // With proportions saved, the text undoes the panel's stretch along its longer side.
            Vector3 panelScale = transform.localScale;
            float smaller = Mathf.Min(panelScale.x, panelScale.y);
            textMesh.transform.localScale = ProportionInspector
                ? new Vector3(smaller / panelScale.x, smaller / panelScale.y, 1f)
                : new Vector3(1f, 1f, 1f);
        }
    }
}
