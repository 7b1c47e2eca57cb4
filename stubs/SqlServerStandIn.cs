// Stands in for SQL Server, which these machines lack: a SQLite connection that holds SOEdb's two
// tables and passes the T-SQL that LINQ to SQL sends on to SQLite, rewriting only what SQLite lacks.
namespace SOEDataProcessing.Stubs
{
	using System.Data.Common;
	using Microsoft.Data.Sqlite;

	public class SqlServerStandIn : SqliteConnection
	{
		
		public SqlServerStandIn(string connectionString) : 
				base(connectionString)
		{
		}

		public override void Open()
		{
			base.Open();
			using (DbCommand command = this.CreateDbCommand())
			{
				command.CommandText = "CREATE TABLE IF NOT EXISTS FileGroup (ID INTEGER PRIMARY KEY, DataStartTime NOT NULL, DataEndTime NOT NULL, " +
					"ProcessingStartTime NOT NULL, ProcessingEndTime NOT NULL, Error NOT NULL);" +
					"CREATE TABLE IF NOT EXISTS DataFile (ID INTEGER PRIMARY KEY, FileGroupID NOT NULL);";
				command.ExecuteNonQuery();
			}
		}

		protected override DbCommand CreateDbCommand()
		{
			return new StandInCommand { Connection = this };
		}

		private class StandInCommand : SqliteCommand
		{
			
			public override string CommandText
			{
				get
				{
					return base.CommandText;
				}
				set
				{
					base.CommandText = value.Replace("[dbo].", "").Replace("SELECT CONVERT(Int,SCOPE_IDENTITY())", ";SELECT last_insert_rowid()");
				}
			}
		}
	}
}
