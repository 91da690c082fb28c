/*
 * Wraps one game object that carries a TutorialDisplay and exposes its text look, layout and
 * content as loosely typed object properties plus one coroutine action. The constructor resolves
 * components through the object's EvvavoObjectDescriptor, then registers four font values and nine
 * enum values in DynamicValueDictionary under string keys. Every setter first runs the incoming
 * value through Validation.ValidateAndConvert for its declared source type; a rejected value is
 * logged and dropped, an accepted one is unboxed and written to DisplayComponent inside
 * DebugUtils.ExecuteActionWithTryCatch. Getters read the same DisplayComponent member through
 * DebugUtils.ExecuteFunctionWithTryCatch and hand the result back boxed as object.
 */
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Unity.Netcode;
using Evvavo;
using Evvavo.Public;
using Object = UnityEngine.Object;
using Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0;

namespace Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb1 
{ 
	/// <summary>
	/// The base constructor runs with the same game object before any field below is resolved.
	/// Every property and the Text action reach the display only through DisplayComponent, never
	/// through the UI components held in the other fields.
	/// </summary>
	public class TutorialDisplayWrapper : Evvavo.Wrapper
	{
		/// <summary>
		/// Read once in the constructor, and every other field is found through it, so the game
		/// object must carry a EvvavoObjectDescriptor.
		/// </summary>
		public readonly Evvavo.Public.EvvavoObjectDescriptor EvvavoObjectDescriptor;
		/// <summary>
		/// The single component that all properties and the Text action act on. It is found by a
		/// child search rather than by the name lookup the fields below use, so it does not depend
		/// on any entry in the descriptor's Components list.
		/// </summary>
		public readonly Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0.TutorialDisplay DisplayComponent;
		/// <summary>
		/// Readonly like every field here, so it is assigned once in the constructor and can never
		/// be rebound afterwards; it stays null if the descriptor has no entry with the expected
		/// name.
		/// </summary>
		public readonly UnityEngine.UI.CanvasScaler CanvasScalerComponent;
		public readonly UnityEngine.UI.GraphicRaycaster RaycasterComponent;
		public readonly UnityEngine.UI.ContentSizeFitter SizeFitterComponent;
		public readonly TMPro.TextMeshProUGUI TextComponent;
		public readonly Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0.TutorialDisplayNetwork NetworkComponent;
		public readonly Unity.Netcode.NetworkObject NetworkObjectComponent;
		
