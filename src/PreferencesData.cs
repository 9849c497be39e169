/*
 * Defines the PreferencesData entity, a child of Preferences holding one keyed value as FieldKey
 * plus SerializedFieldValue and FieldValueString. As in Preferences, each value lives in
 * base-class property storage keyed by a static PreferencesDataPropertyId. The values are read
 * through GetPropertyImplementation and written through SetPropertyImplementation. The Preferences
 * property is the back-reference that Preferences.AddPreferencesData assigns before adding the
 * child to its set.
 */
using Intuit.Spc.Foundations.Portability.Collections;
using Intuit.Spc.Foundations.Portability.Reflect;
using Intuit.Spc.Foundations.Subsystem.DataAccess.Entity;
using NHibernate;
using NHibernate.Engine;
using NHibernate.Mapping;
using NHibernate.Properties;

namespace Intuit.Spc.Foundations.SubsystemSpecific.Provider.Preferences
{
	/// <summary>
	/// PreferencesData Container Entity
	/// </summary>
	public class PreferencesData : SpcfEntity 
	{
		#region Property Definitions

		/// <summary>
		/// Internal property id container for class PreferencesData.
		/// </summary>
		public sealed class PreferencesDataPropertyId : SpcfPropertyId 
		{
			/// <summary>
			/// Default value specified for property "property definitions"
			/// </summary>
			public override object DefaultValue 
			{
				// Every id defaults to null, including Preferences, which has no branch, so a new
				// instance has no key, values or owner until they are assigned.
				get 
				{
					if (this == FieldKey)
						return null;
					if (this == SerializedFieldValue)
						return null;
					if (this == FieldValueString)
						return null;
					return null;
				}
			}

			/// <summary>FieldKey property definition</summary>
			public static readonly PreferencesDataPropertyId FieldKey = 
				new PreferencesDataPropertyId("FieldKey");
			/// <summary>SerializedFieldValue property definition</summary>
			public static readonly PreferencesDataPropertyId SerializedFieldValue = 
				new PreferencesDataPropertyId("SerializedFieldValue");
			/// <summary>FieldValueString property definition</summary>
			public static readonly PreferencesDataPropertyId FieldValueString = 
				new PreferencesDataPropertyId("FieldValueString");
			/// <summary>Preferences property definition</summary>
			public static PreferencesDataPropertyId Preferences = 
				new PreferencesDataPropertyId("Preferences");

			/// <summary>
			/// Private, so the four static fields are the only ids; each ties its name to the
			/// PreferencesData type.
			/// </summary>
			private PreferencesDataPropertyId(string name) : base(typeof(PreferencesData), name) { }
		}
		#endregion

		#region Property/Relationship Definitions
		#endregion

		#region Timestamp Definitions

		#endregion

		#region Virtuals: FieldKey
		/// <summary>
		/// Get FieldKey
		/// </summary>
		public virtual string FieldKey
		{
			get
			{
				return (string) (GetPropertyImplementation(PreferencesDataPropertyId.FieldKey.PropertyDefinition));
			}
			set
			{
				SetPropertyImplementation(PreferencesDataPropertyId.FieldKey.PropertyDefinition, value);
			}
		}
		#endregion
		#region Virtuals: SerializedFieldValue
		/// <summary>
		/// Get SerializedFieldValue
		/// </summary>
		public virtual string SerializedFieldValue
		{
			get
			{
				// The string casts in these getters accept null, which matches the null defaults.
				return (string) (GetPropertyImplementation(PreferencesDataPropertyId.SerializedFieldValue.PropertyDefinition));
			}
			set
			{
				SetPropertyImplementation(PreferencesDataPropertyId.SerializedFieldValue.PropertyDefinition, value);
			}
		}
		#endregion
		#region Virtuals: FieldValueString
		/// <summary>
		/// Get FieldValueString
		/// </summary>
		public virtual string FieldValueString
		{
			get
			{
				return (string) (GetPropertyImplementation(PreferencesDataPropertyId.FieldValueString.PropertyDefinition));
			}
			set
			{
				SetPropertyImplementation(PreferencesDataPropertyId.FieldValueString.PropertyDefinition, value);
			}
		}
		#endregion
		#region Virtuals: Preferences
		/// <summary>
		/// Get Preferences
		/// </summary>
		public virtual Preferences Preferences
		{
			get
			{
				// Holds the owning Preferences; Preferences.RemovePreferencesData does not clear
				// it.
				return (Preferences) (GetPropertyImplementation(PreferencesDataPropertyId.Preferences.PropertyDefinition));
			}
			set
			{
				// Assigned by Preferences.AddPreferencesData; setting it directly does not add
				// this child to that owner's set.
				SetPropertyImplementation(PreferencesDataPropertyId.Preferences.PropertyDefinition, value);
			}
		}
		#endregion
	}
}
