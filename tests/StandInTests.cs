/*
 * Runs FileInfoDataContext over SqlServerStandIn on a temporary file and checks round trips:
 * inserting a group with its files and reading it back, then updating fields and moving a file
 * between groups. Each phase opens a new context, so reads come from the file and not from
 * entities cached by an earlier context. xUnit builds a new instance for each test, so each test
 * gets its own file, and Dispose deletes it.
 */
namespace SOEDataProcessing.Database.Tests
{
	using System;
	using System.IO;
	using System.Linq;
	using SOEDataProcessing.Stubs;
	using Xunit;

	public class StandInTests : IDisposable
	{
		
		/// <summary>
		/// GetTempFileName creates an empty file, and SqlServerStandIn creates both tables in it
		/// when the context first opens the connection.
		/// </summary>
		private readonly string path = Path.GetTempFileName();

		private FileInfoDataContext Open()
		{
			return new FileInfoDataContext(new SqlServerStandIn("Data Source=" + this.path));
		}

		public void Dispose()
		{
			File.Delete(this.path);
		}

		[Fact]
		public void RecordsAGroupWithItsFilesAndReadsItBack()
		{
			DateTime start = new DateTime(2026, 1, 2, 3, 4, 5);
			FileGroup group = new FileGroup { DataStartTime = start, DataEndTime = start.AddHours(1), Error = 3 };
			DataFile first = new DataFile();
			group.DataFiles.Add(first);
			group.DataFiles.Add(new DataFile());
			using (FileInfoDataContext context = this.Open())
			{
				context.FileGroups.InsertOnSubmit(group);
				// The database assigns the key, so ID stays 0 until SubmitChanges runs.
				Assert.Equal(0, group.ID);
				context.SubmitChanges();
			}
			Assert.NotEqual(0, group.ID);
			// Files inserted through the group's set receive its new key.
			Assert.All(group.DataFiles, file => Assert.Equal(group.ID, file.FileGroupID));

			using (FileInfoDataContext context = this.Open())
			{
				FileGroup read = context.FileGroups.Where(g => g.ID == group.ID).Single();
				Assert.Equal(start.AddHours(1), read.DataEndTime);
				// ProcessingStartTime was never set, so its default, DateTime.MinValue, is stored
				// and read back.
				Assert.Equal(DateTime.MinValue, read.ProcessingStartTime);
				Assert.Equal(3, read.Error);
				Assert.Equal(group.DataFiles.Select(file => file.ID), read.DataFiles.Select(file => file.ID));
				// Within one context the same row yields the same object, so the file's FileGroup
				// is the very instance read above.
				Assert.Same(read, context.DataFiles.Single(file => file.ID == first.ID).FileGroup);
			}
		}

		[Fact]
		public void UpdatesAGroupAndMovesAFile()
		{
			FileGroup group = new FileGroup();
			group.DataFiles.Add(new DataFile());
			group.DataFiles.Add(new DataFile());
			FileGroup other = new FileGroup();
			using (FileInfoDataContext context = this.Open())
			{
				// The second group is inserted with no files so that it has a key to move a file
				// to.
				context.FileGroups.InsertAllOnSubmit(new[] { group, other });
				context.SubmitChanges();
			}

			DateTime end = new DateTime(2026, 5, 6, 7, 8, 9);
			int moved;
			using (FileInfoDataContext context = this.Open())
			{
				FileGroup saved = context.FileGroups.Single(g => g.ID == group.ID);
				saved.Error = 5;
				saved.ProcessingEndTime = end;
				DataFile file = saved.DataFiles.First();
				moved = file.ID;
				// Setting the reference also updates FileGroupID, so the submit writes the file's
				// new key along with the changed group fields.
				file.FileGroup = context.FileGroups.Single(g => g.ID == other.ID);
				context.SubmitChanges();
			}

			using (FileInfoDataContext context = this.Open())
			{
				FileGroup saved = context.FileGroups.Single(g => g.ID == group.ID);
				Assert.Equal(5, saved.Error);
				Assert.Equal(end, saved.ProcessingEndTime);
				Assert.Single(saved.DataFiles);
				// The moved file now belongs only to the other group.
				Assert.Equal(new[] { moved }, context.FileGroups.Single(g => g.ID == other.ID).DataFiles.Select(file => file.ID));
			}
		}
	}
}
