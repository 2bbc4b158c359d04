namespace AplikacjaWPF_LinqToSQL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Reflection;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="ListaOsob")]
	public partial class ListaOsob1DataContext : System.Data.Linq.DataContext
	{

		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

		#region Extensibility Method Definitions
		partial void OnCreated();
		#endregion

		public ListaOsob1DataContext() : 
				base(global::AplikacjaWPF_LinqToSQL.Properties.Settings.Default.ListaOsobConnectionString, mappingSource)
		{
			OnCreated();
		}

		public ListaOsob1DataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}

		public ListaOsob1DataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}

		public ListaOsob1DataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}

		public ListaOsob1DataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}

		public System.Data.Linq.Table<Osoba> Osobas
		{
			get
			{
				return this.GetTable<Osoba>();
			}
		}

		public System.Data.Linq.Table<ListaRozmów> ListaRozmóws
		{
			get
			{
				return this.GetTable<ListaRozmów>();
			}
		}

		public System.Data.Linq.Table<OsobyStarsze> OsobyStarszes
		{
			get
			{
				return this.GetTable<OsobyStarsze>();
			}
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.TwórzTabelęFaktury")]
		public int TwórzTabelęFaktury()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((int)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.PobierzOsobyStarsze")]
		public ISingleResult<PobierzOsobyStarszeResult> PobierzOsobyStarsze()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<PobierzOsobyStarszeResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.PobierzOsobyStarszeNiż")]
		public ISingleResult<PobierzOsobyStarszeNiżResult> PobierzOsobyStarszeNiż([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> param1)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), param1);
			return ((ISingleResult<PobierzOsobyStarszeNiżResult>)(result.ReturnValue));
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Osoba")]
	public partial class Osoba : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id;
		
		private string _Imię;
		
		private string _Nazwisko;
		
		private int _Wiek;
		
		private System.Nullable<int> _NumerTelefonu;
		
		private EntitySet<ListaRozmów> _ListaRozmóws;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnIdChanging(int value);
		partial void OnIdChanged();
		partial void OnImięChanging(string value);
		partial void OnImięChanged();
		partial void OnNazwiskoChanging(string value);
		partial void OnNazwiskoChanged();
		partial void OnWiekChanging(int value);
		partial void OnWiekChanged();
		partial void OnNumerTelefonuChanging(System.Nullable<int> value);
		partial void OnNumerTelefonuChanged();
		#endregion

		public Osoba()
		{
			this._ListaRozmóws = new EntitySet<ListaRozmów>(new Action<ListaRozmów>(this.attach_ListaRozmóws), new Action<ListaRozmów>(this.detach_ListaRozmóws));
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this.OnIdChanging(value);
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
					this.OnIdChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Imię", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Imię
		{
			get
			{
				return this._Imię;
			}
			set
			{
				if ((this._Imię != value))
				{
					this.OnImięChanging(value);
					this.SendPropertyChanging();
					this._Imię = value;
					this.SendPropertyChanged("Imię");
					this.OnImięChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nazwisko", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string Nazwisko
		{
			get
			{
				return this._Nazwisko;
			}
			set
			{
				if ((this._Nazwisko != value))
				{
					this.OnNazwiskoChanging(value);
					this.SendPropertyChanging();
					this._Nazwisko = value;
					this.SendPropertyChanged("Nazwisko");
					this.OnNazwiskoChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Wiek", DbType="Int NOT NULL")]
		public int Wiek
		{
			get
			{
				return this._Wiek;
			}
			set
			{
				if ((this._Wiek != value))
				{
					this.OnWiekChanging(value);
					this.SendPropertyChanging();
					this._Wiek = value;
					this.SendPropertyChanged("Wiek");
					this.OnWiekChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumerTelefonu", DbType="Int")]
		public System.Nullable<int> NumerTelefonu
		{
			get
			{
				return this._NumerTelefonu;
			}
			set
			{
				if ((this._NumerTelefonu != value))
				{
					this.OnNumerTelefonuChanging(value);
					this.SendPropertyChanging();
					this._NumerTelefonu = value;
					this.SendPropertyChanged("NumerTelefonu");
					this.OnNumerTelefonuChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Osoba_ListaRozmów", Storage="_ListaRozmóws", ThisKey="Id", OtherKey="IdOsoby")]
		public EntitySet<ListaRozmów> ListaRozmóws
		{
			get
			{
				return this._ListaRozmóws;
			}
			set
			{
				this._ListaRozmóws.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_ListaRozmóws(ListaRozmów entity)
		{
			this.SendPropertyChanging();
			entity.Osoba = this;
		}
		
		private void detach_ListaRozmóws(ListaRozmów entity)
		{
			this.SendPropertyChanging();
			entity.Osoba = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ListaRozmów")]
	public partial class ListaRozmów : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IdOsoby;
		
		private int _IdRozmowy;
		
		private int _IdRozmówcy;
		
		private int _CzasRozmowy;
		
		private EntityRef<Osoba> _Osoba;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnIdOsobyChanging(int value);
		partial void OnIdOsobyChanged();
		partial void OnIdRozmowyChanging(int value);
		partial void OnIdRozmowyChanged();
		partial void OnIdRozmówcyChanging(int value);
		partial void OnIdRozmówcyChanged();
		partial void OnCzasRozmowyChanging(int value);
		partial void OnCzasRozmowyChanged();
		#endregion

		public ListaRozmów()
		{
			this._Osoba = default(EntityRef<Osoba>);
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdOsoby", DbType="Int NOT NULL")]
		public int IdOsoby
		{
			get
			{
				return this._IdOsoby;
			}
			set
			{
				if ((this._IdOsoby != value))
				{
					if (this._Osoba.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnIdOsobyChanging(value);
					this.SendPropertyChanging();
					this._IdOsoby = value;
					this.SendPropertyChanged("IdOsoby");
					this.OnIdOsobyChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdRozmowy", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IdRozmowy
		{
			get
			{
				return this._IdRozmowy;
			}
			set
			{
				if ((this._IdRozmowy != value))
				{
					this.OnIdRozmowyChanging(value);
					this.SendPropertyChanging();
					this._IdRozmowy = value;
					this.SendPropertyChanged("IdRozmowy");
					this.OnIdRozmowyChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdRozmówcy", DbType="Int NOT NULL")]
		public int IdRozmówcy
		{
			get
			{
				return this._IdRozmówcy;
			}
			set
			{
				if ((this._IdRozmówcy != value))
				{
					this.OnIdRozmówcyChanging(value);
					this.SendPropertyChanging();
					this._IdRozmówcy = value;
					this.SendPropertyChanged("IdRozmówcy");
					this.OnIdRozmówcyChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CzasRozmowy", DbType="Int NOT NULL")]
		public int CzasRozmowy
		{
			get
			{
				return this._CzasRozmowy;
			}
			set
			{
				if ((this._CzasRozmowy != value))
				{
					this.OnCzasRozmowyChanging(value);
					this.SendPropertyChanging();
					this._CzasRozmowy = value;
					this.SendPropertyChanged("CzasRozmowy");
					this.OnCzasRozmowyChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Osoba_ListaRozmów", Storage="_Osoba", ThisKey="IdOsoby", OtherKey="Id", IsForeignKey=true)]
		public Osoba Osoba
		{
			get
			{
				return this._Osoba.Entity;
			}
			set
			{
				Osoba previousValue = this._Osoba.Entity;
				if (((previousValue != value) 
							|| (this._Osoba.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Osoba.Entity = null;
						previousValue.ListaRozmóws.Remove(this);
					}
					this._Osoba.Entity = value;
					if ((value != null))
					{
						value.ListaRozmóws.Add(this);
						this._IdOsoby = value.Id;
					}
					else
					{
						this._IdOsoby = default(int);
					}
					this.SendPropertyChanged("Osoba");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.OsobyStarsze")]
	public partial class OsobyStarsze
	{
		
		private int _Id;
		
		private string _Imię;
		
		private string _Nazwisko;
		
		private int _Wiek;
		
		private System.Nullable<int> _NumerTelefonu;
		
		#region Extensibility Method Definitions
		partial void OnIdChanging(int value);
		partial void OnIdChanged();
		partial void OnImięChanging(string value);
		partial void OnImięChanged();
		partial void OnNazwiskoChanging(string value);
		partial void OnNazwiskoChanged();
		partial void OnWiekChanging(int value);
		partial void OnWiekChanged();
		partial void OnNumerTelefonuChanging(System.Nullable<int> value);
		partial void OnNumerTelefonuChanged();
		#endregion

		public OsobyStarsze()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="Int NOT NULL")]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this.OnIdChanging(value);
					this._Id = value;
					this.OnIdChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Imię", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Imię
		{
			get
			{
				return this._Imię;
			}
			set
			{
				if ((this._Imię != value))
				{
					this.OnImięChanging(value);
					this._Imię = value;
					this.OnImięChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nazwisko", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string Nazwisko
		{
			get
			{
				return this._Nazwisko;
			}
			set
			{
				if ((this._Nazwisko != value))
				{
					this.OnNazwiskoChanging(value);
					this._Nazwisko = value;
					this.OnNazwiskoChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Wiek", DbType="Int NOT NULL")]
		public int Wiek
		{
			get
			{
				return this._Wiek;
			}
			set
			{
				if ((this._Wiek != value))
				{
					this.OnWiekChanging(value);
					this._Wiek = value;
					this.OnWiekChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumerTelefonu", DbType="Int")]
		public System.Nullable<int> NumerTelefonu
		{
			get
			{
				return this._NumerTelefonu;
			}
			set
			{
				if ((this._NumerTelefonu != value))
				{
					this.OnNumerTelefonuChanging(value);
					this._NumerTelefonu = value;
					this.OnNumerTelefonuChanged();
				}
			}
		}
	}

	public partial class PobierzOsobyStarszeResult
	{
		
		private int _Id;
		
		private string _Imię;
		
		private string _Nazwisko;
		
		private int _Wiek;
		
		private System.Nullable<int> _NumerTelefonu;
		
		public PobierzOsobyStarszeResult()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="Int NOT NULL")]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this._Id = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Imię", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Imię
		{
			get
			{
				return this._Imię;
			}
			set
			{
				if ((this._Imię != value))
				{
					this._Imię = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nazwisko", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string Nazwisko
		{
			get
			{
				return this._Nazwisko;
			}
			set
			{
				if ((this._Nazwisko != value))
				{
					this._Nazwisko = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Wiek", DbType="Int NOT NULL")]
		public int Wiek
		{
			get
			{
				return this._Wiek;
			}
			set
			{
				if ((this._Wiek != value))
				{
					this._Wiek = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumerTelefonu", DbType="Int")]
		public System.Nullable<int> NumerTelefonu
		{
			get
			{
				return this._NumerTelefonu;
			}
			set
			{
				if ((this._NumerTelefonu != value))
				{
					this._NumerTelefonu = value;
				}
			}
		}
	}

	public partial class PobierzOsobyStarszeNiżResult
	{
		
		private int _Id;
		
		private string _Imię;
		
		private string _Nazwisko;
		
		private int _Wiek;
		
		private System.Nullable<int> _NumerTelefonu;
		
		public PobierzOsobyStarszeNiżResult()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="Int NOT NULL")]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this._Id = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Imię", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Imię
		{
			get
			{
				return this._Imię;
			}
			set
			{
				if ((this._Imię != value))
				{
					this._Imię = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nazwisko", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string Nazwisko
		{
			get
			{
				return this._Nazwisko;
			}
			set
			{
				if ((this._Nazwisko != value))
				{
					this._Nazwisko = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Wiek", DbType="Int NOT NULL")]
		public int Wiek
		{
			get
			{
				return this._Wiek;
			}
			set
			{
				if ((this._Wiek != value))
				{
					this._Wiek = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumerTelefonu", DbType="Int")]
		public System.Nullable<int> NumerTelefonu
		{
			get
			{
				return this._NumerTelefonu;
			}
			set
			{
				if ((this._NumerTelefonu != value))
				{
					this._NumerTelefonu = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
