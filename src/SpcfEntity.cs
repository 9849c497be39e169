using System.Collections.Generic;

namespace Intuit.Spc.Foundations.Subsystem.DataAccess.Entity
{
	/// <summary>
	/// Base of the entities: each record keeps its own property values, by property definition.
	/// </summary>
	public abstract class SpcfEntity
	{
		private readonly Dictionary<SpcfPropertyId, object> mValues =
			new Dictionary<SpcfPropertyId, object>();

		/// <summary>
		/// Gives the value last stored under the definition. Before any set, the definition's
		/// default is read once and kept, so later reads return that same value.
		/// </summary>
		protected object GetPropertyImplementation(SpcfPropertyId definition)
		{
			object value;
			if (!mValues.TryGetValue(definition, out value))
			{
				value = definition.DefaultValue;
				mValues[definition] = value;
			}
			return value;
		}

		/// <summary>
		/// Stores the value under the definition.
		/// </summary>
		protected void SetPropertyImplementation(SpcfPropertyId definition, object value)
		{
			mValues[definition] = value;
		}
	}
}
