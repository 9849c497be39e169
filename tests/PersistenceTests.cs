/*
 * Each test gets a fresh SQLite file in the temp directory. The constructor builds a session
 * factory that creates the schema there, tests save records through Save in one committed
 * transaction, and Dispose closes the factory and deletes the file. Records are read back in a
 * separate session, so the checks depend on what reached the database rather than on objects still
 * in memory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Intuit.Spc.Foundations.SubsystemSpecific.Provider.Preferences;
using NHibernate;
using PreferencesExample;
using Xunit;
using PreferencesRecord = Intuit.Spc.Foundations.SubsystemSpecific.Provider.Preferences.Preferences;

namespace Preferences.Tests
{
	/// <summary>
	/// Records stored in a SQLite file and loaded back through the example's NHibernate set-up.
	/// </summary>
	public sealed class PersistenceTests : IDisposable
	{
		/// <summary>
		/// xUnit creates one class instance per test, so the new GUID gives each test its own file
		/// and tables.
		/// </summary>
		private readonly string mDatabaseFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
		private readonly ISessionFactory mFactory;

		public PersistenceTests()
		{
			// BuildSessionFactory creates the schema in the file, so each test starts with empty
			// tables.
			mFactory = Program.BuildSessionFactory(mDatabaseFile);
		}

		public void Dispose()
		{
			mFactory.Dispose();
			File.Delete(mDatabaseFile);
		}

		private void Save(PreferencesRecord record)
		{
			using (ISession session = mFactory.OpenSession())
			using (ITransaction transaction = session.BeginTransaction())
			{
				// Nothing reaches the file unless Commit runs; disposing an uncommitted
				// transaction rolls it back.
				session.Save(record);
				transaction.Commit();
			}
		}

		private static PreferencesRecord NewRecord()
		{
			// Tests load the record back by the fixed id "p1"; the "size" entry leaves
			// SerializedFieldValue unset.
			var record = new PreferencesRecord { PreferencesId = "p1", PreferencesTypeId = 3, GlobalIdentityId = "g1", PreferencesRealmId = "r1" };
			record.PreferencesVersion = new PreferencesVersion { CurrentVersionId = "v1", Preferences = record };
			record.AddPreferencesData(new PreferencesData { FieldKey = "color", FieldValueString = "blue", SerializedFieldValue = "s:blue" });
			record.AddPreferencesData(new PreferencesData { FieldKey = "size", FieldValueString = "12" });
			return record;
		}

		[Fact]
		public void RecordWithEntriesAndVersionComesBackInANewSession()
		{
			Save(NewRecord());

			using (ISession session = mFactory.OpenSession())
			{
				PreferencesRecord loaded = session.Get<PreferencesRecord>("p1");
				Assert.Equal(3, loaded.PreferencesTypeId);
				Assert.Equal("g1", loaded.GlobalIdentityId);
				Assert.Equal("r1", loaded.PreferencesRealmId);
				Assert.Equal("p1", loaded.PreferencesVersion.PreferencesId);
				Assert.Equal("v1", loaded.PreferencesVersion.CurrentVersionId);
				// Within one session NHibernate hands out one instance per id, so the version's
				// back-reference must be the loaded record itself.
				Assert.Same(loaded, loaded.PreferencesVersion.Preferences);
				// Entries are flattened and sorted because set order is not fixed; the unset
				// serialized value of size concatenates as nothing, giving "size=12=".
				Assert.Equal(new[] { "color=blue=s:blue", "size=12=" },
					loaded.PreferencesDataCollection.Select(d => d.FieldKey + "=" + d.FieldValueString + "=" + d.SerializedFieldValue).OrderBy(s => s));
				Assert.All(loaded.PreferencesDataCollection, d => Assert.Same(loaded, d.Preferences));
			}
		}

		[Fact]
		public void RemovedEntryStaysRemovedOnceCommitted()
		{
			Save(NewRecord());
			using (ISession session = mFactory.OpenSession())
			using (ITransaction transaction = session.BeginTransaction())
			{
				PreferencesRecord loaded = session.Get<PreferencesRecord>("p1");
				// The removal runs on a loaded record in its own transaction, and the next session
				// checks that the commit deleted the row.
				loaded.RemovePreferencesData(loaded.PreferencesDataCollection.Single(d => d.FieldKey == "color"));
				transaction.Commit();
			}

			using (ISession session = mFactory.OpenSession())
				Assert.Equal(new[] { "size" }, session.Get<PreferencesRecord>("p1").PreferencesDataCollection.Select(d => d.FieldKey));
		}

		[Fact]
		public void AccessorGivesBackTheSetItWasHandedAndServesNothingElse()
		{
			var accessor = new PreferencesPropertyAccessor();
			var record = new PreferencesRecord();
			var set = new HashSet<PreferencesData>();
			// The test expects the accessor to return the very set handed to it under
			// PreferencesDataSet, and to throw for the name PreferencesData.
			accessor.GetSetter(typeof(PreferencesRecord), "PreferencesDataSet").Set(record, set);
			Assert.Same(set, accessor.GetGetter(typeof(PreferencesRecord), "PreferencesDataSet").Get(record));

			Assert.Throws<PropertyNotFoundException>(() => accessor.GetGetter(typeof(PreferencesRecord), "PreferencesData"));
			Assert.Throws<PropertyNotFoundException>(() => accessor.GetSetter(typeof(PreferencesRecord), "PreferencesData"));
		}
	}
}
