namespace Intuit.Spc.Foundations.Portability.Reflect
{
	/// <summary>
	/// A type that carries the types it is parameterized with.
	/// </summary>
	public interface ISpcfParameterizedType
	{
		/// <summary>The type parameters</summary>
		SpcfClass[] TypeParams { get; set; }
	}
}