        /// <summary>
        /// Order matters: the descriptor must be read before any lookup, because every lookup is a
        /// call on it. The components must be resolved before the dictionary entries are written
        /// only in the sense that a throw in a lookup stops the constructor before any Set call
        /// runs.
        /// </summary>
        public TutorialDisplayWrapper(GameObject gameObject) : base(gameObject) 
        {
			// With no descriptor on the object, the first lookup below is a call on a missing
			// component and throws, so no wrapper is built.
			this.EvvavoObjectDescriptor = gameObject.GetComponent<Evvavo.Public.EvvavoObjectDescriptor>();
			// The true argument also searches inactive children. The explicit cast throws
			// InvalidCastException if the first EvvavoObject found is of another type. If none is
			// found the field stays null, and every later property call fails inside the try-catch
			// wrappers.
			DisplayComponent = (Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0.TutorialDisplay)EvvavoObjectDescriptor.GetComponentInChildren<Evvavo.Public.EvvavoObject>(true);
			// FirstOrDefault returns the first entry whose Name equals the literal exactly, using
			// ordinal, case-sensitive string equality, so "canvasscaler_0" would not match and,
			// with two entries named alike, the earlier wins. No match gives null through ?. and
			// casting null gives null, so the field is simply null. A match whose Component is
			// another type makes the cast throw InvalidCastException and aborts the constructor.
			CanvasScalerComponent = (UnityEngine.UI.CanvasScaler)EvvavoObjectDescriptor.Components.FirstOrDefault(x => x.Name == "CanvasScaler_0")?.Component;
			RaycasterComponent = (UnityEngine.UI.GraphicRaycaster)EvvavoObjectDescriptor.Components.FirstOrDefault(x => x.Name == "GraphicRaycaster_0")?.Component;
			SizeFitterComponent = (UnityEngine.UI.ContentSizeFitter)EvvavoObjectDescriptor.Components.FirstOrDefault(x => x.Name == "ContentSizeFitter_0")?.Component;
			// Same rule as above: the name is the component type name with a "_0" suffix, and a
			// mismatch of type throws rather than yielding null.
			TextComponent = (TMPro.TextMeshProUGUI)EvvavoObjectDescriptor.Components.FirstOrDefault(x => x.Name == "TextMeshProUGUI_0")?.Component;
			// Looked up by name like the Unity components, unlike DisplayComponent, although both
			// types come from the same namespace.
			NetworkComponent = (Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0.TutorialDisplayNetwork)EvvavoObjectDescriptor.Components.FirstOrDefault(x => x.Name == "TutorialDisplayNetwork_0")?.Component;
			NetworkObjectComponent = (Unity.Netcode.NetworkObject)EvvavoObjectDescriptor.Components.FirstOrDefault(x => x.Name == "NetworkObject_0")?.Component;
			// Each Set pairs a literal key with a value, and the constructor repeats all thirteen
			// calls for every wrapper built, so two wrappers mean two Set calls per key. The font
			// keys carry an "Evvavo." prefix while the values are written as FontsContainer.Fonts,
			// so the key text does not follow from how the value is spelled here.
			DynamicValueDictionary.Set("Evvavo.FontsContainer.Fonts.Ubuntu", FontsContainer.Fonts.Ubuntu);
			DynamicValueDictionary.Set("Evvavo.FontsContainer.Fonts.PtSerif", FontsContainer.Fonts.PtSerif);
			DynamicValueDictionary.Set("Evvavo.FontsContainer.Fonts.RobotoMono", FontsContainer.Fonts.RobotoMono);
			DynamicValueDictionary.Set("Evvavo.FontsContainer.Fonts.BadScript", FontsContainer.Fonts.BadScript);
			// Four horizontal values are registered, one Set each. The key strings are literals,
			// so renaming a member or namespace changes the value side at compile time but must be
			// repeated by hand in the key.
			DynamicValueDictionary.Set("Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0.TutorialDisplay.AlignmentHorizontalType.Left", Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0.TutorialDisplay.AlignmentHorizontalType.Left);
			DynamicValueDictionary.Set("Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0.TutorialDisplay.AlignmentHorizontalType.Center", Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0.TutorialDisplay.AlignmentHorizontalType.Center);
			DynamicValueDictionary.Set("Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0.TutorialDisplay.AlignmentHorizontalType.Right", Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0.TutorialDisplay.AlignmentHorizontalType.Right);
			DynamicValueDictionary.Set("Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0.TutorialDisplay.AlignmentHorizontalType.Flush", Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0.TutorialDisplay.AlignmentHorizontalType.Flush);
			// Three vertical values, keyed by the same fully qualified dotted path as the
			// horizontal ones.
			DynamicValueDictionary.Set("Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0.TutorialDisplay.AlignmentVerticalType.Top", Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0.TutorialDisplay.AlignmentVerticalType.Top);
			DynamicValueDictionary.Set("Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0.TutorialDisplay.AlignmentVerticalType.Middle", Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0.TutorialDisplay.AlignmentVerticalType.Middle);
			DynamicValueDictionary.Set("Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0.TutorialDisplay.AlignmentVerticalType.Bottom", Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0.TutorialDisplay.AlignmentVerticalType.Bottom);
			// Two proportion values, the same enum type the write-only Proportion setter validates
			// against.
			DynamicValueDictionary.Set("Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0.TutorialDisplay.ProportionType.Save", Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0.TutorialDisplay.ProportionType.Save);
			DynamicValueDictionary.Set("Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0.TutorialDisplay.ProportionType.NotSave", Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0.TutorialDisplay.ProportionType.NotSave);
        }

		// Properties

