/*
 * Mirrors the text and styling of a TutorialDisplay on the same GameObject from the server to
 * every client. On spawn the server copies the display's current values into network variables,
 * and in each FixedUpdate it compares them again and writes only the ones that changed. Clients
 * hook each variable's change event to a handler that copies the new value into their own
 * TutorialDisplay. The text travels by ClientRpc rather than by a variable. A joining client
 * therefore asks for it through a ServerRpc, which makes the server send it again.
 */
using TMPro;
using UnityEngine;
using Unity.Netcode;

namespace Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0
{
    public class TutorialDisplayNetwork : NetworkBehaviour
    {
        /// <summary>
        /// Each variable starts at a placeholder default. The server overwrites all of them in
        /// OnNetworkSpawn, so these defaults matter only until that happens.
        /// </summary>
        public NetworkVariable<bool> BoldStyle = new NetworkVariable<bool>(false);

        /// <summary>
        /// Font sizes, like the paddings below, are compared in FixedUpdate with a tolerance of
        /// 0.001 rather than by exact equality.
        /// </summary>
        public NetworkVariable<float> FontSizeMax = new NetworkVariable<float>(0f);
        public NetworkVariable<float> FontSizeMin = new NetworkVariable<float>(0f);

        public NetworkVariable<TutorialDisplay.AlignmentHorizontalType> HorizontalAlignment =
            new NetworkVariable<TutorialDisplay.AlignmentHorizontalType>(TutorialDisplay.AlignmentHorizontalType.Left);

        public NetworkVariable<bool> ItalicStyle = new NetworkVariable<bool>(false);

        public NetworkVariable<float> PaddingBottom = new NetworkVariable<float>(0f);
        public NetworkVariable<float> PaddingLeft = new NetworkVariable<float>(0f);
        public NetworkVariable<float> PaddingRight = new NetworkVariable<float>(0f);
        public NetworkVariable<float> PaddingTop = new NetworkVariable<float>(0f);
        public NetworkVariable<bool> SaveProportion = new NetworkVariable<bool>(false);
        public NetworkVariable<bool> StrikethroughStyle = new NetworkVariable<bool>(false);
        public NetworkVariable<Color> TextColor = new NetworkVariable<Color>(new Color());
        public NetworkVariable<FontsContainer.Fonts> TextFont = new NetworkVariable<FontsContainer.Fonts>(FontsContainer.Fonts.SourceSansPro);

        public NetworkVariable<bool> UnderlinedStyle = new NetworkVariable<bool>(false);

        public NetworkVariable<TutorialDisplay.AlignmentVerticalType> VerticalAlignment =
            new NetworkVariable<TutorialDisplay.AlignmentVerticalType>(TutorialDisplay.AlignmentVerticalType.Bottom);

        /// <summary>
        /// Last text sent by the server. It starts null, and a joining client sets it back to null,
        /// so the next server FixedUpdate sends the current text unless TextInspector is also null.
        /// </summary>
        private string _text;
        /// <summary>
        /// Every handler and FixedUpdate dereference this field, so the GameObject must also carry
        /// a TutorialDisplay or those calls throw a NullReferenceException.
        /// </summary>
        private TutorialDisplay _tutorialDisplay;

