using System;

namespace Intuit.Spc.Foundations.Subsystem.DataAccess.Entity
{
	/// <summary>
	/// Identifies one property of an entity type, and supplies the value that property holds
	/// before anything sets it.
	/// </summary>
	public abstract class SpcfPropertyId
	{
		/// <summary>
		/// Binds the id to the entity type that declares it and to the property's name.
		/// </summary>
		protected SpcfPropertyId(Type entityType, string name)
		{
			EntityType = entityType;
			Name = name;
		}

		/// <summary>The entity type that declares the property</summary>
		public Type EntityType { get; }

		/// <summary>The property's name</summary>
		public string Name { get; }

		/// <summary>
		/// The value the property holds before anything sets it
		/// </summary>
		public abstract object DefaultValue { get; }

		/// <summary>
		/// The definition that an entity's values are kept under; the id itself.
		/// </summary>
		public SpcfPropertyId PropertyDefinition
		{
			get { return this; }
		}
	}
}
