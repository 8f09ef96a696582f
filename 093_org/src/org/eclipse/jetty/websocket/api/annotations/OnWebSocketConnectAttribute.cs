/*
 * Marks a method through the OnWebSocketConnect annotation interface; it can only be applied to
 * methods, has no members of its own, and passes the OnWebSocketConnect class literal to the IKVM
 * annotation base.
 */
#pragma warning disable 1591

namespace org.eclipse.jetty.websocket.api.annotations
{
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.InnerClass("org.eclipse.jetty.websocket.api.annotations.$ProxyOnWebSocketConnect", global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.Implements(new string[] { "org.eclipse.jetty.websocket.api.annotations.OnWebSocketConnect" })]
	[System.AttributeUsage(System.AttributeTargets.Method)]
	public sealed class OnWebSocketConnectAttribute : global::ikvm.@internal.AnnotationAttributeBase, OnWebSocketConnect
	{
		// Hidden from IntelliSense; chaining to this() sets up the base before the definition
		// array is passed to setDefinition.
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public OnWebSocketConnectAttribute(object[] a) : this()
		{
			setDefinition(a);
		}

		public OnWebSocketConnectAttribute() : base(global::ikvm.@internal.ClassLiteral<OnWebSocketConnect>.Value)
		{
		}
	}
}
