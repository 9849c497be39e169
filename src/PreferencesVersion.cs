/*
 * Defines the PreferencesVersion entity, which pairs a PreferencesId with a CurrentVersionId and
 * refers back to a Preferences through its Preferences property. Its values live in base-class
 * property storage keyed by the static PreferencesVersionPropertyId definitions. They are read
 * through GetPropertyImplementation and written through SetPropertyImplementation. Preferences
 * exposes an instance of this type through its own PreferencesVersion property, whose default is
 * null.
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
	/// PreferencesVersion Container Entity
	/// </summary>
	public class PreferencesVersion : SpcfEntity 
	{
		#region Property Definitions

		/// <summary>
		/// Internal property id container for class PreferencesVersion.
		/// </summary>
		public sealed class PreferencesVersionPropertyId : SpcfPropertyId 
		{
			/// <summary>
			/// Default value specified for property "property definitions"
			/// </summary>
			public override object DefaultValue 
			{
				// All three ids default to null; Preferences has no branch and reaches the final
				// return.
				get 
				{
					if (this == PreferencesId)
						return null;
					if (this == CurrentVersionId)
						return null;
					return null;
				}
			}

			/// <summary>PreferencesId property definition</summary>
			public static readonly PreferencesVersionPropertyId PreferencesId = 
				new PreferencesVersionPropertyId("PreferencesId");
			/// <summary>CurrentVersionId property definition</summary>
			public static readonly PreferencesVersionPropertyId CurrentVersionId = 
				new PreferencesVersionPropertyId("CurrentVersionId");
			/// <summary>Preferences property definition</summary>
			public static PreferencesVersionPropertyId Preferences = 
				new PreferencesVersionPropertyId("Preferences");

			/// <summary>
			/// Private, so the three static fields are the only ids; each binds its name to the
			/// PreferencesVersion type.
			/// </summary>
			private PreferencesVersionPropertyId(string name) : base(typeof(PreferencesVersion), name) { }
		}
		#endregion

		#region Property/Relationship Definitions
		#endregion

		#region Timestamp Definitions

		#endregion

		#region Virtuals: PreferencesId
		/// <summary>
		/// Get PreferencesId
		/// </summary>
		public virtual string PreferencesId
		{
			get
			{
				// Held as its own string; setting the Preferences property does not update it, and
				// setting it does not update that entity's id.
				return (string) (GetPropertyImplementation(PreferencesVersionPropertyId.PreferencesId.PropertyDefinition));
			}
			set
			{
				SetPropertyImplementation(PreferencesVersionPropertyId.PreferencesId.PropertyDefinition, value);
			}
		}
		#endregion
		#region Virtuals: CurrentVersionId
		/// <summary>
		/// Get CurrentVersionId
		/// </summary>
		public virtual string CurrentVersionId
		{
			get
			{
				return (string) (GetPropertyImplementation(PreferencesVersionPropertyId.CurrentVersionId.PropertyDefinition));
			}
			set
			{
				SetPropertyImplementation(PreferencesVersionPropertyId.CurrentVersionId.PropertyDefinition, value);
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
				return (Preferences) (GetPropertyImplementation(PreferencesVersionPropertyId.Preferences.PropertyDefinition));
			}
			set
			{
				// Setting this does not set the Preferences entity's PreferencesVersion; each side
				// is assigned on its own.
				SetPropertyImplementation(PreferencesVersionPropertyId.Preferences.PropertyDefinition, value);
			}
		}
		#endregion
	}
}