        [Variable("text color", null, null, null, null, null, null, "文字顏色", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "텍스트 색상", null, null, null, null, null, null, "цвет текста", null, null, null, null, null, null, null, null, null, null, null)]
		[SourceTypeContainerAttribute(typeof(UnityEngine.Color))]
		[IgnoreLogicEditorGetter]
		public object TextColor
		{
			// The generic argument fixes the lambda's return type to Color; the result is then
			// boxed into object because the property is typed object. If DisplayComponent is null,
			// the dereference happens inside the lambda, within the helper.
			get => DebugUtils.ExecuteFunctionWithTryCatch<UnityEngine.Color>(() => DisplayComponent.TextColor, EvvavoObjectDescriptor.gameObject);
			set
			{
				object convertedOutValue;
				// Decides whether value fits Color and puts the converted value in the out
				// parameter; when it returns false, convertedOutValue is never read.
				if(!Validation.ValidateAndConvert(value, typeof(UnityEngine.Color), out convertedOutValue))
				{
					// The message is built from the wrapper, the raw rejected value and the
					// property name, so the log shows exactly what was refused and where.
					UnityEngine.Debug.LogError(TypeValidationUtils.GetSetterValidateError(this, value, "TextColor"));
					// Returning here leaves the display untouched, and no exception reaches the
					// caller for a value of the wrong type.
					return;
				}
				// The cast is an unboxing conversion, so it needs a boxed Color exactly. It runs
				// inside the lambda, which captures convertedOutValue, so both a failed cast and a
				// null DisplayComponent surface inside the helper, not in this setter.
				DebugUtils.ExecuteActionWithTryCatch(() => DisplayComponent.TextColor = (UnityEngine.Color)convertedOutValue, EvvavoObjectDescriptor.gameObject);				
			}
		}
		
        [Variable("text font", null, null, null, null, null, null, "字型", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "텍스트 글꼴", null, null, null, null, null, null, "шрифт", null, null, null, null, null, null, null, null, null, null, null)]
		[SourceTypeContainerAttribute(typeof(FontsContainer.Fonts))]
		[IgnoreLogicEditorGetter]
		public object TextFont
		{
			// Reads the font as a FontsContainer.Fonts value, the same type whose four members the
			// constructor registers.
			get => DebugUtils.ExecuteFunctionWithTryCatch<FontsContainer.Fonts>(() => DisplayComponent.TextFont, EvvavoObjectDescriptor.gameObject);
			set
			{
				object convertedOutValue;
				if(!Validation.ValidateAndConvert(value, typeof(FontsContainer.Fonts), out convertedOutValue))
				{
					UnityEngine.Debug.LogError(TypeValidationUtils.GetSetterValidateError(this, value, "TextFont"));
					return;
				}
				// Accepts any value ValidateAndConvert passes for FontsContainer.Fonts; no further
				// check here that it is one of the registered four.
				DebugUtils.ExecuteActionWithTryCatch(() => DisplayComponent.TextFont = (FontsContainer.Fonts)convertedOutValue, EvvavoObjectDescriptor.gameObject);				
			}
		}
		
        /// <summary>
        /// Shares the "FontSize" group with FontSizeMin. The wrapper passes each size through
        /// unchanged, so any relation between minimum and maximum is left to TutorialDisplay.
        /// </summary>
        [Variable("max font size to", null, null, null, null, null, null, "放大字型", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "최대 글꼴 크기", null, null, null, null, null, null, "максимальный размер шрифта", null, null, null, null, null, null, null, null, null, null, null)]
		[SourceTypeContainerAttribute(typeof(float))]
		[IgnoreLogicEditorGetter]
		[VariableGroup("FontSize")]
		public object FontSizeMax
		{
			get => DebugUtils.ExecuteFunctionWithTryCatch<float>(() => DisplayComponent.FontSizeMax, EvvavoObjectDescriptor.gameObject);
			set
			{
				object convertedOutValue;
				if(!Validation.ValidateAndConvert(value, typeof(float), out convertedOutValue))
				{
					UnityEngine.Debug.LogError(TypeValidationUtils.GetSetterValidateError(this, value, "FontSizeMax"));
					return;
				}
				// Unboxing to float requires a boxed float: a boxed int 12 or double 12.0 would
				// throw InvalidCastException inside the helper, so ValidateAndConvert must hand
				// back a float for the write to happen.
				DebugUtils.ExecuteActionWithTryCatch(() => DisplayComponent.FontSizeMax = (float)convertedOutValue, EvvavoObjectDescriptor.gameObject);				
			}
		}
		
