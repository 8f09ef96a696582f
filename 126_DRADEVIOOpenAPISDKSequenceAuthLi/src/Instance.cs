using System;
using System.Reflection;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary
{
	/// <summary>インスタンスクラスのメソッドを定義したクラスです。</summary>
	internal class Instance
	{
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public Instance() { }

		/// <summary>
		/// 当該クラスのタイプからインスタンスを作成します。
		/// </summary>
		/// <param name="name">タイプ</param>
		/// <returns>インスタンス</returns>
		public object Create(string name)
		{
			try
			{
				// A name without an assembly qualifier is resolved only in this assembly and
				// mscorlib.
				Type type = Type.GetType(name);
				if (type == null) { return null; }
				// This calls the public parameterless constructor; any failure, including none
				// existing, is caught and returns null.
				return type.InvokeMember(null, BindingFlags.CreateInstance, null, null, null);
			}
			catch { return null; }
		}

		/// <summary>
		/// インスタンスの配列から引数で渡された要素を取り出します。<para/>
		/// </summary>
		/// <param name="obj">インスタンスの配列</param>
		/// <returns>インスタンスの配列から引数で渡された要素</returns>
		public object[] Separate(object obj)
		{
			if (obj == null) { return null; }
			if (!obj.GetType().IsArray) { return null; }

			// Arrays of reference types are returned as they are; an array of a value type such
			// as int[] is copied into a new array of boxed elements.
			if (obj is object[]) { return (object[])obj; }
			object[] items = new object[((Array)obj).Length];
			Array.Copy((Array)obj, items, items.Length);
			return items;
		}
	}
}