        public override void OnNetworkSpawn()
        {
            // This is looked up here and nowhere else, so OnNetworkSpawn must run before any
            // handler or FixedUpdate touches the display.
            _tutorialDisplay = GetComponent<TutorialDisplay>();

            // Only the server writes the variables. A host also takes this branch, so its own
            // TutorialDisplay is the source and it never subscribes to the change events.
            if (IsServer)
            {
                TextColor.Value = _tutorialDisplay.TextColor;
                TextFont.Value = _tutorialDisplay.TextFont;
                FontSizeMax.Value = _tutorialDisplay.FontSizeMax;
                FontSizeMin.Value = _tutorialDisplay.FontSizeMin;

                HorizontalAlignment.Value = _tutorialDisplay.HorizontalAlignment;
                VerticalAlignment.Value = _tutorialDisplay.VerticalAlignment;
                BoldStyle.Value = _tutorialDisplay.BoldStyle;
                ItalicStyle.Value = _tutorialDisplay.ItalicStyle;
                UnderlinedStyle.Value = _tutorialDisplay.UnderlinedStyle;
                StrikethroughStyle.Value = _tutorialDisplay.StrikethroughStyle;
                // The server reads ProportionInspector, a bool. Clients instead set the Proportion
                // enum through OnProportionChanged.
                SaveProportion.Value = _tutorialDisplay.ProportionInspector;

                PaddingLeft.Value = _tutorialDisplay.PaddingLeft;
                PaddingRight.Value = _tutorialDisplay.PaddingRight;
                PaddingTop.Value = _tutorialDisplay.PaddingTop;
                PaddingBottom.Value = _tutorialDisplay.PaddingBottom;
            }
            else
            {
                // Each handler only copies the new value into the matching TutorialDisplay
                // property. OnDestroy removes exactly this set of fifteen handlers, so a variable
                // added here needs a matching removal there.
                TextColor.OnValueChanged += OnTextColorChanged;
                TextFont.OnValueChanged += OnTextFontChanged;
                FontSizeMax.OnValueChanged += OnFontSizeMaxChanged;
                FontSizeMin.OnValueChanged += OnFontSizeMinChanged;

                HorizontalAlignment.OnValueChanged += OnHorizontalAlignmentChanged;
                VerticalAlignment.OnValueChanged += OnVerticalAlignmentChanged;
                BoldStyle.OnValueChanged += OnBoldStyleChanged;
                ItalicStyle.OnValueChanged += OnItalicStyleChanged;
                UnderlinedStyle.OnValueChanged += OnUnderlinedStyleChanged;
                StrikethroughStyle.OnValueChanged += OnStrikethroughStyleChanged;
                SaveProportion.OnValueChanged += OnProportionChanged;

                PaddingLeft.OnValueChanged += OnPaddingLeftChanged;
                PaddingRight.OnValueChanged += OnPaddingRightChanged;
                PaddingTop.OnValueChanged += OnPaddingTopChanged;
                PaddingBottom.OnValueChanged += OnPaddingBottomChanged;

                // A joining client receives the values the server already holds without
                // OnValueChanged, and the text only from RPCs sent after it joined, so it applies
                // the values here and asks the server to send the text again.
                OnTextColorChanged(default, TextColor.Value);
                OnTextFontChanged(default, TextFont.Value);
                OnFontSizeMaxChanged(default, FontSizeMax.Value);
                OnFontSizeMinChanged(default, FontSizeMin.Value);

                OnHorizontalAlignmentChanged(default, HorizontalAlignment.Value);
                OnVerticalAlignmentChanged(default, VerticalAlignment.Value);
                OnBoldStyleChanged(default, BoldStyle.Value);
                OnItalicStyleChanged(default, ItalicStyle.Value);
                OnUnderlinedStyleChanged(default, UnderlinedStyle.Value);
                OnStrikethroughStyleChanged(default, StrikethroughStyle.Value);
                OnProportionChanged(default, SaveProportion.Value);

                OnPaddingLeftChanged(default, PaddingLeft.Value);
                OnPaddingRightChanged(default, PaddingRight.Value);
                OnPaddingTopChanged(default, PaddingTop.Value);
                OnPaddingBottomChanged(default, PaddingBottom.Value);
                // This is sent after the styling is applied. On the server it clears _text, so the
                // next server FixedUpdate broadcasts the text to all connected clients, including
                // those that already had it.
                RequestTextServerRpc();
            }
        }

        /// <summary>
        /// The handlers ignore oldValue. That is why the joining path above can pass default for
        /// it.
        /// </summary>
        private void OnTextColorChanged(Color oldValue, Color newValue)
        {
            _tutorialDisplay.TextColor = newValue;
        }

        private void OnTextFontChanged(FontsContainer.Fonts oldValue, FontsContainer.Fonts newValue)
        {
            _tutorialDisplay.TextFont = newValue;
        }

        private void OnFontSizeMaxChanged(float oldValue, float newValue)
        {
            _tutorialDisplay.FontSizeMax = newValue;
        }

