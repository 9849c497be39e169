using System.Collections;
using System.Collections.Generic;
using Intuit.Spc.Foundations.Portability.Collections;
using Intuit.Spc.Foundations.Portability.Reflect;

namespace Intuit.Spc.Foundations.SubsystemSpecific.DataAccess.Util.Collection
{
	/// <summary>
	/// Data set over the set its constructor takes. Every change goes to that set, and
	/// ToSpecific gives that same set object back.
	/// </summary>
	public class SpcfDataSetImpl<T> : ISpcfDataSet<T>, ISpcfUnmodifiableDataSet<T>, ISpcfParameterizedType
	{
		private readonly ISet<T> mSet;

		/// <summary>
		/// Wraps the given set.
		/// </summary>
		public SpcfDataSetImpl(ISet<T> set)
		{
			mSet = set;
		}

		/// <summary>The element type parameters</summary>
		public SpcfClass[] TypeParams { get; set; }

		/// <summary>
		/// This data set, seen through an interface that offers no way to change it
		/// </summary>
		public ISpcfUnmodifiableDataSet<T> UnmodifiableDataSet
		{
			get { return this; }
		}

		/// <summary>Adds the item to the wrapped set</summary>
		public bool Add(T item)
		{
			return mSet.Add(item);
		}

		/// <summary>Removes the item from the wrapped set</summary>
		public bool Remove(T item)
		{
			return mSet.Remove(item);
		}

		/// <summary>
		/// The wrapped set itself
		/// </summary>
		public ISet<T> ToSpecific()
		{
			return mSet;
		}

		/// <summary>Enumerates the wrapped set</summary>
		public IEnumerator<T> GetEnumerator()
		{
			return mSet.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
