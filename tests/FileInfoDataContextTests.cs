/*
 * Checks that a context built without arguments reports SOEdb as its database, and that a
 * DataFile's FileGroup reference and a FileGroup's DataFiles set stay in step through add, remove,
 * reassignment and replacement of the whole set. The association test touches no database.
 */
namespace SOEDataProcessing.Database.Tests
{
	using System.Data.Linq;
	using Xunit;

	public class FileInfoDataContextTests
	{
		[Fact]
		public void DefaultContextOpensSOEdbFromTheSetting()
		{
			using (FileInfoDataContext context = new FileInfoDataContext())
			{
				Assert.Equal("SOEdb", context.Connection.Database);
			}
		}

		[Fact]
		public void AssociationKeepsBothSidesInStep()
		{
			FileGroup group = new FileGroup();
			DataFile kept = new DataFile();
			DataFile removed = new DataFile();

			group.DataFiles.Add(kept);
			group.DataFiles.Add(removed);
			Assert.Same(group, kept.FileGroup);

			group.DataFiles.Remove(removed);
			Assert.Null(removed.FileGroup);
			Assert.Equal(new[] { kept }, group.DataFiles);

			// Giving the new group ID 7 shows that reassignment copies the group's key into
			// FileGroupID.
			FileGroup other = new FileGroup { ID = 7 };
			kept.FileGroup = other;
			Assert.Empty(group.DataFiles);
			Assert.Equal(new[] { kept }, other.DataFiles);
			Assert.Equal(7, kept.FileGroupID);

			DataFile replacement = new DataFile();
			// Assigning a new set clears the back reference of every file that is not in it.
			other.DataFiles = new EntitySet<DataFile> { replacement };
			Assert.Null(kept.FileGroup);
			Assert.Same(other, replacement.FileGroup);
		}
	}
}
