using System.Collections.Generic;

namespace Intuit.Spc.Foundations.Portability.Collections
{
	/// <summary>
	/// A set of entries that can be read but offers no way to change them.
	/// </summary>
	public interface ISpcfUnmodifiableDataSet<T> : IEnumerable<T>
	{
		/// <summary>The read-only view of the set</summary>
		ISpcfUnmodifiableDataSet<T> UnmodifiableDataSet { get; }
	}
}