        private void OnFontSizeMinChanged(float oldValue, float newValue)
        {
            _tutorialDisplay.FontSizeMin = newValue;
        }
        private void OnHorizontalAlignmentChanged(TutorialDisplay.AlignmentHorizontalType oldValue, TutorialDisplay.AlignmentHorizontalType newValue)
        {
            _tutorialDisplay.HorizontalAlignment = newValue;
        }

        private void OnVerticalAlignmentChanged(TutorialDisplay.AlignmentVerticalType oldValue, TutorialDisplay.AlignmentVerticalType newValue)
        {
            _tutorialDisplay.VerticalAlignment = newValue;
        }
        private void OnBoldStyleChanged(bool oldValue, bool newValue)
        {
            _tutorialDisplay.BoldStyle = newValue;
        }
        private void OnItalicStyleChanged(bool oldValue, bool newValue)
        {
            _tutorialDisplay.ItalicStyle = newValue;
        }
        private void OnUnderlinedStyleChanged(bool oldValue, bool newValue)
        {
            _tutorialDisplay.UnderlinedStyle = newValue;
        }
        private void OnStrikethroughStyleChanged(bool oldValue, bool newValue)
        {
            _tutorialDisplay.StrikethroughStyle = newValue;
        }

        /// <summary>
        /// The variable carries a bool, not the enum. True maps to Save and false to NotSave, as
        /// ProportionInspector follows them.
        /// </summary>
        private void OnProportionChanged(bool oldValue, bool newValue)
        {
            _tutorialDisplay.Proportion = newValue ? TutorialDisplay.ProportionType.Save : TutorialDisplay.ProportionType.NotSave;
        }

        private void OnPaddingLeftChanged(float oldValue, float newValue)
        {
            _tutorialDisplay.PaddingLeft = newValue;
        }

        private void OnPaddingRightChanged(float oldValue, float newValue)
        {
            _tutorialDisplay.PaddingRight = newValue;
        }

        private void OnPaddingTopChanged(float oldValue, float newValue)
        {
            _tutorialDisplay.PaddingTop = newValue;
        }

        private void OnPaddingBottomChanged(float oldValue, float newValue)
        {
            _tutorialDisplay.PaddingBottom = newValue;
        }

        /// <summary>
        /// The method runs on every peer, but only the server does work. It polls the display once
        /// per physics step and assigns a variable only when the display's value differs from it.
        /// </summary>
        private void FixedUpdate()
        {
            if (!IsServer)
            {
                return;
            }

            // Enums and bools below are compared exactly. Only floats use a tolerance.
            if (TextColor.Value != _tutorialDisplay.TextColor)
            {
                TextColor.Value = _tutorialDisplay.TextColor;
            }

            if (TextFont.Value != _tutorialDisplay.TextFont)
            {
                TextFont.Value = _tutorialDisplay.TextFont;
            }

            // With FontSizeMax.Value at 12 and the display at 12.0005, the gap of 0.0005 is within
            // 0.001 and nothing is written. At 12.002 the gap of 0.002 exceeds it, so the variable
            // takes 12.002.
            if (Mathf.Abs(FontSizeMax.Value - _tutorialDisplay.FontSizeMax) > 0.001f)
            {
                FontSizeMax.Value = _tutorialDisplay.FontSizeMax;
            }

            if (Mathf.Abs(FontSizeMin.Value - _tutorialDisplay.FontSizeMin) > 0.001f)
            {
                FontSizeMin.Value = _tutorialDisplay.FontSizeMin;
            }

            if (HorizontalAlignment.Value != _tutorialDisplay.HorizontalAlignment)
            {
                HorizontalAlignment.Value = _tutorialDisplay.HorizontalAlignment;
            }

            if (VerticalAlignment.Value != _tutorialDisplay.VerticalAlignment)
            {
                VerticalAlignment.Value = _tutorialDisplay.VerticalAlignment;
            }

            if (BoldStyle.Value != _tutorialDisplay.BoldStyle)
            {
                BoldStyle.Value = _tutorialDisplay.BoldStyle;
            }

            if (ItalicStyle.Value != _tutorialDisplay.ItalicStyle)
            {
                ItalicStyle.Value = _tutorialDisplay.ItalicStyle;
            }

            if (UnderlinedStyle.Value != _tutorialDisplay.UnderlinedStyle)
            {
                UnderlinedStyle.Value = _tutorialDisplay.UnderlinedStyle;
            }

            if (StrikethroughStyle.Value != _tutorialDisplay.StrikethroughStyle)
            {
                StrikethroughStyle.Value = _tutorialDisplay.StrikethroughStyle;
            }

            // The comparison uses ProportionInspector, the same bool the server copied at spawn,
            // not the Proportion enum that clients set.
            if (SaveProportion.Value != _tutorialDisplay.ProportionInspector)
            {
                SaveProportion.Value = _tutorialDisplay.ProportionInspector;
            }


            // A padding change of 0.001 or less is never sent. Clients keep their previous value
            // until the gap grows past the tolerance.
            if (Mathf.Abs(PaddingLeft.Value - _tutorialDisplay.PaddingLeft) > 0.001f)
            {
                PaddingLeft.Value = _tutorialDisplay.PaddingLeft;
            }

            if (Mathf.Abs(PaddingRight.Value - _tutorialDisplay.PaddingRight) > 0.001f)
            {
                PaddingRight.Value = _tutorialDisplay.PaddingRight;
            }

            if (Mathf.Abs(PaddingTop.Value - _tutorialDisplay.PaddingTop) > 0.001f)
            {
                PaddingTop.Value = _tutorialDisplay.PaddingTop;
            }

            if (Mathf.Abs(PaddingBottom.Value - _tutorialDisplay.PaddingBottom) > 0.001f)
            {
                PaddingBottom.Value = _tutorialDisplay.PaddingBottom;
            }



            // The text goes out as an RPC only when it differs from the last sent value. An RPC
            // reaches only the clients connected at that moment, so a peer that joins later asks
            // for it through RequestTextServerRpc.
            if (_text != _tutorialDisplay.TextInspector)
            {
                // _text is updated before the RPC goes out. The same text is therefore sent once,
                // not on every physics step, until RequestTextServerRpc clears it.
                _text = _tutorialDisplay.TextInspector;
                ChangeTextClientRpc(_text);
            }
        }

