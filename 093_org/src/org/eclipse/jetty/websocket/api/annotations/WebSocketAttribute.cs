/*
 * Type-level attribute for the WebSocket annotation interface that keeps five settings in the IKVM
 * annotation base under string keys. Each setting can be reached in two ways: an explicit
 * interface method for callers that go through WebSocket, and a property hidden from Java that
 * .NET code can set in attribute syntax. Both use the same key, so a value set on the property is
 * the one the interface method reads back.
 */
#pragma warning disable 1591

namespace org.eclipse.jetty.websocket.api.annotations
{
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.InnerClass("org.eclipse.jetty.websocket.api.annotations.$ProxyWebSocket", global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.Implements(new string[] { "org.eclipse.jetty.websocket.api.annotations.WebSocket" })]
	[System.AttributeUsage(System.AttributeTargets.Class | System.AttributeTargets.Struct | System.AttributeTargets.Enum | System.AttributeTargets.Interface | System.AttributeTargets.Delegate)]
	public sealed class WebSocketAttribute : global::ikvm.@internal.AnnotationAttributeBase, WebSocket
	{
		// Hidden from IntelliSense; this() sets up the base with the WebSocket class literal
		// before the definition array is passed to setDefinition.
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public WebSocketAttribute(object[] a) : this()
		{
			setDefinition(a);
		}

		public WebSocketAttribute() : base(global::ikvm.@internal.ClassLiteral<WebSocket>.Value)
		{
		}

		// The key string must match the property below exactly, or the two accessors would read
		// different entries; the same rule holds for every setting here.
		int WebSocket.inputBufferSize()
		{
			return getIntValue("inputBufferSize");
		}

		[global::IKVM.Attributes.HideFromJava]
		public int inputBufferSize
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return getIntValue("inputBufferSize");
			}
			[global::IKVM.Attributes.HideFromJava]
			set
			{
				setValue("inputBufferSize", value);
			}
		}

		int WebSocket.maxBinaryMessageSize()
		{
			return getIntValue("maxBinaryMessageSize");
		}

		[global::IKVM.Attributes.HideFromJava]
		public int maxBinaryMessageSize
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return getIntValue("maxBinaryMessageSize");
			}
			[global::IKVM.Attributes.HideFromJava]
			set
			{
				setValue("maxBinaryMessageSize", value);
			}
		}

		int WebSocket.maxIdleTime()
		{
			return getIntValue("maxIdleTime");
		}

		[global::IKVM.Attributes.HideFromJava]
		public int maxIdleTime
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return getIntValue("maxIdleTime");
			}
			[global::IKVM.Attributes.HideFromJava]
			set
			{
				setValue("maxIdleTime", value);
			}
		}

		int WebSocket.maxTextMessageSize()
		{
			return getIntValue("maxTextMessageSize");
		}

		[global::IKVM.Attributes.HideFromJava]
		public int maxTextMessageSize
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return getIntValue("maxTextMessageSize");
			}
			[global::IKVM.Attributes.HideFromJava]
			set
			{
				setValue("maxTextMessageSize", value);
			}
		}

		BatchMode WebSocket.batchMode()
		{
			return (BatchMode)getValue("batchMode");
		}

		[global::IKVM.Attributes.HideFromJava]
		public BatchMode.__Enum batchMode
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				// Converts the stored BatchMode to the .NET enum by its ordinal, so __Enum members
				// must keep BatchMode's declaration order: ordinal 2 maps to the __Enum value 2.
				return (BatchMode.__Enum)((BatchMode)getValue("batchMode")).ordinal();
			}
			[global::IKVM.Attributes.HideFromJava]
			set
			{
				setValue("batchMode", value);
			}
		}
	}
}
