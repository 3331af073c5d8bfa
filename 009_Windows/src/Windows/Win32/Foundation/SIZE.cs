using System.CodeDom.Compiler;

#pragma warning disable CS0169, CS0649
namespace Windows.Win32.Foundation
{
	[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]

	public struct SIZE
	{
		public int cx;
		public int cy;

		/// <summary>Initializes a new instance of the <see cref="SIZE"/> struct.</summary>
		/// <param name="value">The value.</param>
		public SIZE(global::System.Drawing.Size value)
			: this(value.Width, value.Height)
		{
		}

		/// <summary>Initializes a new instance of the <see cref="SIZE"/> struct.</summary>
		/// <param name="width">The width.</param>
		/// <param name="height">The height.</param>
		public SIZE(int width, int height)
		{
			cx = width;
			cy = height;
		}

		/// <summary>Gets the width.</summary>
		public readonly int Width => cx;

		/// <summary>Gets the height.</summary>
		public readonly int Height => cy;

		/// <summary>Gets whether this size represents an empty area.</summary>
		public readonly bool IsEmpty => (cx == 0) && (cy == 0);

		/// <summary>Performs an implicit conversion from <see cref="SIZE"/> to <see cref="global::System.Drawing.Size"/>.</summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator global::System.Drawing.Size(SIZE value) => new global::System.Drawing.Size(value.cx, value.cy);

		/// <summary>Performs an implicit conversion from <see cref="global::System.Drawing.Size"/> to <see cref="SIZE"/>.</summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator SIZE(global::System.Drawing.Size value) => new SIZE(value);
	}
}

