/*
 * Maps one tblEntidadePrincipal row, a pairing of refEntidade with refEstablecimento, onto an
 * abstract entity over DBEntityBase<Sige3Database>. Writes send five values in alphabetical column
 * order, with PC and USR taken from Database. Updates add ID as a sixth value. InitFromReader
 * reads those columns plus ID and UPD by ordinal. The generic list type declares only a
 * constructor.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3 
{
  /// <summary>
  /// Class tblEntidadePrincipal.
  /// </summary>
  [Serializable()]
  public abstract class tblEntidadePrincipal : DBEntityBase<Sige3Database>
    {
    #region Constructors

    /// <summary>
    /// Public constructor.
    /// </summary>
    public tblEntidadePrincipal( Sige3Database Database) : base(Database)
      {
      }
    #endregion

    #region Private members

      /// <summary>
      /// Stays 0 for a new entity. It is sent only as the last update value.
      /// </summary>
      private Int64 _ID = 0 ;
      private Deleteds _deleted = Deleteds.NotDeleted ;
      /// <summary>
      /// UPD defaults to 1800-01-01 and is set only when a row is read.
      /// </summary>
      private DateTime _UPD = new DateTime( 1800,1,1);
      private Int64 _USR = 0 ;
      private Int64 _PC = 0 ;
      /// <summary>
      /// Both references are written as plain Int64 values, without SetReference.
      /// </summary>
      private Int64 _refEntidade = 0 ;
      private Int64 _refEstablecimento = 0 ;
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

      public virtual Int64 refEntidade
        {
          get
            {
            return _refEntidade ;
          }
                 set
                  {
              _refEntidade = value ;
          }
      }

      public virtual Int64 refEstablecimento
        {
          get
            {
            return _refEstablecimento ;
          }
                 set
                  {
              _refEstablecimento = value ;
          }
      }
      #endregion

    #region Abstract functions implementation

   		/// <summary>
   		/// Adds five values: deleted as Int32, Database.GetPC(), refEntidade, refEstablecimento and
   		/// Database.GetUSR().
   		/// </summary>
   		protected override void FillParametersInsert(List<object> Parameters)
				  {
			Parameters.Add(  (Int32)deleted);
			Parameters.Add(  Database.GetPC());
			Parameters.Add(  _refEntidade);
			Parameters.Add(  _refEstablecimento);
			Parameters.Add(  Database.GetUSR());
		  }

		/// <summary>
		/// Adds the same five values, followed by ID.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
				  {
			Parameters.Add(  (Int32)deleted);
			Parameters.Add(  Database.GetPC());
			Parameters.Add(  _refEntidade);
			Parameters.Add(  _refEstablecimento);
			Parameters.Add(  Database.GetUSR());
			Parameters.Add(  ID);
		  }

		/// <summary>
		/// Reads seven ordinals: deleted at 0, ID at 1, PC at 2, refEntidade at 3,
		/// refEstablecimento at 4, UPD at 5 and USR at 6.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		  {
			  _deleted = (Deleteds) dr.GetInt32(0);
			  _ID = dr.GetInt64(1);
			  _PC = dr.GetInt64(2);
			  _refEntidade = dr.GetInt64(3);
			  _refEstablecimento = dr.GetInt64(4);
			  _UPD = dr.GetDateTime(5);
			  _USR = dr.GetInt64(6);
			return true;
	    }

		/// <summary>
		/// Five names, in the same order as the insert parameters.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		  {
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refEntidade");
			propriedades.Add("refEstablecimento");
			propriedades.Add("USR");
		  }

		/// <summary>
		/// Int32 for deleted, then Int64 for each of the other four names.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		  {
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		  }
    #endregion


    }

  /// <summary>
  /// Class tblEntidadePrincipalList.
  /// </summary>
  [Serializable()]
  public abstract class tblEntidadePrincipalList<T>: DBEntityListBase<T,Sige3Database> where T : tblEntidadePrincipal

    {

    /// <summary>
    /// Public constructor.
    /// </summary>
    public tblEntidadePrincipalList(Sige3Database Database) : base(Database)
      {
      }
    }
}