        [Variable("min font size to", null, null, null, null, null, null, "縮小字型", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "최소 글꼴 크기", null, null, null, null, null, null, "минимальный размер шрифта", null, null, null, null, null, null, null, null, null, null, null)]
		[IgnoreLogicEditorGetter]
		[VariableGroup("FontSize")]
		[SourceTypeContainerAttribute(typeof(float))]
		public object FontSizeMin
		{
			// Same getter shape as FontSizeMax, reading the lower bound.
			get => DebugUtils.ExecuteFunctionWithTryCatch<float>(() => DisplayComponent.FontSizeMin, EvvavoObjectDescriptor.gameObject);
			set
			{
				object convertedOutValue;
				if(!Validation.ValidateAndConvert(value, typeof(float), out convertedOutValue))
				{
					UnityEngine.Debug.LogError(TypeValidationUtils.GetSetterValidateError(this, value, "FontSizeMin"));
					return;
				}
				// Same unboxing rule as FontSizeMax: only a boxed float converts without throwing.
				DebugUtils.ExecuteActionWithTryCatch(() => DisplayComponent.FontSizeMin = (float)convertedOutValue, EvvavoObjectDescriptor.gameObject);				
			}
		}
		
        [Variable("horizontal alignment to", null, null, null, null, null, null, "水平對齊", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "의 수평 정렬 위치", null, null, null, null, null, null, "горизонтальное выравнивание", null, null, null, null, null, null, null, null, null, null, null)]
		[SourceTypeContainerAttribute(typeof(Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0.TutorialDisplay.AlignmentHorizontalType))]
		[IgnoreLogicEditorGetter]
		public object HorizontalAlignment
		{
			// Returns the current horizontal alignment, one of the enum values also registered in
			// the constructor.
			get => DebugUtils.ExecuteFunctionWithTryCatch<Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0.TutorialDisplay.AlignmentHorizontalType>(() => DisplayComponent.HorizontalAlignment, EvvavoObjectDescriptor.gameObject);
			set
			{
				object convertedOutValue;
				if(!Validation.ValidateAndConvert(value, typeof(Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0.TutorialDisplay.AlignmentHorizontalType), out convertedOutValue))
				{
					UnityEngine.Debug.LogError(TypeValidationUtils.GetSetterValidateError(this, value, "HorizontalAlignment"));
					return;
				}
				// Writes one horizontal alignment value; the four registered values cover Left,
				// Center, Right and Flush.
				DebugUtils.ExecuteActionWithTryCatch(() => DisplayComponent.HorizontalAlignment = (Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0.TutorialDisplay.AlignmentHorizontalType)convertedOutValue, EvvavoObjectDescriptor.gameObject);				
			}
		}
		
        [Variable("vertical alignment to", null, null, null, null, null, null, "垂直對齊", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "의 수직 정렬 위치", null, null, null, null, null, null, "вертикальное выравнивание", null, null, null, null, null, null, null, null, null, null, null)]
		[SourceTypeContainerAttribute(typeof(Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0.TutorialDisplay.AlignmentVerticalType))]
		[IgnoreLogicEditorGetter]
		public object VerticalAlignment
		{
			// Reads the vertical alignment enum, boxed like every getter here.
			get => DebugUtils.ExecuteFunctionWithTryCatch<Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0.TutorialDisplay.AlignmentVerticalType>(() => DisplayComponent.VerticalAlignment, EvvavoObjectDescriptor.gameObject);
			set
			{
				object convertedOutValue;
				if(!Validation.ValidateAndConvert(value, typeof(Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0.TutorialDisplay.AlignmentVerticalType), out convertedOutValue))
				{
					UnityEngine.Debug.LogError(TypeValidationUtils.GetSetterValidateError(this, value, "VerticalAlignment"));
					return;
				}
				// Writes one of the vertical values registered in the constructor, Top, Middle or
				// Bottom.
				DebugUtils.ExecuteActionWithTryCatch(() => DisplayComponent.VerticalAlignment = (Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0.TutorialDisplay.AlignmentVerticalType)convertedOutValue, EvvavoObjectDescriptor.gameObject);				
			}
		}
		
