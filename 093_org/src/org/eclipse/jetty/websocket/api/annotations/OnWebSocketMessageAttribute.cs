/*
 * Marks a method through the OnWebSocketMessage annotation interface; it can only be applied to
 * methods, has no members of its own, and passes the OnWebSocketMessage class literal to the IKVM
 * annotation base.
 */
#pragma warning disable 1591

namespace org.eclipse.jetty.websocket.api.annotations
{
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.InnerClass("org.eclipse.jetty.websocket.api.annotations.$ProxyOnWebSocketMessage", global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.Implements(new string[] { "org.eclipse.jetty.websocket.api.annotations.OnWebSocketMessage" })]
	[System.AttributeUsage(System.AttributeTargets.Method)]
	public sealed class OnWebSocketMessageAttribute : global::ikvm.@internal.AnnotationAttributeBase, OnWebSocketMessage
	{
		// Hidden from IntelliSense; chaining to this() sets up the base before the definition
		// array is passed to setDefinition.
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public OnWebSocketMessageAttribute(object[] a) : this()
		{
			setDefinition(a);
		}

		public OnWebSocketMessageAttribute() : base(global::ikvm.@internal.ClassLiteral<OnWebSocketMessage>.Value)
		{
		}
	}
}
