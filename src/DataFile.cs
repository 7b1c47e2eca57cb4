/*
 * Maps a row of dbo.DataFile for LINQ to SQL: an ID the database generates, a FileGroupID key, and
 * a FileGroup reference kept in step with that group's DataFiles set. Each setter raises
 * PropertyChanging before a real change and PropertyChanged after it, which lets a DataContext
 * track updates. The FileGroup setter writes _FileGroupID directly, so the key follows the
 * reference without raising FileGroupID events.
 */
namespace SOEDataProcessing.Database
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DataFile")]
	public class DataFile : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args object with an empty property name serves every PropertyChanging event,
		/// so raising it allocates nothing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		private int _FileGroupID;
		private EntityRef<FileGroup> _FileGroup;
		
		/// <summary>
		/// AutoSync.OnInsert makes the context copy the generated value into _ID after the insert;
		/// before that ID is 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		/// <summary>
		/// Setting this key by hand does not change FileGroup, so the reference and the key can
		/// disagree until the context reloads.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FileGroupID", DbType="Int NOT NULL")]
		public int FileGroupID
		{
			get
			{
				return this._FileGroupID;
			}
			set
			{
				if ((this._FileGroupID != value))
				{
					this.SendPropertyChanging();
					this._FileGroupID = value;
					this.SendPropertyChanged("FileGroupID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FileGroup_DataFile", Storage="_FileGroup", ThisKey="FileGroupID", OtherKey="ID", IsForeignKey=true)]
		public FileGroup FileGroup
		{
			get
			{
				return this._FileGroup.Entity;
			}
			set
			{
				FileGroup previousValue = this._FileGroup.Entity;
				// A first assignment runs even when it equals the current null, because
				// HasLoadedOrAssignedValue is still false.
				if (((previousValue != value) || (this._FileGroup.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The entity is set before each Remove and Add, so the callbacks that they
					// raise in FileGroup find this side already in step and end here.
					if ((previousValue != null))
					{
						this._FileGroup.Entity = null;
						previousValue.DataFiles.Remove(this);
					}
					this._FileGroup.Entity = value;
					if ((value != null))
					{
						value.DataFiles.Add(this);
						// Copies the group's current key; for example, a group with ID 7 gives 7,
						// while a group not yet inserted gives 0 until submit sets the real key.
						this._FileGroupID = value.ID;
					}
					else
					{
						// With no group the key falls back to 0.
						this._FileGroupID = default(int);
					}
					this.SendPropertyChanged("FileGroup");
				}
			}
		}

		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike PropertyChanging, each call builds new args carrying the property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