        [Variable("bolt font style", null, null, null, null, null, null, "將文字變成粗體", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "에(게) 굵은 글씨체를(을) 적용", null, null, null, null, null, null, "жирный стиль шрифта", null, null, null, null, null, null, null, null, null, null, null)]
		[IgnoreLogicEditorGetter]
		[SourceTypeContainerAttribute(typeof(bool))]
		public object BoldStyle
		{
			// The four style flags from here down are independent bools, each with its own getter
			// and setter; setting one does not touch the others in this wrapper.
			get => DebugUtils.ExecuteFunctionWithTryCatch<bool>(() => DisplayComponent.BoldStyle, EvvavoObjectDescriptor.gameObject);
			set
			{
				object convertedOutValue;
				if(!Validation.ValidateAndConvert(value, typeof(bool), out convertedOutValue))
				{
					UnityEngine.Debug.LogError(TypeValidationUtils.GetSetterValidateError(this, value, "BoldStyle"));
					return;
				}
				// Unboxing needs a boxed bool, so a value such as 1 must be converted by
				// ValidateAndConvert first.
				DebugUtils.ExecuteActionWithTryCatch(() => DisplayComponent.BoldStyle = (bool)convertedOutValue, EvvavoObjectDescriptor.gameObject);				
			}
		}
		
        [Variable("italic font style to", null, null, null, null, null, null, "將文字變為斜體", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "에(게) 이텔릭체을(를) 적용", null, null, null, null, null, null, "курсивный стиль шрифта", null, null, null, null, null, null, null, null, null, null, null)]
		[SourceTypeContainerAttribute(typeof(bool))]
		[IgnoreLogicEditorGetter]
		public object ItalicStyle
		{
			// Reads the italic flag, independent of the bold, underline and strikethrough flags.
			get => DebugUtils.ExecuteFunctionWithTryCatch<bool>(() => DisplayComponent.ItalicStyle, EvvavoObjectDescriptor.gameObject);
			set
			{
				object convertedOutValue;
				if(!Validation.ValidateAndConvert(value, typeof(bool), out convertedOutValue))
				{
					UnityEngine.Debug.LogError(TypeValidationUtils.GetSetterValidateError(this, value, "ItalicStyle"));
					return;
				}
				DebugUtils.ExecuteActionWithTryCatch(() => DisplayComponent.ItalicStyle = (bool)convertedOutValue, EvvavoObjectDescriptor.gameObject);				
			}
		}
		
        [Variable("underlined font style to ", null, null, null, null, null, null, "帶下劃線的字體樣式", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "에(게) 밑줄을(를) 적용 ", null, null, null, null, null, null, "подчеркнутый стиль шрифта", null, null, null, null, null, null, null, null, null, null, null)]
		[SourceTypeContainerAttribute(typeof(bool))]
		[IgnoreLogicEditorGetter]
		public object UnderlinedStyle
		{
			// Reads the underline flag, independent of the other three style flags.
			get => DebugUtils.ExecuteFunctionWithTryCatch<bool>(() => DisplayComponent.UnderlinedStyle, EvvavoObjectDescriptor.gameObject);
			set
			{
				object convertedOutValue;
				if(!Validation.ValidateAndConvert(value, typeof(bool), out convertedOutValue))
				{
					UnityEngine.Debug.LogError(TypeValidationUtils.GetSetterValidateError(this, value, "UnderlinedStyle"));
					return;
				}
				DebugUtils.ExecuteActionWithTryCatch(() => DisplayComponent.UnderlinedStyle = (bool)convertedOutValue, EvvavoObjectDescriptor.gameObject);				
			}
		}
		
