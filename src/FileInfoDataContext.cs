/*
 * Opens the SOEdb database through LINQ to SQL and exposes the FileGroup and DataFile tables for
 * queries and inserts. Unless a caller passes its own mapping source, the column and association
 * mapping is read from the attributes on those classes.
 */
namespace SOEDataProcessing.Database
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="SOEdb")]
	public class FileInfoDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// Shared by every constructor that takes no mapping source, so the attribute mapping is
		/// read once per process.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

		/// <summary>
		/// Uses the connection string stored in the application settings.
		/// </summary>
		public FileInfoDataContext() : 
				base(global::SOEDataProcessing.Properties.Settings.Default.SOEConnectionString, mappingSource)
		{
		}

		public FileInfoDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		public FileInfoDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// A mapping source given here is used instead of the shared attribute mapping.
		/// </summary>
		public FileInfoDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public FileInfoDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}

		public System.Data.Linq.Table<FileGroup> FileGroups
		{
			get
			{
				return this.GetTable<FileGroup>();
			}
		}
		
		public System.Data.Linq.Table<DataFile> DataFiles
		{
			get
			{
				return this.GetTable<DataFile>();
			}
		}
	}
}
