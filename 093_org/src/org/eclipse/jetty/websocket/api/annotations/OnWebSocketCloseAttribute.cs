/*
 * Marks a method through the OnWebSocketClose annotation interface; it can only be applied to
 * methods, carries no settings, and passes the OnWebSocketClose class literal to the IKVM
 * annotation base.
 */
#pragma warning disable 1591

namespace org.eclipse.jetty.websocket.api.annotations
{
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.InnerClass("org.eclipse.jetty.websocket.api.annotations.$ProxyOnWebSocketClose", global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.Implements(new string[] { "org.eclipse.jetty.websocket.api.annotations.OnWebSocketClose" })]
	[System.AttributeUsage(System.AttributeTargets.Method)]
	public sealed class OnWebSocketCloseAttribute : global::ikvm.@internal.AnnotationAttributeBase, OnWebSocketClose
	{
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public OnWebSocketCloseAttribute(object[] a) : this()
		{
			// Runs only after this() has given the base its class literal, then hands the raw
			// array to setDefinition unchanged.
			setDefinition(a);
		}

		public OnWebSocketCloseAttribute() : base(global::ikvm.@internal.ClassLiteral<OnWebSocketClose>.Value)
		{
		}
	}
}