        [Variable("strikethrough font style to ", null, null, null, null, null, null, "刪除線字體樣式", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "에(게) 취소선을(를) 적용 ", null, null, null, null, null, null, "зачеркнутый стиль шрифта", null, null, null, null, null, null, null, null, null, null, null)]
		[SourceTypeContainerAttribute(typeof(bool))]
		[IgnoreLogicEditorGetter]
		public object StrikethroughStyle
		{
			// Reads the strikethrough flag, independent of the other three style flags.
			get => DebugUtils.ExecuteFunctionWithTryCatch<bool>(() => DisplayComponent.StrikethroughStyle, EvvavoObjectDescriptor.gameObject);
			set
			{
				object convertedOutValue;
				if(!Validation.ValidateAndConvert(value, typeof(bool), out convertedOutValue))
				{
					UnityEngine.Debug.LogError(TypeValidationUtils.GetSetterValidateError(this, value, "StrikethroughStyle"));
					return;
				}
				DebugUtils.ExecuteActionWithTryCatch(() => DisplayComponent.StrikethroughStyle = (bool)convertedOutValue, EvvavoObjectDescriptor.gameObject);				
			}
		}
		
        /// <summary>
        /// Write-only: there is no getter, so reading wrapper.Proportion does not compile, and it
        /// also lacks the IgnoreLogicEditorGetter attribute every other property carries. Its
        /// Variable label is empty; the phrase with the {%} marker sits in ArgsFormat instead.
        /// </summary>
        [ArgsFormat("{%} the text proportions when changing the panel proportions", null, null, null, null, null, null, "{%}文字比例當更改面板比例時", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "의 패널 비율을 변경할 때 텍스트 비율을 {%}", null, null, null, null, null, null, "{%} пропорции текста при изменении пропорций панели", null, null, null, null, null, null, null, null, null, null, null)]
		[VariableAttribute("", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null)]
		[SourceTypeContainerAttribute(typeof(Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0.TutorialDisplay.ProportionType))]
		public object Proportion
		{
			set
			{
				object convertedOutValue;
				if(!Validation.ValidateAndConvert(value, typeof(Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0.TutorialDisplay.ProportionType), out convertedOutValue))
				{
					UnityEngine.Debug.LogError(TypeValidationUtils.GetSetterValidateError(this, value, "Proportion"));
					return;
				}
				// Writes Save or NotSave, the two ProportionType values registered in the
				// constructor.
				DebugUtils.ExecuteActionWithTryCatch(() => DisplayComponent.Proportion = (Evvavo.Types.TutorialDisplay_2881725b50c948b1b8eacc9df0b4deb0.TutorialDisplay.ProportionType)convertedOutValue, EvvavoObjectDescriptor.gameObject);				
			}
		}
		
		/// <summary>
		/// The four padding properties share the "Padding" group. Their attributes appear in
		/// different orders, which has no effect in C# on which attributes apply.
		/// </summary>
		[VariableGroup("Padding")]
		[SourceTypeContainerAttribute(typeof(float))]
		[IgnoreLogicEditorGetter]
		[Variable("left padding to", null, null, null, null, null, null, "左邊界", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "의 왼쪽 내부여백", null, null, null, null, null, null, "отступ текста слева", null, null, null, null, null, null, null, null, null, null, null)]
		public object PaddingLeft
		{
			get => DebugUtils.ExecuteFunctionWithTryCatch<float>(() => DisplayComponent.PaddingLeft, EvvavoObjectDescriptor.gameObject);
			set
			{
				object convertedOutValue;
				if(!Validation.ValidateAndConvert(value, typeof(float), out convertedOutValue))
				{
					UnityEngine.Debug.LogError(TypeValidationUtils.GetSetterValidateError(this, value, "PaddingLeft"));
					return;
				}
				// Passes the float through unchanged; nothing here limits the range, so negative
				// or very large padding reaches TutorialDisplay as given.
				DebugUtils.ExecuteActionWithTryCatch(() => DisplayComponent.PaddingLeft = (float)convertedOutValue, EvvavoObjectDescriptor.gameObject);				
			}
		}
		
