/*
 * Defines the Preferences entity, whose scalar values and child PreferencesData set are not held
 * in fields. They are read and written through the base class's GetPropertyImplementation and
 * SetPropertyImplementation, keyed by the static definitions of the nested PreferencesPropertyId.
 * Those ids also supply the value each property starts with, including a typed data set for the
 * children. Callers see the children only through a read-only view and change them through
 * AddPreferencesData and RemovePreferencesData. PreferencesPropertyAccessor reads and replaces the
 * whole set for NHibernate through PreferencesDataCollection and PreferencesDataSet.
 */
using Intuit.Spc.Foundations.Portability.Collections;
using Intuit.Spc.Foundations.Portability.Reflect;
using Intuit.Spc.Foundations.Subsystem.DataAccess.Entity;
using Intuit.Spc.Foundations.Subsystem.DataAccess.Util.Collection;
using Iesi.Collections.Generic;
using NHibernate;
using NHibernate.Engine;
using NHibernate.Mapping;
using NHibernate.Properties;

namespace Intuit.Spc.Foundations.SubsystemSpecific.Provider.Preferences
{
	/// <summary>
	/// Preferences Container Entity
	/// </summary>
	public class Preferences : SpcfEntity 
	{
		#region Property Definitions

		/// <summary>
		/// Internal property id container for class Preferences.
		/// </summary>
		public sealed class PreferencesPropertyId : SpcfPropertyId 
		{
			/// <summary>
			/// Default value specified for property "property definitions"
			/// </summary>
			public override object DefaultValue 
			{
				// Picks the default by reference comparison against the static ids;
				// PreferencesVersion matches no branch and so falls through to the final null.
				get 
				{
					// Defaults to a boxed 0 rather than null because the PreferencesTypeId getter
					// unboxes to int, and unboxing null would throw.
					if (this == PreferencesTypeId)
						return 0;
					if (this == GlobalIdentityId)
						return null;
					if (this == PreferencesRealmId)
						return null;
					if (this == PreferencesId)
						return null;
					// The children default to a data set made by SpcfDataSetFactory with the same
					// type parameters that the PreferencesDataSet setter applies.
					if (this == PreferencesData)
						return SpcfDataSetFactory.CreateInstance<PreferencesData>(sPreferencesDataTypeParams);
					return null;
				}
			}

			/// <summary>PreferencesTypeId property definition</summary>
			public static readonly PreferencesPropertyId PreferencesTypeId = 
				new PreferencesPropertyId("PreferencesTypeId");
			/// <summary>GlobalIdentityId property definition</summary>
			public static readonly PreferencesPropertyId GlobalIdentityId = 
				new PreferencesPropertyId("GlobalIdentityId");
			/// <summary>PreferencesRealmId property definition</summary>
			public static readonly PreferencesPropertyId PreferencesRealmId = 
				new PreferencesPropertyId("PreferencesRealmId");
			/// <summary>PreferencesId property definition</summary>
			public static readonly PreferencesPropertyId PreferencesId = 
				new PreferencesPropertyId("PreferencesId");
			/// <summary>PreferencesData property definition</summary>
			public static PreferencesPropertyId PreferencesData = 
				new PreferencesPropertyId("PreferencesData");
			/// <summary>PreferencesVersion property definition</summary>
			public static PreferencesPropertyId PreferencesVersion = 
				new PreferencesPropertyId("PreferencesVersion");

			/// <summary>
			/// Private, so the six static fields are the only ids; each binds its name to the
			/// Preferences type through the base constructor.
			/// </summary>
			private PreferencesPropertyId(string name) : base(typeof(Preferences), name) { }
		}
		#endregion

		#region Property/Relationship Definitions
		/// <summary>
		/// One-element type parameter list naming PreferencesData, used both for the default
		/// children set and for every set assigned through PreferencesDataSet.
		/// </summary>
		internal static readonly SpcfClass[] sPreferencesDataTypeParams =
			new SpcfClass[]
				{
					SpcfClass.CreateInstance(typeof(PreferencesData))
				};
		#endregion

		#region Timestamp Definitions

		#endregion

