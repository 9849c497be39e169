using System.Collections.Generic;
using Intuit.Spc.Foundations.Portability.Collections;
using Intuit.Spc.Foundations.Portability.Reflect;
using Intuit.Spc.Foundations.SubsystemSpecific.DataAccess.Util.Collection;

namespace Intuit.Spc.Foundations.Subsystem.DataAccess.Util.Collection
{
	/// <summary>
	/// Builds data sets.
	/// </summary>
	public static class SpcfDataSetFactory
	{
		/// <summary>
		/// A new, empty data set with the given type parameters
		/// </summary>
		public static ISpcfDataSet<T> CreateInstance<T>(SpcfClass[] typeParams)
		{
			return new SpcfDataSetImpl<T>(new HashSet<T>()) { TypeParams = typeParams };
		}
	}
}
