using System;
using System.Collections.Generic;
using QuabeLor.Data;
#region usings


#endregion usings


namespace QuabeLor.Data.Sige3
{
	///<summary>
	///Class that is superclass of the developer created editable class.
	///Defines all conversions and properties for the Adulto1 entity.
	///</summary>
    [Serializable]
	public abstract class tblAdulto1:DBEBase<Sige3Database>
	{
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Database">QuabeLor database containing information about the session.</param>
        public tblAdulto1(Sige3Database Database) : base(Database) { }
		/// <summary>
		/// This read-only view has no ID, deleted or audit fields, and no insert or update
		/// parameter lists.
		/// </summary>
		private string _Doc = "";
		private string _Nome = "";
		private int _NumAlunos = 0;

		public virtual string Doc
		{
			set
			{
             _Doc = value;
			}
			get 
			{
				return _Doc;
			}
		}

		public virtual string Nome
		{
			set
			{
             _Nome = value;
			}
			get 
			{
				return _Nome;
			}
		}

		public virtual int NumAlunos
		{
			set
			{
             _NumAlunos = value;
			}
			get 
			{
				return _NumAlunos;
			}
		}

        /// <summary>
		///Populates entity properties with data from database.
		/// </summary>
		/// <param name = "dr">IDataReader with data.</param>
		/// <returns>
		///True if row was read successfully, otherwise False.
		///</returns>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Three columns read by position: Doc, Nome, then NumAlunos as an int.
			_Doc = dr.GetString(0);
			_Nome = dr.GetString(1);
			_NumAlunos = dr.GetInt32(2);
			return true;
		}

        /// <summary>
        /// Sets the properties.
        /// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			// Names pair by position with the string, string, int types in FillTypes.
			propriedades.Add("Doc");
			propriedades.Add("Nome");
			propriedades.Add("NumAlunos");
		}

        /// <summary>
        /// Sets the proprieties types.
        /// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(int));
		}
	}

	///<summary>
	///Class that is superclass of the developer created editable class list.
	///Defines the entity lists conversions and properties for the Adulto1 entity list.
	///</summary>
    [Serializable]
	public abstract class tblAdulto1List<T>:DBViewBase<T,Sige3Database> where T:tblAdulto1
	{
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Database">QuabeLor database containing information about the session.</param>
        public tblAdulto1List(Sige3Database Database) : base(Database) { }

		///<summary>
		///Call the clist_Select method for tblAdulto1List entity.
		///<para>Select all Rows</para>
		///</summary>
		public void SelectRowAll1() { LoadFromSP("tblAdulto1_clist_SelectRowAll1"); }

    }
}
