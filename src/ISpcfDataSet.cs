namespace Intuit.Spc.Foundations.Portability.Collections
{
	/// <summary>
	/// A set of entries that can be changed.
	/// </summary>
	public interface ISpcfDataSet<T>
	{
		/// <summary>Adds the item; false if it was already in the set</summary>
		bool Add(T item);

		/// <summary>Removes the item; false if it was not in the set</summary>
		bool Remove(T item);
	}
}
