using System;

namespace Intuit.Spc.Foundations.Portability.Reflect
{
	/// <summary>
	/// Describes a type, such as the element type of a parameterized type.
	/// </summary>
	public sealed class SpcfClass
	{
		private SpcfClass(Type type)
		{
			Type = type;
		}

		/// <summary>The type described</summary>
		public Type Type { get; }

		/// <summary>
		/// Creates the description of the given type.
		/// </summary>
		public static SpcfClass CreateInstance(Type type)
		{
			return new SpcfClass(type);
		}
	}
}
