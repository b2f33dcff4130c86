/*
 * Maps one tblDominios row onto an abstract entity over DBEntityBase<Sige3Database>. The row is
 * mostly text (Nome, Dominio, Caminho, Username, Pass) plus refUtilizadorGrupo. The write
 * overrides list the columns alphabetically, take PC and USR from Database, and append ID only for
 * updates. InitFromReader reads the same columns plus ID and UPD by ordinal. The generic list type
 * declares only a constructor.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3 
{
  /// <summary>
  /// Class tblDominios.
  /// </summary>
  [Serializable()]
  public abstract class tblDominios : DBEntityBase<Sige3Database>
    {
    #region Constructors

    /// <summary>
    /// Public constructor.
    /// </summary>
    public tblDominios( Sige3Database Database) : base(Database)
      {
      }
    #endregion

    #region Private members

      /// <summary>
      /// Stays 0 for a new entity. It is sent only as the last update value.
      /// </summary>
      private Int64 _ID = 0 ;
      /// <summary>
      /// All five string fields default to empty. This class writes and reads them unchanged.
      /// </summary>
      private string _Nome = "" ;
      private string _Dominio = "" ;
      private string _Caminho = "" ;
      private string _Username = "" ;
      private string _Pass = "" ;
      /// <summary>
      /// UPD defaults to 1800-01-01 and is set only by InitFromReader. No parameter list writes it.
      /// </summary>
      private DateTime _UPD = new DateTime( 1800,1,1);
      private Deleteds _deleted = Deleteds.NotDeleted ;
      /// <summary>
      /// These values come from the row that was read. Writes use Database.GetUSR() and
      /// Database.GetPC() instead.
      /// </summary>
      private Int64 _USR = 0 ;
      private Int64 _PC = 0 ;
      /// <summary>
      /// _refUtilizadorGrupo is written as a plain Int64, without SetReference.
      /// </summary>
      private Int64 _refUtilizadorGrupo = 0 ;
    #endregion

      #region Public properties

      public override Int64 ID
        {
          get
            {
            return _ID ;
          }
                 set
                  {
              _ID = value ;
          }
      }

      public virtual string Nome
        {
          get
            {
            return _Nome ;
          }
                 set
                  {
              _Nome = value ;
          }
      }

      public virtual string Dominio
        {
          get
            {
            return _Dominio ;
          }
                 set
                  {
              _Dominio = value ;
          }
      }

      public virtual string Caminho
        {
          get
            {
            return _Caminho ;
          }
                 set
                  {
              _Caminho = value ;
          }
      }

      public virtual string Username
        {
          get
            {
            return _Username ;
          }
                 set
                  {
              _Username = value ;
          }
      }

      public virtual string Pass
        {
          get
            {
            return _Pass ;
          }
                 set
                  {
              _Pass = value ;
          }
      }

      public virtual DateTime UPD
        {
          get
            {
            return _UPD ;
          }
                 set
                  {
              _UPD = value ;
          }
      }

      public override Deleteds deleted
        {
          get
            {
            return _deleted ;
          }
                 set
                  {
              _deleted = value ;
          }
      }

      public virtual Int64 USR
        {
          get
            {
            return _USR ;
          }
                 set
                  {
              _USR = value ;
          }
      }

      public virtual Int64 PC
        {
          get
            {
            return _PC ;
          }
                 set
                  {
              _PC = value ;
          }
      }

      public virtual Int64 refUtilizadorGrupo
        {
          get
            {
            return _refUtilizadorGrupo ;
          }
                 set
                  {
              _refUtilizadorGrupo = value ;
          }
      }
      #endregion

    #region Abstract functions implementation

   		/// <summary>
   		/// Adds nine values in alphabetical column order, from Caminho to USR. The row has no date
   		/// column to write, so there is no GetValidDateTime call.
   		/// </summary>
   		protected override void FillParametersInsert(List<object> Parameters)
				  {
			Parameters.Add(  _Caminho);
			Parameters.Add(  (Int32)deleted);
			Parameters.Add(  _Dominio);
			Parameters.Add(  _Nome);
			Parameters.Add(  _Pass);
			Parameters.Add(  Database.GetPC());
			Parameters.Add(  _refUtilizadorGrupo);
			Parameters.Add(  _Username);
			Parameters.Add(  Database.GetUSR());
		  }

		/// <summary>
		/// Adds the same nine values, followed by ID as the tenth.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
				  {
			Parameters.Add(  _Caminho);
			Parameters.Add(  (Int32)deleted);
			Parameters.Add(  _Dominio);
			Parameters.Add(  _Nome);
			Parameters.Add(  _Pass);
			Parameters.Add(  Database.GetPC());
			Parameters.Add(  _refUtilizadorGrupo);
			Parameters.Add(  _Username);
			Parameters.Add(  Database.GetUSR());
			Parameters.Add(  ID);
		  }

		/// <summary>
		/// Reads eleven ordinals, with ID at 3 and UPD at 8 placed among the written columns. For
		/// example, Username is parameter 7 but reader column 9.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		  {
			  _Caminho = dr.GetString(0);
			  _deleted = (Deleteds) dr.GetInt32(1);
			  _Dominio = dr.GetString(2);
			  _ID = dr.GetInt64(3);
			  _Nome = dr.GetString(4);
			  _Pass = dr.GetString(5);
			  _PC = dr.GetInt64(6);
			  _refUtilizadorGrupo = dr.GetInt64(7);
			  _UPD = dr.GetDateTime(8);
			  _Username = dr.GetString(9);
			  _USR = dr.GetInt64(10);
			return true;
	    }

		/// <summary>
		/// Nine names, each at the index of its insert parameter.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		  {
			propriedades.Add("Caminho");
			propriedades.Add("deleted");
			propriedades.Add("Dominio");
			propriedades.Add("Nome");
			propriedades.Add("Pass");
			propriedades.Add("PC");
			propriedades.Add("refUtilizadorGrupo");
			propriedades.Add("Username");
			propriedades.Add("USR");
		  }

		/// <summary>
		/// Five of the nine types are string, at indexes 0, 2, 3, 4 and 7. Index 1 is Int32 for
		/// deleted.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		  {
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int64));
		  }
    #endregion


    }

  /// <summary>
  /// Class tblDominiosList.
  /// </summary>
  [Serializable()]
  public abstract class tblDominiosList<T>: DBEntityListBase<T,Sige3Database> where T : tblDominios

    {

    /// <summary>
    /// Public constructor.
    /// </summary>
    public tblDominiosList(Sige3Database Database) : base(Database)
      {
      }
    }
}
