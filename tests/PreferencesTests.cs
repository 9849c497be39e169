/*
 * Checks the entity classes in memory only: property values before and after setting, the link
 * between a record and its version, and how entries join and leave a record.
 */
using System.Linq;
using Intuit.Spc.Foundations.SubsystemSpecific.Provider.Preferences;
using Xunit;
using PreferencesRecord = Intuit.Spc.Foundations.SubsystemSpecific.Provider.Preferences.Preferences;

namespace Preferences.Tests
{
	/// <summary>
	/// The entities on their own, with no database.
	/// </summary>
	public class PreferencesTests
	{
		[Fact]
		public void RecordKeepsItsValuesAndLinksToItsVersion()
		{
			var record = new PreferencesRecord();
			// Before any set, the type id reads as 0 and every reference property as null.
			Assert.Equal(0, record.PreferencesTypeId);
			Assert.Null(record.PreferencesId);
			Assert.Null(record.GlobalIdentityId);
			Assert.Null(record.PreferencesRealmId);
			Assert.Null(record.PreferencesVersion);

			record.PreferencesId = "p1";
			record.PreferencesTypeId = 7;
			record.GlobalIdentityId = "g1";
			record.PreferencesRealmId = "r1";
			var version = new PreferencesVersion { PreferencesId = "p1", CurrentVersionId = "v2", Preferences = record };
			record.PreferencesVersion = version;

			Assert.Equal("p1", record.PreferencesId);
			Assert.Equal(7, record.PreferencesTypeId);
			Assert.Equal("g1", record.GlobalIdentityId);
			Assert.Equal("r1", record.PreferencesRealmId);
			Assert.Same(version, record.PreferencesVersion);
			Assert.Same(record, version.Preferences);
			Assert.Equal("v2", version.CurrentVersionId);
		}

		[Fact]
		public void EntriesAreAddedAndRemovedInTheRecordsOwnSet()
		{
			var record = new PreferencesRecord();
			var other = new PreferencesRecord();
			var color = new PreferencesData { FieldKey = "color", FieldValueString = "blue", SerializedFieldValue = "s:blue" };
			var size = new PreferencesData { FieldKey = "size", FieldValueString = "12" };

			record.AddPreferencesData(color);
			record.AddPreferencesData(size);

			// Sorted by key because set enumeration order is not fixed.
			Assert.Equal(new[] { color, size }, record.PreferencesDataCollection.OrderBy(d => d.FieldKey));
			// Adding an entry also points the entry back at the record.
			Assert.Same(record, color.Preferences);
			Assert.Same(record, size.Preferences);
			Assert.Equal("s:blue", color.SerializedFieldValue);
			// The second record stays empty, so each record holds its own set of entries.
			Assert.Empty(other.PreferencesDataCollection);

			record.RemovePreferencesData(color);

			// After removal only size is left, so the removal affects only the entry passed in.
			Assert.Equal(new[] { size }, record.PreferencesDataCollection);
		}
	}
}
