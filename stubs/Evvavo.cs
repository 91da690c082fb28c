// Stand-in for the platform's SDK (Evvavo, Evvavo.Public): the base classes, the logic editor's
// attributes and the helpers that the display's wrapper calls. There is no logic editor: the
// attributes only keep their arguments, and the host (example/) reads DynamicValueDictionary.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using TMPro;
using UnityEngine;

namespace Evvavo
{
    public class Wrapper
    {
        public Wrapper(GameObject gameObject)
        {
        }
    }

    public static class FontsContainer
    {
        public enum Fonts
        {
            SourceSansPro,
            Ubuntu,
            PtSerif,
            RobotoMono,
            BadScript
        }

        private static readonly Dictionary<Fonts, TMP_FontAsset> _assets = new Dictionary<Fonts, TMP_FontAsset>();

        /// <summary>
        /// A blank placeholder asset named after the font, the same one each time.
        /// </summary>
        public static TMP_FontAsset GetFont(Fonts font)
        {
            if (!_assets.TryGetValue(font, out TMP_FontAsset asset))
            {
                asset = new TMP_FontAsset { name = font.ToString() };
                _assets[font] = asset;
            }

            return asset;
        }
    }

    public static class DebugUtils
    {
        public static T ExecuteFunctionWithTryCatch<T>(Func<T> function, GameObject gameObject)
        {
            try
            {
                return function();
            }
            catch (Exception exception)
            {
                LogException(exception, gameObject);
                return default;
            }
        }

        public static void ExecuteActionWithTryCatch(Action action, GameObject gameObject)
        {
            ExecuteFunctionWithTryCatch<object>(() =>
            {
                action();
                return null;
            }, gameObject);
        }

        /// <summary>
        /// Runs the routine step by step; an exception from a step is logged and ends it.
        /// </summary>
        public static IEnumerator StartCoroutineWithTryCatch(IEnumerator routine, GameObject gameObject)
        {
            while (true)
            {
                object current;
                try
                {
                    if (!routine.MoveNext())
                    {
                        yield break;
                    }

                    current = routine.Current;
                }
                catch (Exception exception)
                {
                    LogException(exception, gameObject);
                    yield break;
                }

                yield return current;
            }
        }

        private static void LogException(Exception exception, GameObject gameObject)
        {
            Debug.LogError($"{gameObject.name}: {exception}");
        }
    }

    public static class Validation
    {
        /// <summary>
        /// True with the value converted to the type: the value itself when it already is one, an
        /// enum from a member's name or a defined number, a primitive from a string (invariant
        /// culture) or another convertible. False for null and for what does not convert.
        /// </summary>
        public static bool ValidateAndConvert(object value, Type type, out object converted)
        {
            converted = null;
            if (value == null)
            {
                return false;
            }

            if (type.IsInstanceOfType(value))
            {
                converted = value;
                return true;
            }

            try
            {
                if (type.IsEnum)
                {
                    object member = value is string ? value : Convert.ChangeType(value, Enum.GetUnderlyingType(type), CultureInfo.InvariantCulture);
                    if (Enum.IsDefined(type, member))
                    {
                        converted = value is string name ? Enum.Parse(type, name) : Enum.ToObject(type, member);
                    }
                }
                else if (type.IsPrimitive)
                {
                    converted = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
                }
            }
            catch (Exception exception) when (exception is FormatException || exception is InvalidCastException || exception is OverflowException)
            {
            }

            return converted != null;
        }
    }

    public static class TypeValidationUtils
    {
        public static string GetSetterValidateError(Wrapper wrapper, object value, string property)
        {
            return $"{wrapper.GetType().Name}.{property}: the value '{value}' of type {value?.GetType().Name ?? "null"} is not valid";
        }
    }

    public static class DynamicValueDictionary
    {
        private static readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public static void Set(string key, object value)
        {
            _values[key] = value;
        }

        public static bool TryGetValue(string key, out object value)
        {
            return _values.TryGetValue(key, out value);
        }
    }

    public class VariableAttribute : Attribute
    {
        public VariableAttribute(params string[] texts)
        {
            Texts = texts;
        }

        public string[] Texts { get; }
    }

    public class ActionAttribute : Attribute
    {
        public ActionAttribute(params string[] texts)
        {
            Texts = texts;
        }

        public string[] Texts { get; }
    }

    public class ArgsFormatAttribute : Attribute
    {
        public ArgsFormatAttribute(params string[] texts)
        {
            Texts = texts;
        }

        public string[] Texts { get; }
    }

    public class VariableGroupAttribute : Attribute
    {
        public VariableGroupAttribute(string group)
        {
            Group = group;
        }

        public string Group { get; }
    }

    public class IgnoreLogicEditorGetterAttribute : Attribute
    {
    }

    public class SourceTypeContainerAttribute : Attribute
    {
        public SourceTypeContainerAttribute(Type type)
        {
            Type = type;
        }

        public Type Type { get; }
    }

    public class DefaultValueTypeAttribute : Attribute
    {
        public DefaultValueTypeAttribute(Type type)
        {
            Type = type;
        }

        public Type Type { get; }
    }

    public class DefaultValueAttribute : Attribute
    {
        public DefaultValueAttribute(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }
}

namespace Evvavo.Public
{
    public class EvvavoObject : MonoBehaviour
    {
    }

    public class EvvavoObjectDescriptor : MonoBehaviour
    {
        public class DescribedComponent
        {
            public Component Component;
            public string Name;
        }

        /// <summary>
        /// Every component of this object and its children, named by its type and its index among
        /// the components of that type, from 0 (TextMeshProUGUI_0).
        /// </summary>
        public List<DescribedComponent> Components
        {
            get
            {
                Dictionary<Type, int> counts = new Dictionary<Type, int>();
                List<DescribedComponent> components = new List<DescribedComponent>();
                foreach (Component component in gameObject.AllComponents())
                {
                    counts.TryGetValue(component.GetType(), out int index);
                    counts[component.GetType()] = index + 1;
                    components.Add(new DescribedComponent { Component = component, Name = $"{component.GetType().Name}_{index}" });
                }

                return components;
            }
        }
    }
}
