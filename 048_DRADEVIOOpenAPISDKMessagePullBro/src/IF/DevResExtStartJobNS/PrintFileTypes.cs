namespace DRADEVIO.OpenAPISDK.MessagePullBrowser1_0Library.IF.DevResExtStartJobNS
{
	/// <summary>
	/// 印刷ファイルデータタイプです。
	/// </summary>
	public enum PrintFileTypes
	{
		/// <summary>
		/// ファイルは出力しません。
		/// </summary>
		NoOutput = -1,

		/// <summary>
		/// 未定義です。
		/// </summary>
		Undefine = 0,

		/// <summary>
		/// Hewlett Packardにより開発されたプリンタ記述言語です。
		/// </summary>
		PCL = 1,

		/// <summary>
		/// Adobe社の開発したコンピュータのためのページ記述言語です。
		/// </summary>
		POSTSCRIPT = 2,

		/// <summary>
		/// Hewlett Packardおよび富士ゼロックス両社にて，共同開発したページ記述言語です。
		/// </summary>
		PCLXL = 3,

		/// <summary>
		/// Adobe社の開発した表示用のページ記述言語です。
		/// </summary>
		PDF = 4,

		/// <summary>
		/// Adobe社の開発した画像ファイル。非圧縮、LZW圧縮、JPEG圧縮された画像を格納できます。
		/// </summary>
		TIFF = 5,

		/// <summary>
		/// 国際標準化機構の発行したコード化形式規格の一つで、静止画像データに対して高い効率で圧縮を行う手法のひとつです。
		/// </summary>
		JPEG = 6,

		/// <summary>
		/// Microsoft社によって開発された、ページ記述言語の一つです。
		/// </summary>
		XPS = 7,
	}
}
