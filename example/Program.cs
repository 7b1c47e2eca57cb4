/*
 * Writes one file group with two data files to the database named by the first argument, then
 * reads every group back through a second context and prints it with the IDs of its files. The
 * second context queries the database afresh, so the printed IDs are the ones assigned on insert.
 */
namespace SOEDataProcessing.Example
{
	using System;
	using System.Linq;
	using SOEDataProcessing.Database;
	using SOEDataProcessing.Stubs;

	public static class Program
	{
		public static void Main(string[] args)
		{
			// args[0] is required, and with no arguments this throws IndexOutOfRangeException; it
			// becomes the data source path of the SQLite connection.
			string connection = "Data Source=" + args[0];
			using (FileInfoDataContext context = new FileInfoDataContext(new SqlServerStandIn(connection)))
			{
				DateTime now = DateTime.Now;
				FileGroup group = new FileGroup { DataStartTime = now.AddHours(-1), DataEndTime = now, ProcessingStartTime = now, ProcessingEndTime = now.AddMinutes(1), Error = 0 };
				group.DataFiles.Add(new DataFile());
				group.DataFiles.Add(new DataFile());
				// Inserting the group alone is enough, because its two files are in its DataFiles
				// set and SubmitChanges writes them along with it.
				context.FileGroups.InsertOnSubmit(group);
				context.SubmitChanges();
			}
			using (FileInfoDataContext context = new FileInfoDataContext(new SqlServerStandIn(connection)))
			{
				// This context caches nothing from the first one, so each group and its files are
				// loaded from the rows just written.
				foreach (FileGroup group in context.FileGroups)
				{
					Console.WriteLine("FileGroup {0}: data {1:s} to {2:s}, processed {3:s} to {4:s}, error {5}, files {6}", group.ID, group.DataStartTime, group.DataEndTime,
						group.ProcessingStartTime, group.ProcessingEndTime, group.Error, String.Join(", ", group.DataFiles.Select(file => file.ID)));
				}
			}
		}
	}
}