        [ClientRpc]
        private void ChangeTextClientRpc(string text)
        {
            // If an RPC arrives while this peer's NetworkManager is missing or no longer
            // listening, it leaves TextInspector unchanged.
            if (NetworkManager == null || !NetworkManager.IsListening)
            {
                return;
            }

            // Clients write TextInspector, the same member the server reads in FixedUpdate, so the
            // display's own handling of that member applies on both sides.
            _tutorialDisplay.TextInspector = text;
        }

        /// <summary>
        /// Forgets the last sent text, so the next server FixedUpdate sends the current text to
        /// every client again.
        /// </summary>
        [ServerRpc(RequireOwnership = false)]
        private void RequestTextServerRpc()
        {
            _text = null;
        }


        public override void OnDestroy()
        {
            // The server never subscribed in OnNetworkSpawn, so it has nothing to remove.
            if (IsServer)
            {
                return;
            }

            // Removing the handlers keeps the variables' change events from calling into this
            // component after it is destroyed.
            TextColor.OnValueChanged -= OnTextColorChanged;
            TextFont.OnValueChanged -= OnTextFontChanged;
            FontSizeMax.OnValueChanged -= OnFontSizeMaxChanged;
            FontSizeMin.OnValueChanged -= OnFontSizeMinChanged;

            HorizontalAlignment.OnValueChanged -= OnHorizontalAlignmentChanged;
            VerticalAlignment.OnValueChanged -= OnVerticalAlignmentChanged;
            BoldStyle.OnValueChanged -= OnBoldStyleChanged;
            ItalicStyle.OnValueChanged -= OnItalicStyleChanged;
            UnderlinedStyle.OnValueChanged -= OnUnderlinedStyleChanged;
            StrikethroughStyle.OnValueChanged -= OnStrikethroughStyleChanged;
            SaveProportion.OnValueChanged -= OnProportionChanged;

            PaddingLeft.OnValueChanged -= OnPaddingLeftChanged;
            PaddingRight.OnValueChanged -= OnPaddingRightChanged;
            PaddingTop.OnValueChanged -= OnPaddingTopChanged;
            PaddingBottom.OnValueChanged -= OnPaddingBottomChanged;
        }
    }
}
