/*
 * Maps one row of the dbo.FileGroup table for LINQ to SQL, holding a group's data time range,
 * processing time range, error code and the data files that belong to it. Each column setter skips
 * equal values; otherwise it raises PropertyChanging before writing the field and PropertyChanged
 * after it, so a listener such as the data context is told before the stored value changes. The
 * DataFiles set has add and remove callbacks that keep each DataFile's FileGroup back-reference
 * matched to the set it sits in.
 */
namespace SOEDataProcessing.Database
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FileGroup")]
	public class FileGroup : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Created once and reused, because the changing event is raised with an empty property
		/// name instead of naming the property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		private System.DateTime _DataStartTime;
		private System.DateTime _DataEndTime;
		private System.DateTime _ProcessingStartTime;
		private System.DateTime _ProcessingEndTime;
		private int _Error;
		private EntitySet<DataFile> _DataFiles;
		
		public FileGroup()
		{
			// The two callbacks run when a DataFile is added to or removed from this set, so the
			// child's FileGroup reference follows its membership.
			this._DataFiles = new EntitySet<DataFile>(new Action<DataFile>(this.attach_DataFiles), new Action<DataFile>(this.detach_DataFiles));
		}

		/// <summary>
		/// The database generates the identity key, and AutoSync.OnInsert reads it back after
		/// insert, so ID holds the new value after changes are submitted.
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
				// Assigning the same value returns without raising either event.
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataStartTime", DbType="DateTime2 NOT NULL")]
		public System.DateTime DataStartTime
		{
			get
			{
				return this._DataStartTime;
			}
			set
			{
				if ((this._DataStartTime != value))
				{
					this.SendPropertyChanging();
					this._DataStartTime = value;
					this.SendPropertyChanged("DataStartTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataEndTime", DbType="DateTime2 NOT NULL")]
		public System.DateTime DataEndTime
		{
			get
			{
				return this._DataEndTime;
			}
			set
			{
				if ((this._DataEndTime != value))
				{
					this.SendPropertyChanging();
					this._DataEndTime = value;
					this.SendPropertyChanged("DataEndTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcessingStartTime", DbType="DateTime2 NOT NULL")]
		public System.DateTime ProcessingStartTime
		{
			get
			{
				return this._ProcessingStartTime;
			}
			set
			{
				if ((this._ProcessingStartTime != value))
				{
					this.SendPropertyChanging();
					this._ProcessingStartTime = value;
					this.SendPropertyChanged("ProcessingStartTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcessingEndTime", DbType="DateTime2 NOT NULL")]
		public System.DateTime ProcessingEndTime
		{
			get
			{
				return this._ProcessingEndTime;
			}
			set
			{
				if ((this._ProcessingEndTime != value))
				{
					this.SendPropertyChanging();
					this._ProcessingEndTime = value;
					this.SendPropertyChanged("ProcessingEndTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Error", DbType="Int NOT NULL")]
		public int Error
		{
			get
			{
				return this._Error;
			}
			set
			{
				if ((this._Error != value))
				{
					this.SendPropertyChanging();
					this._Error = value;
					this.SendPropertyChanged("Error");
				}
			}
		}
		
		/// <summary>
		/// Joins this group's ID to DataFile.FileGroupID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FileGroup_DataFile", Storage="_DataFiles", ThisKey="ID", OtherKey="FileGroupID")]
		public EntitySet<DataFile> DataFiles
		{
			get
			{
				return this._DataFiles;
			}
			set
			{
				// Assign copies the given items into the existing set, so the same EntitySet
				// instance and its attach and detach callbacks stay in place.
				this._DataFiles.Assign(value);
			}
		}

		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Called by every setter and by both callbacks before anything changes.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new event argument is built on each call, because the property name differs from call
		/// to call.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Raises the changing event on this group, then points the added file back at it.
		/// </summary>
		private void attach_DataFiles(DataFile entity)
		{
			this.SendPropertyChanging();
			entity.FileGroup = this;
		}
		
		/// <summary>
		/// Clears the removed file's back-reference after raising the changing event.
		/// </summary>
		private void detach_DataFiles(DataFile entity)
		{
			this.SendPropertyChanging();
			entity.FileGroup = null;
		}
	}
}
