using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using Evvavo;
using Evvavo.Public;
using Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0;
using Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb1;
using TMPro;
using Unity.Netcode;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace TutorialDisplayExample
{
    /// <summary>
    /// Plays the host program's part: builds the display once for a host peer and once for a client
    /// peer, starts both, creates the wrapper on the host's copy and runs logic commands on it.
    /// </summary>
    public class DisplayHost
    {
        public readonly GameObject HostRoot = new GameObject("Host");
        public readonly GameObject ClientRoot = new GameObject("Client");
        public readonly NetworkManager HostManager;
        public readonly NetworkManager ClientManager;
        public readonly GameObject HostDisplay = BuildDisplay();
        public readonly GameObject ClientDisplay = BuildDisplay();
        public readonly TutorialDisplayWrapper Wrapper;

        public DisplayHost()
        {
            HostManager = HostRoot.AddComponent<NetworkManager>();
            ClientManager = ClientRoot.AddComponent<NetworkManager>();
            HostDisplay.transform.SetParent(HostRoot.transform);
            ClientDisplay.transform.SetParent(ClientRoot.transform);
            ClientManager.ServerManager = HostManager;
            HostManager.StartHost();
            ClientManager.StartClient();
            Wrapper = new TutorialDisplayWrapper(HostDisplay);
        }

        /// <summary>
        /// The object as its prefab holds it, with the inspector values a scene would set.
        /// </summary>
        public static GameObject BuildDisplay()
        {
            GameObject panel = new GameObject("TutorialDisplay");
            panel.AddComponent<EvvavoObjectDescriptor>();
            TutorialDisplay display = panel.AddComponent<TutorialDisplay>();
            display.TextInspector = "Welcome";
            display.TextColorInspector = new Color(1f, 1f, 1f, 1f);
            display.TextFontInspector = FontsContainer.Fonts.SourceSansPro;
            display.FontSizeMinInspector = 10f;
            display.FontSizeMaxInspector = 36f;
            display.HorizontalAlignmentInspector = TutorialDisplay.AlignmentHorizontalType.Left;
            display.VerticalAlignmentInspector = TutorialDisplay.AlignmentVerticalType.Top;
            display.ProportionInspector = false;
            panel.AddComponent<CanvasScaler>();
            panel.AddComponent<GraphicRaycaster>();
            panel.AddComponent<NetworkObject>();
            panel.AddComponent<TutorialDisplayNetwork>();

            GameObject text = new GameObject("Text");
            text.AddComponent<TextMeshProUGUI>();
            text.AddComponent<ContentSizeFitter>();
            text.transform.SetParent(panel.transform);
            return panel;
        }

        public void PlayFrame()
        {
            Engine.PlayFrame(HostRoot, ClientRoot);
        }

        /// <summary>
        /// Runs one command: "Text rest of the line", "Scale x y z", or "Member value" for a
        /// property of the wrapper.
        /// </summary>
        public void Execute(string line)
        {
            string[] parts = line.Split(' ', 2);
            string argument = parts.Length > 1 ? parts[1] : "";
            if (parts[0] == "Text")
            {
                RunToEnd(Wrapper.Text(argument));
            }
            else if (parts[0] == "Scale")
            {
                float[] numbers = ParseNumbers(argument);
                if (numbers?.Length != 3)
                {
                    Debug.LogError($"Scale takes three numbers: {argument}");
                    return;
                }

                HostDisplay.transform.localScale = new Vector3(numbers[0], numbers[1], numbers[2]);
                ClientDisplay.transform.localScale = HostDisplay.transform.localScale;
            }
            else
            {
                PropertyInfo property = typeof(TutorialDisplayWrapper).GetProperty(parts[0]);
                if (property == null)
                {
                    Debug.LogError($"No such command: {parts[0]}");
                    return;
                }

                property.SetValue(Wrapper, ToValue(argument));
            }
        }

        /// <summary>
        /// A DynamicValueDictionary entry when the text is one of its keys; three or four numbers
        /// make a Color (r g b [a]); anything else goes as typed.
        /// </summary>
        public static object ToValue(string text)
        {
            if (DynamicValueDictionary.TryGetValue(text, out object value))
            {
                return value;
            }

            float[] numbers = ParseNumbers(text);
            if (numbers?.Length == 3 || numbers?.Length == 4)
            {
                return new Color(numbers[0], numbers[1], numbers[2], numbers.Length == 4 ? numbers[3] : 1f);
            }

            return text;
        }

        /// <summary>
        /// Runs a coroutine to its end, running each routine it yields in turn, as the engine does.
        /// </summary>
        public static void RunToEnd(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
                if (routine.Current is IEnumerator nested)
                {
                    RunToEnd(nested);
                }
            }
        }

        public static string Describe(GameObject display)
        {
            TextMeshProUGUI text = display.GetComponentInChildren<TextMeshProUGUI>(true);
            return FormattableString.Invariant(
                $"text=\"{text.text}\" color={text.color} font={text.font?.name} size={text.fontSizeMin}..{text.fontSizeMax} autosize={text.enableAutoSizing} align={text.horizontalAlignment}/{text.verticalAlignment} style={text.fontStyle} margin={text.margin} scale={text.transform.localScale}");
        }

        public void Stop()
        {
            Object.Destroy(ClientDisplay);
            Object.Destroy(HostDisplay);
            ClientManager.Shutdown();
            HostManager.Shutdown();
        }

        private static float[] ParseNumbers(string text)
        {
            string[] words = text.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            float[] numbers = new float[words.Length];
            for (int index = 0; index < words.Length; index++)
            {
                if (!float.TryParse(words[index], NumberStyles.Float, CultureInfo.InvariantCulture, out numbers[index]))
                {
                    return null;
                }
            }

            return numbers;
        }
    }
}