		#region Virtuals: PreferencesType
		/// <summary>
		/// Get PreferencesTypeId
		/// </summary>
		public virtual int PreferencesTypeId
		{
			get
			{
				// The cast unboxes the stored value, so it relies on the default of 0 when nothing
				// has been set.
				return (int) (GetPropertyImplementation(PreferencesPropertyId.PreferencesTypeId.PropertyDefinition));
			}
			set
			{
				SetPropertyImplementation(PreferencesPropertyId.PreferencesTypeId.PropertyDefinition, value);
			}
		}
		#endregion
		#region Virtuals: GlobalIdentity
		/// <summary>
		/// Get GlobalIdentityId
		/// </summary>
		public virtual string GlobalIdentityId
		{
			get
			{
				return (string) (GetPropertyImplementation(PreferencesPropertyId.GlobalIdentityId.PropertyDefinition));
			}
			set
			{
				SetPropertyImplementation(PreferencesPropertyId.GlobalIdentityId.PropertyDefinition, value);
			}
		}
		#endregion
		#region Virtuals: PreferencesRealm
		/// <summary>
		/// Get PreferencesRealmId
		/// </summary>
		public virtual string PreferencesRealmId
		{
			get
			{
				return (string) (GetPropertyImplementation(PreferencesPropertyId.PreferencesRealmId.PropertyDefinition));
			}
			set
			{
				SetPropertyImplementation(PreferencesPropertyId.PreferencesRealmId.PropertyDefinition, value);
			}
		}
		#endregion
		#region Virtuals: PreferencesId
		/// <summary>
		/// Get PreferencesId
		/// </summary>
		public virtual string PreferencesId
		{
			get
			{
				return (string) (GetPropertyImplementation(PreferencesPropertyId.PreferencesId.PropertyDefinition));
			}
			set
			{
				SetPropertyImplementation(PreferencesPropertyId.PreferencesId.PropertyDefinition, value);
			}
		}
		#endregion
		#region Virtuals: PreferencesVersion
		/// <summary>
		/// Get PreferencesVersion
		/// </summary>
		public virtual PreferencesVersion PreferencesVersion
		{
			get
			{
				// No branch in DefaultValue covers this id, so this returns null until a version
				// is assigned.
				return (PreferencesVersion) (GetPropertyImplementation(PreferencesPropertyId.PreferencesVersion.PropertyDefinition));
			}
			set
			{
				SetPropertyImplementation(PreferencesPropertyId.PreferencesVersion.PropertyDefinition, value);
			}
		}
		#endregion
		#region Virtuals: PreferencesData
		/// <summary>
		/// Get PreferencesData
		/// </summary>
		internal virtual ISpcfDataSet<PreferencesData> PreferencesDataSet
		{
			get
			{
				// Internal and modifiable, unlike PreferencesDataCollection, which wraps the same
				// stored set in a read-only view.
				return (ISpcfDataSet<PreferencesData>) (GetPropertyImplementation(PreferencesPropertyId.
					PreferencesData.PropertyDefinition));
			}
			// The value must be non-null and implement ISpcfParameterizedType, or the cast throws;
			// its type parameters are overwritten before storing. PreferencesPropertyAccessor's
			// setter calls this with a new SpcfDataSetImpl wrapping the set NHibernate supplies.
			set
			{
				((ISpcfParameterizedType) value).TypeParams =
					sPreferencesDataTypeParams;
				SetPropertyImplementation(PreferencesPropertyId.PreferencesData.PropertyDefinition, value);
			}
		}

		/// <summary>
		/// Get read-only collection of PreferencesData
		/// </summary>
		public virtual ISpcfUnmodifiableDataSet<PreferencesData> PreferencesDataCollection
		{
			get
			{
				// Casts the stored set to ISpcfUnmodifiableDataSet and returns its read-only view;
				// the accessor's getter casts this result to SpcfDataSetImpl and calls ToSpecific
				// to hand NHibernate the set.
				return ((ISpcfUnmodifiableDataSet<PreferencesData>) PreferencesDataSet).UnmodifiableDataSet;
			}
		}

		/// <summary>
		/// Add the passed-in PreferencesData to the collection
		/// </summary>
		public virtual void AddPreferencesData(PreferencesData preferencesData)
		{
			// The back-reference is set before the child joins the set, so every child added here
			// points at this Preferences.
			preferencesData.Preferences = this;
			PreferencesDataSet.Add(preferencesData);
		}

		/// <summary>
		/// Remove the passed-in PreferencesData from the collection
		/// </summary>
		public virtual void RemovePreferencesData(PreferencesData preferencesData)
		{
			// Only removes from the set; the child's Preferences reference is left as it was.
			PreferencesDataSet.Remove(preferencesData);
		}
		#endregion
	}
}
