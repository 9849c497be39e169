using System;
using System.Linq;
using Intuit.Spc.Foundations.SubsystemSpecific.Provider.Preferences;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Dialect;
using NHibernate.Driver;
using NHibernate.Tool.hbm2ddl;

namespace PreferencesExample
{
	/// <summary>
	/// Stores one Preferences record with its version and data entries in a SQLite file through
	/// NHibernate, then loads it in a new session and prints it.
	/// </summary>
	public static class Program
	{
		/// <summary>
		/// Configures NHibernate on the SQLite file with the library's mapping, and creates the
		/// schema there anew.
		/// </summary>
		public static ISessionFactory BuildSessionFactory(string databaseFile)
		{
			Configuration configuration = new Configuration();
			configuration.DataBaseIntegration(db =>
			{
				db.Dialect<SQLiteDialect>();
				db.Driver<SQLite20Driver>();
				db.ConnectionString = "Data Source=" + databaseFile;
			});
			configuration.AddAssembly(typeof(Preferences).Assembly);
			new SchemaExport(configuration).Create(false, true);
			return configuration.BuildSessionFactory();
		}

		public static int Main(string[] args)
		{
			if (args.Length < 2 || args.Skip(2).Any(arg => !arg.Contains('=')))
			{
				Console.Error.WriteLine("usage: PreferencesExample DATABASE-FILE PREFERENCES-ID [KEY=VALUE ...]");
				return 1;
			}

			Preferences record = new Preferences { PreferencesId = args[1] };
			record.PreferencesVersion = new PreferencesVersion { CurrentVersionId = "1", Preferences = record };
			foreach (string arg in args.Skip(2))
			{
				string[] pair = arg.Split('=', 2);
				record.AddPreferencesData(new PreferencesData { FieldKey = pair[0], FieldValueString = pair[1] });
			}

			using (ISessionFactory factory = BuildSessionFactory(args[0]))
			{
				using (ISession session = factory.OpenSession())
				using (ITransaction transaction = session.BeginTransaction())
				{
					session.Save(record);
					transaction.Commit();
				}

				using (ISession session = factory.OpenSession())
				{
					Preferences loaded = session.Get<Preferences>(args[1]);
					Console.WriteLine("Preferences {0}: type {1}, current version {2}", loaded.PreferencesId,
						loaded.PreferencesTypeId, loaded.PreferencesVersion.CurrentVersionId);
					foreach (PreferencesData data in loaded.PreferencesDataCollection.OrderBy(data => data.FieldKey))
						Console.WriteLine("  {0} = {1} (owner {2})", data.FieldKey, data.FieldValueString,
							data.Preferences.PreferencesId);
				}
			}
			return 0;
		}
	}
}