        [VariableGroup("Padding")]
		[Variable("right padding to", null, null, null, null, null, null, "右邊界", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "의 오른쪽 내부여백", null, null, null, null, null, null, "отступ текста справа", null, null, null, null, null, null, null, null, null, null, null)]
		[SourceTypeContainerAttribute(typeof(float))]
		[IgnoreLogicEditorGetter]
		public object PaddingRight
		{
			get => DebugUtils.ExecuteFunctionWithTryCatch<float>(() => DisplayComponent.PaddingRight, EvvavoObjectDescriptor.gameObject);
			set
			{
				object convertedOutValue;
				if(!Validation.ValidateAndConvert(value, typeof(float), out convertedOutValue))
				{
					UnityEngine.Debug.LogError(TypeValidationUtils.GetSetterValidateError(this, value, "PaddingRight"));
					return;
				}
				// Same path as PaddingLeft: validate, log and return on failure, else unbox the
				// float and write it.
				DebugUtils.ExecuteActionWithTryCatch(() => DisplayComponent.PaddingRight = (float)convertedOutValue, EvvavoObjectDescriptor.gameObject);				
			}
		}
		
        [SourceTypeContainerAttribute(typeof(float))]
		[VariableGroup("Padding")]
		[IgnoreLogicEditorGetter]
		[Variable("top padding to", null, null, null, null, null, null, "上邊界", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "의 상단 내부여백", null, null, null, null, null, null, "отступ текста сверху", null, null, null, null, null, null, null, null, null, null, null)]
		public object PaddingTop
		{
			get => DebugUtils.ExecuteFunctionWithTryCatch<float>(() => DisplayComponent.PaddingTop, EvvavoObjectDescriptor.gameObject);
			set
			{
				object convertedOutValue;
				if(!Validation.ValidateAndConvert(value, typeof(float), out convertedOutValue))
				{
					UnityEngine.Debug.LogError(TypeValidationUtils.GetSetterValidateError(this, value, "PaddingTop"));
					return;
				}
				// Same path as the other padding setters, with the same need for a boxed float.
				DebugUtils.ExecuteActionWithTryCatch(() => DisplayComponent.PaddingTop = (float)convertedOutValue, EvvavoObjectDescriptor.gameObject);				
			}
		}
		
        [Variable("bottom padding to", null, null, null, null, null, null, "下邊界", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "의 하단 내부여백", null, null, null, null, null, null, "отступ текста снизу", null, null, null, null, null, null, null, null, null, null, null)]
		[IgnoreLogicEditorGetter]
		[VariableGroup("Padding")]
		[SourceTypeContainerAttribute(typeof(float))]
		public object PaddingBottom
		{
			get => DebugUtils.ExecuteFunctionWithTryCatch<float>(() => DisplayComponent.PaddingBottom, EvvavoObjectDescriptor.gameObject);
			set
			{
				object convertedOutValue;
				if(!Validation.ValidateAndConvert(value, typeof(float), out convertedOutValue))
				{
					UnityEngine.Debug.LogError(TypeValidationUtils.GetSetterValidateError(this, value, "PaddingBottom"));
					return;
				}
				// Last of the four padding setters; it follows the same validate, log and write
				// order as the others.
				DebugUtils.ExecuteActionWithTryCatch(() => DisplayComponent.PaddingBottom = (float)convertedOutValue, EvvavoObjectDescriptor.gameObject);				
			}
		}
		
		// Actions
		[DefaultValueType(typeof(string))]
		[DefaultValue("")]
		[Action("set text", null, null, null, null, null, null, "設定文字", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "텍스트 설정", null, null, null, null, null, null, "задать текст", null, null, null, null, null, null, null, null, null, null, null)]
		public System.Collections.IEnumerator Text(dynamic text)
		{
			// Because this is an iterator, calling Text("Hi") only creates the enumerator;
			// DisplayComponent.Text runs on the first MoveNext. The dynamic parameter makes that
			// call bind at runtime against the argument's actual type, and it is evaluated before
			// the helper is entered, so the helper receives its result rather than the call. The
			// default value is an empty string.
			yield return DebugUtils.StartCoroutineWithTryCatch(DisplayComponent.Text(text), EvvavoObjectDescriptor.gameObject);
		}
		
	}
}
