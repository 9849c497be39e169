using System;
using System.Collections.Generic;
using System.Reflection;
using Iesi.Collections.Generic;
using Intuit.Spc.Foundations.SubsystemSpecific.DataAccess.Util.Collection;
using NHibernate.Properties;

namespace Intuit.Spc.Foundations.SubsystemSpecific.Provider.Preferences
{
	/// <summary>
	/// NHibernate property accessor for the PreferencesData set of Preferences.
	/// </summary>
	public sealed class PreferencesPropertyAccessor : IPropertyAccessor
	{
		/// <summary>
		/// This is the only property name the accessor serves. The match is exact, since CompareTo
		/// returns 0 only for an equal string.
		/// </summary>
		private static readonly string PreferencesDataSetPropertyName = "PreferencesDataSet";

		/// <exception cref="NHibernate.PropertyNotFoundException">
		/// Thrown when the (class, property) pair could not be
		/// resolved to a getter in the accessor strategy.
		/// </exception>
		public IGetter GetGetter(Type type, string propertyName)
		{
			// The same getter instance is returned for every type, because this accessor handles
			// only the one property.
			if (PreferencesDataSetPropertyName.CompareTo(propertyName) == 0)
				return sPreferencesDataGetter;
			
			// Any other property name is rejected, so this accessor can be mapped only to the data
			// set.
			throw new NHibernate.PropertyNotFoundException(type, propertyName);
		}

		/// <exception cref="NHibernate.PropertyNotFoundException">
		/// Thrown when the (class, property) pair could not be
		/// resolved to a setter in the accessor strategy.
		/// </exception>
		public ISetter GetSetter(Type type, string propertyName)
		{
			if (PreferencesDataSetPropertyName.CompareTo(propertyName) == 0)
				return sPreferencesDataSetter;
			
			throw new NHibernate.PropertyNotFoundException(type, propertyName);
		}

		/// <summary>
		/// The getter and setter are this accessor's own code, not reflection, so NHibernate's
		/// reflection optimizer cannot stand in for them.
		/// </summary>
		public bool CanAccessThroughReflectionOptimizer
		{
			get { return false; }
		}

		private static readonly PreferencesDataGetter sPreferencesDataGetter =
			new PreferencesDataGetter();
		private static readonly PreferencesDataSetter sPreferencesDataSetter =
			new PreferencesDataSetter();

		/// <summary>
		/// Serializable lets the getter be serialized along with any mapping metadata that holds
		/// it.
		/// </summary>
		[Serializable]
		public sealed class PreferencesDataGetter : IGetter
		{
			internal PreferencesDataGetter()
			{}
	
			public object Get(object target)
			{
				// The target must be a Preferences instance, or the cast throws
				// InvalidCastException.
				SpcfDataSetImpl<PreferencesData> dataSet =
					(SpcfDataSetImpl<PreferencesData>)
						((Preferences) target).PreferencesDataCollection;

				// The plain set built from the read-only collection is what the ORM reads, which
				// matches ReturnType. If the collection is null, the result is null.
				return dataSet != null ? dataSet.ToSpecific() : null;
			}

			public object GetForInsert(object owner, System.Collections.IDictionary mergeMap,
				NHibernate.Engine.ISessionImplementor session)
			{
				return Get(owner);
			}

			public MethodInfo Method
			{
				// No reflected member backs this getter, so Method and PropertyName are both null.
				get { return null; }
			}

			public string PropertyName
			{
				get { return null; }
			}

			public Type ReturnType
			{
				get { return typeof (ISet<PreferencesData>); }
			}
		}
		
		[Serializable]
		public sealed class PreferencesDataSetter : ISetter
		{
			internal PreferencesDataSetter()
			{}
			
			public void Set(object target, object value)
			{
				// The set from the ORM is wrapped and then assigned through PreferencesDataSet,
				// whose setter attaches the element type parameters.
				((Preferences) target).PreferencesDataSet =
					new SpcfDataSetImpl<PreferencesData>((ISet<PreferencesData>) value);
			}

			public MethodInfo Method
			{
				get { return null; }
			}

			public string PropertyName
			{
				get { return null; }
			}
		}
	}
}
