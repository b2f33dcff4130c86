/*
 * Maps one tblDocumentoTicket row, which has a date, a Liquidado flag, refDocumento and
 * refOperador, onto an abstract entity over DBEntityBase<Sige3Database>. The write overrides list
 * the columns alphabetically, take PC and USR from Database, and append ID only for updates.
 * InitFromReader reads the same columns plus ID and UPD by ordinal. The list type loads rows
 * through two stored procedures, one given a document id and one given a Boolean.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3 
{
  /// <summary>
  /// Class tblDocumentoTicket.
  /// </summary>
  [Serializable()]
  public abstract class tblDocumentoTicket : DBEntityBase<Sige3Database>
    {
    #region Constructors

    /// <summary>
    /// Public constructor.
    /// </summary>
    public tblDocumentoTicket( Sige3Database Database) : base(Database)
      {
      }
    #endregion

    #region Private members

      /// <summary>
      /// Stays 0 until it is set or read. It is sent only as the last update value.
      /// </summary>
      private Int64 _ID = 0 ;
      private Deleteds _deleted = Deleteds.NotDeleted ;
      /// <summary>
      /// UPD defaults to 1800-01-01 and changes only when a row is read.
      /// </summary>
      private DateTime _UPD = new DateTime( 1800,1,1);
      private Int64 _USR = 0 ;
      private Int64 _PC = 0 ;
      private Int64 _refDocumento = 0 ;
      /// <summary>
      /// _Liquidado defaults to false, so a new ticket is written with false unless the property is
      /// set.
      /// </summary>
      private Boolean _Liquidado = false ;
      /// <summary>
      /// _Data passes through GetValidDateTime when written. If Data was never set, the 1800-01-01
      /// default is what that call receives.
      /// </summary>
      private DateTime _Data = new DateTime( 1800,1,1);
      /// <summary>
      /// _refOperador and _refDocumento are written as plain values, without SetReference.
      /// </summary>
      private Int64 _refOperador = 0 ;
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

      public virtual Int64 refDocumento
        {
          get
            {
            return _refDocumento ;
          }
                 set
                  {
              _refDocumento = value ;
          }
      }

      public virtual Boolean Liquidado
        {
          get
            {
            return _Liquidado ;
          }
                 set
                  {
              _Liquidado = value ;
          }
      }

      public virtual DateTime Data
        {
          get
            {
            return _Data ;
          }
                 set
                  {
              _Data = value ;
          }
      }

      public virtual Int64 refOperador
        {
          get
            {
            return _refOperador ;
          }
                 set
                  {
              _refOperador = value ;
          }
      }
      #endregion

    #region Abstract functions implementation

   		/// <summary>
   		/// Adds seven values: Data, deleted as Int32, Liquidado, Database.GetPC(), refDocumento,
   		/// refOperador and Database.GetUSR().
   		/// </summary>
   		protected override void FillParametersInsert(List<object> Parameters)
				  {
			Parameters.Add( GetValidDateTime( _Data ));
			Parameters.Add(  (Int32)deleted);
			Parameters.Add(  _Liquidado);
			Parameters.Add(  Database.GetPC());
			Parameters.Add(  _refDocumento);
			Parameters.Add(  _refOperador);
			Parameters.Add(  Database.GetUSR());
		  }

		/// <summary>
		/// Adds the same seven values, followed by ID.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
				  {
			Parameters.Add( GetValidDateTime( _Data ));
			Parameters.Add(  (Int32)deleted);
			Parameters.Add(  _Liquidado);
			Parameters.Add(  Database.GetPC());
			Parameters.Add(  _refDocumento);
			Parameters.Add(  _refOperador);
			Parameters.Add(  Database.GetUSR());
			Parameters.Add(  ID);
		  }

		/// <summary>
		/// Reads nine ordinals, 0 to 8. For example, Liquidado is parameter 2 but reader column 3,
		/// because ID sits at 2 before it, and UPD is read at 7.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		  {
			  _Data = dr.GetDateTime(0);
			  _deleted = (Deleteds) dr.GetInt32(1);
			  _ID = dr.GetInt64(2);
			  _Liquidado = dr.GetBoolean(3);
			  _PC = dr.GetInt64(4);
			  _refDocumento = dr.GetInt64(5);
			  _refOperador = dr.GetInt64(6);
			  _UPD = dr.GetDateTime(7);
			  _USR = dr.GetInt64(8);
			return true;
	    }

		/// <summary>
		/// Seven names, in the same order as the insert parameters.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		  {
			propriedades.Add("Data");
			propriedades.Add("deleted");
			propriedades.Add("Liquidado");
			propriedades.Add("PC");
			propriedades.Add("refDocumento");
			propriedades.Add("refOperador");
			propriedades.Add("USR");
		  }

		/// <summary>
		/// Types at matching indexes: DateTime for Data, Int32 for deleted, Boolean for Liquidado,
		/// then four Int64.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		  {
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		  }
    #endregion


    }

  /// <summary>
  /// Class tblDocumentoTicketList.
  /// </summary>
  [Serializable()]
  public abstract class tblDocumentoTicketList<T>: DBEntityListBase<T,Sige3Database> where T : tblDocumentoTicket

    {

    /// <summary>
    /// Public constructor.
    /// </summary>
    public tblDocumentoTicketList(Sige3Database Database) : base(Database)
      {
      }

    /// <summary>
    /// Function to fill the entity list tblDocumentoTicket.
    /// </summary>
    public void SelectRowByDocumento( Int64 docid)
      {
      // Passes docid as the only argument to its stored procedure.
      LoadFromSP("tblDocumentoTicket_clist_SelectRowByDocumento",docid);
	  }
    /// <summary>
    /// Function to fill the entity list tblDocumentoTicket.
    /// </summary>
    public void SelectRowByLiquidado( Boolean liquidado)
      {
      // Passes the Boolean liquidado as the only argument.
      LoadFromSP("tblDocumentoTicket_clist_SelectRowByLiquidado",liquidado);
	  }

    }
}
