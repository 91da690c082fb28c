using System;
using System.IO;
using Evvavo;
using Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0;
using TMPro;
using TutorialDisplayExample;
using Unity.Netcode;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The wrapper registers its values in the static DynamicValueDictionary and the error tests read
// standard error, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TutorialDisplayTests
{
    public class TutorialDisplayTests
    {
        /// <summary>
        /// Full name used to build key strings for nested enum values, such as the one ending in
        /// ".ProportionType.Save", in the same dotted form the registry test builds from FullName.
        /// </summary>
        private const string DisplayType = "Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0.TutorialDisplay";

        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test starts from a
        /// newly made host with its own host and client displays.
        /// </summary>
        private readonly DisplayHost _host = new DisplayHost();

        private TextMeshProUGUI HostText => _host.HostDisplay.GetComponentInChildren<TextMeshProUGUI>(true);

        private TextMeshProUGUI ClientText => _host.ClientDisplay.GetComponentInChildren<TextMeshProUGUI>(true);

        [Fact]
        public void TextShowsTheGivenTextAndANumberAsItsDigits()
        {
            // The result of Text is run to its end before the frame is played; a number is shown
            // as its digits, so 42 shows as "42".
            DisplayHost.RunToEnd(_host.Wrapper.Text("Hello"));
            _host.PlayFrame();
            Assert.Equal("Hello", HostText.text);

            DisplayHost.RunToEnd(_host.Wrapper.Text(42));
            _host.PlayFrame();
            Assert.Equal("42", HostText.text);
        }

        [Fact]
        public void TextColorShowsAndReadsBack()
        {
            Color orange = new Color(1f, 0.5f, 0f, 1f);
            // A Color is taken as is, and the getter gives back a value equal to it.
            _host.Wrapper.TextColor = orange;
            _host.PlayFrame();

            Assert.Equal(orange, HostText.color);
            Assert.Equal(orange, _host.Wrapper.TextColor);
        }

        [Fact]
        public void TextFontGivenByItsKeyShowsAndReadsBack()
        {
            // The font is given by its key string, which ToValue turns into the enum value; the
            // getter returns the enum, not the key.
            _host.Wrapper.TextFont = DisplayHost.ToValue("Evvavo.FontsContainer.Fonts.PtSerif");
            _host.PlayFrame();

            Assert.Same(FontsContainer.GetFont(FontsContainer.Fonts.PtSerif), HostText.font);
            Assert.Equal(FontsContainer.Fonts.PtSerif, _host.Wrapper.TextFont);
        }

        [Fact]
        public void FontSizeLimitsShowAsSetWithNoCheckBetweenThem()
        {
            // Max arrives as the string "48" and min as a float, and both convert; after they are
            // set, auto sizing is on.
            _host.Wrapper.FontSizeMax = "48";
            _host.Wrapper.FontSizeMin = 12f;
            _host.PlayFrame();
            Assert.True(HostText.enableAutoSizing);
            Assert.Equal((12f, 48f), (HostText.fontSizeMin, HostText.fontSizeMax));
            // The getters return object, so each is cast to float before the pair is compared.
            Assert.Equal((12f, 48f), ((float)_host.Wrapper.FontSizeMin, (float)_host.Wrapper.FontSizeMax));

            // A min of 60 above the max of 48 is shown as given: nothing clamps or swaps the two.
            _host.Wrapper.FontSizeMin = 60f;
            _host.PlayFrame();
            Assert.Equal((60f, 48f), (HostText.fontSizeMin, HostText.fontSizeMax));
        }

        [Fact]
        public void EachAlignmentShowsAsTheTextAlignmentOfTheSameName()
        {
            foreach (TutorialDisplay.AlignmentHorizontalType alignment in Enum.GetValues<TutorialDisplay.AlignmentHorizontalType>())
            {
                // Each horizontal value is set by its key; the shown alignment is checked only by
                // having the same name as the enum value.
                _host.Wrapper.HorizontalAlignment = DisplayHost.ToValue($"{DisplayType}.AlignmentHorizontalType.{alignment}");
                _host.PlayFrame();
                Assert.Equal(alignment.ToString(), HostText.horizontalAlignment.ToString());
                Assert.Equal(alignment, _host.Wrapper.HorizontalAlignment);
            }

            foreach (TutorialDisplay.AlignmentVerticalType alignment in Enum.GetValues<TutorialDisplay.AlignmentVerticalType>())
            {
                // Vertical values are given as bare names such as "Top", with no key prefix.
                _host.Wrapper.VerticalAlignment = alignment.ToString();
                _host.PlayFrame();
                Assert.Equal(alignment.ToString(), HostText.verticalAlignment.ToString());
                Assert.Equal(alignment, _host.Wrapper.VerticalAlignment);
            }
        }

        [Fact]
        public void FontStylesShowOneAtATimeAndTogether()
        {
            (string Property, FontStyles Style)[] styles =
            {
                ("BoldStyle", FontStyles.Bold),
                ("ItalicStyle", FontStyles.Italic),
                ("UnderlinedStyle", FontStyles.Underline),
                ("StrikethroughStyle", FontStyles.Strikethrough)
            };
            foreach ((string property, FontStyles style) in styles)
            {
                // Execute takes a property name and a value; each style is switched off again so
                // the next check sees one flag alone.
                _host.Execute($"{property} true");
                _host.PlayFrame();
                Assert.Equal(style, HostText.fontStyle);
                _host.Execute($"{property} false");
            }

            foreach ((string property, FontStyles style) in styles)
            {
                // With all four on, the shown style is the combination of the four flags.
                _host.Execute($"{property} true");
            }

            _host.PlayFrame();
            Assert.Equal(FontStyles.Bold | FontStyles.Italic | FontStyles.Underline | FontStyles.Strikethrough, HostText.fontStyle);
            // The getters return boxed bools, so both sides are compared as object arrays.
            Assert.Equal(new object[] { true, true, true, true }, new[] { _host.Wrapper.BoldStyle, _host.Wrapper.ItalicStyle, _host.Wrapper.UnderlinedStyle, _host.Wrapper.StrikethroughStyle });
        }

        [Fact]
        public void PaddingsShowAsTheMarginLeftTopRightBottom()
        {
            // Left, top, right and bottom land in the margin's x, y, z and w in that order.
            _host.Wrapper.PaddingLeft = 1f;
            _host.Wrapper.PaddingTop = 2f;
            _host.Wrapper.PaddingRight = 3f;
            _host.Wrapper.PaddingBottom = 4f;
            _host.PlayFrame();

            Assert.Equal(new Vector4(1f, 2f, 3f, 4f), HostText.margin);
            Assert.Equal(new object[] { 1f, 2f, 3f, 4f }, new[] { _host.Wrapper.PaddingLeft, _host.Wrapper.PaddingTop, _host.Wrapper.PaddingRight, _host.Wrapper.PaddingBottom });
        }

        [Fact]
        public void ProportionSaveKeepsTheTextShapeOnAStretchedPanelAndNotSaveStretchesIt()
        {
            // The panel is stretched to twice its width; with Save the text's scale is the inverse
            // on each axis, 1/2, 1/1, 1/1, giving (0.5, 1, 1) so the text keeps its shape.
            _host.Execute("Scale 2 1 1");
            _host.Execute($"Proportion {DisplayType}.ProportionType.Save");
            _host.PlayFrame();
            Assert.Equal(new Vector3(0.5f, 1f, 1f), HostText.transform.localScale);

            // A new panel scale of 1, 4, 1 gives (1, 0.25, 1): each axis is the inverse of the
            // current scale, not combined with the earlier one.
            _host.Execute("Scale 1 4 1");
            _host.PlayFrame();
            Assert.Equal(new Vector3(1f, 0.25f, 1f), HostText.transform.localScale);

            // NotSave puts the text scale back to (1, 1, 1), so the text stretches with the panel.
            _host.Execute($"Proportion {DisplayType}.ProportionType.NotSave");
            _host.PlayFrame();
            Assert.Equal(new Vector3(1f, 1f, 1f), HostText.transform.localScale);
        }

        [Fact]
        public void AValueThatDoesNotConvertIsLoggedAndChangesNothing()
        {
            // A frame is played first so the snapshot taken next is the shown starting state.
            _host.PlayFrame();
            string before = DisplayHost.Describe(_host.HostDisplay);
            StringWriter errors = new StringWriter();
            TextWriter standardError = Console.Error;
            Console.SetError(errors);
            try
            {
                _host.Wrapper.FontSizeMax = "big";
                _host.Wrapper.HorizontalAlignment = "Sideways";
                _host.Wrapper.TextColor = "red";
                // A null bool is also refused and is logged with an empty value between the
                // quotes.
                _host.Wrapper.BoldStyle = null;
            }
            finally
            {
                Console.SetError(standardError);
            }

            _host.PlayFrame();
            // Each message names the property and the refused value in quotes; the first also
            // gives the value's type.
            Assert.Contains("TutorialDisplayWrapper.FontSizeMax: the value 'big' of type String", errors.ToString());
            Assert.Contains("HorizontalAlignment: the value 'Sideways'", errors.ToString());
            Assert.Contains("TextColor: the value 'red'", errors.ToString());
            Assert.Contains("BoldStyle: the value ''", errors.ToString());
            Assert.Equal(before, DisplayHost.Describe(_host.HostDisplay));
            // The max still reads 36, its starting value, after the refused "big".
            Assert.Equal(36f, _host.Wrapper.FontSizeMax);
        }

        [Fact]
        public void EachRegisteredKeyGivesItsValue()
        {
            Enum[] values =
            {
                FontsContainer.Fonts.Ubuntu, FontsContainer.Fonts.PtSerif, FontsContainer.Fonts.RobotoMono, FontsContainer.Fonts.BadScript,
                TutorialDisplay.AlignmentHorizontalType.Left, TutorialDisplay.AlignmentHorizontalType.Center,
                TutorialDisplay.AlignmentHorizontalType.Right, TutorialDisplay.AlignmentHorizontalType.Flush,
                TutorialDisplay.AlignmentVerticalType.Top, TutorialDisplay.AlignmentVerticalType.Middle, TutorialDisplay.AlignmentVerticalType.Bottom,
                TutorialDisplay.ProportionType.Save, TutorialDisplay.ProportionType.NotSave
            };
            foreach (Enum value in values)
            {
                // Keys are the enum's full name with nested '+' turned into '.', followed by the
                // value's name.
                Assert.True(DynamicValueDictionary.TryGetValue($"{value.GetType().FullName.Replace('+', '.')}.{value}", out object found));
                Assert.Equal(value, found);
            }
        }

        [Fact]
        public void ChangesOnTheHostShowOnTheClientAfterOneFrame()
        {
            DisplayHost.RunToEnd(_host.Wrapper.Text("Hello"));
            _host.Wrapper.TextColor = new Color(0f, 0f, 1f, 1f);
            _host.Wrapper.TextFont = FontsContainer.Fonts.RobotoMono;
            _host.Wrapper.FontSizeMax = 50f;
            _host.Wrapper.FontSizeMin = 20f;
            _host.Wrapper.HorizontalAlignment = TutorialDisplay.AlignmentHorizontalType.Right;
            _host.Wrapper.VerticalAlignment = TutorialDisplay.AlignmentVerticalType.Bottom;
            _host.Wrapper.BoldStyle = true;
            _host.Wrapper.ItalicStyle = true;
            _host.Wrapper.UnderlinedStyle = true;
            _host.Wrapper.StrikethroughStyle = true;
            _host.Wrapper.PaddingLeft = 1f;
            _host.Wrapper.PaddingTop = 2f;
            _host.Wrapper.PaddingRight = 3f;
            _host.Wrapper.PaddingBottom = 4f;
            _host.Execute("Scale 2 1 1");
            _host.Execute($"Proportion {DisplayType}.ProportionType.Save");
            // All the changes above are carried to the client by this single frame.
            _host.PlayFrame();

            // Describe prints text, color, font, size min..max, auto sizing, alignments, style,
            // margin and scale in one line.
            Assert.Equal(
                "text=\"Hello\" color=RGBA(0, 0, 1, 1) font=RobotoMono size=20..50 autosize=True align=Right/Bottom style=Bold, Italic, Underline, Strikethrough margin=(1, 2, 3, 4) scale=(0.5, 1, 1)",
                DisplayHost.Describe(_host.ClientDisplay));

            _host.Execute($"Proportion {DisplayType}.ProportionType.NotSave");
            _host.PlayFrame();
            Assert.Equal(new Vector3(1f, 1f, 1f), ClientText.transform.localScale);

            // A client that joins now shows the values and the text set before it joined.
            GameObject lateRoot = new GameObject("Late client");
            // A late client gets its own manager pointed at the host's manager and is started as a
            // client after the changes were made.
            NetworkManager lateManager = lateRoot.AddComponent<NetworkManager>();
            GameObject lateDisplay = DisplayHost.BuildDisplay();
            lateDisplay.transform.SetParent(lateRoot.transform);
            lateManager.ServerManager = _host.HostManager;
            lateManager.StartClient();
            // One frame over both roots lets the late display catch up with the existing client.
            Engine.PlayFrame(_host.HostRoot, lateRoot);
            Assert.Equal(DisplayHost.Describe(_host.ClientDisplay), DisplayHost.Describe(lateDisplay));
        }

        [Fact]
        public void FloatChangesWithinTheToleranceAreNotSent()
        {
            // 36.0005 differs from 36 by 0.0005 and is not sent, so the client stays at 36; 36.01
            // differs by 0.01 and reaches the client.
            _host.Wrapper.FontSizeMax = 36.0005f;
            _host.PlayFrame();
            Assert.Equal(36f, ClientText.fontSizeMax);

            _host.Wrapper.FontSizeMax = 36.01f;
            _host.PlayFrame();
            Assert.Equal(36.01f, ClientText.fontSizeMax);
        }

        [Fact]
        public void TheServerSeedsItsVariablesFromTheDisplayAtSpawn()
        {
            // With no setter called, the network components on both displays already hold the
            // display's starting values: white, 36, 10 and Top.
            foreach (GameObject display in new[] { _host.HostDisplay, _host.ClientDisplay })
            {
                TutorialDisplayNetwork network = display.GetComponent<TutorialDisplayNetwork>();
                Assert.Equal(new Color(1f, 1f, 1f, 1f), network.TextColor.Value);
                Assert.Equal(36f, network.FontSizeMax.Value);
                Assert.Equal(10f, network.FontSizeMin.Value);
                Assert.Equal(TutorialDisplay.AlignmentVerticalType.Top, network.VerticalAlignment.Value);
            }
        }

        [Fact]
        public void AfterTheClientObjectIsDestroyedHostChangesNoLongerReachIt()
        {
            // Destroy calls OnDestroy on the client display's behaviours and its children's; after
            // that the host's new size and bold style never reach its text.
            Object.Destroy(_host.ClientDisplay);
            _host.Wrapper.FontSizeMax = 50f;
            _host.Wrapper.BoldStyle = true;
            _host.PlayFrame();

            Assert.Equal(36f, ClientText.fontSizeMax);
            Assert.Equal(FontStyles.Normal, ClientText.fontStyle);
        }
    }
}
