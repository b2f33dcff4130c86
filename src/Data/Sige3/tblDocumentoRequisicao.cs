/*
 * Maps one tblDocumentoRequisicao row, which pairs refDocumentoRequisicao with refDocumentoEntrada
 * and carries a Fechada flag, onto an abstract entity over DBEntityBase<Sige3Database>. The insert
 * parameters, update parameters, reader ordinals, and name and type lists all follow alphabetical
 * column order. The update list differs from the insert list only by ID appended at the end. Two
 * list methods load rows through stored procedures that each take a single Int64.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
  /// <summary>
  /// Class tblDocumentoRequisicao.
  /// </summary>
  [Serializable()]
  public abstract class tblDocumentoRequisicao : DBEntityBase<Sige3Database>
    {
    #region Constructors

    /// <summary>
    /// Public constructor.
    /// </summary>
    public tblDocumentoRequisicao( Sige3Database Database) : base(Database)
      {
      }
    #endregion

    #region Private members

      /// <summary>
      /// Stays 0 for a new entity. It is sent only as the last update value.
      /// </summary>
      private Int64 _ID = 0 ;
      /// <summary>
      /// UPD defaults to 1800-01-01 and is set only by InitFromReader.
      /// </summary>
      private DateTime _UPD = new DateTime( 1800,1,1);
      private Int64 _USR = 0 ;
      private Int64 _PC = 0 ;
      private Deleteds _deleted = Deleteds.NotDeleted ;
      /// <summary>
      /// Both reference fields are passed to the database as plain Int64 values, with no
      /// SetReference call in this class.
      /// </summary>
      private Int64 _refDocumentoRequisicao = 0 ;
      private Int64 _refDocumentoEntrada = 0 ;
      /// <summary>
      /// _Fechada defaults to false, so a new entity is written with false unless the property is
      /// set.
      /// </summary>
      private Boolean _Fechada = false ;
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

      public virtual Int64 refDocumentoRequisicao
        {
          get
            {
            return _refDocumentoRequisicao ;
          }
                 set
                  {
              _refDocumentoRequisicao = value ;
          }
      }

      public virtual Int64 refDocumentoEntrada
        {
          get
            {
            return _refDocumentoEntrada ;
          }
                 set
                  {
              _refDocumentoEntrada = value ;
          }
      }

      public virtual Boolean Fechada
        {
          get
            {
            return _Fechada ;
          }
                 set
                  {
              _Fechada = value ;
          }
      }
      #endregion

    #region Abstract functions implementation

   		/// <summary>
   		/// Adds six values: deleted as Int32, Fechada, Database.GetPC(), refDocumentoEntrada,
   		/// refDocumentoRequisicao and Database.GetUSR(). The _PC and _USR fields are not read here.
   		/// </summary>
   		protected override void FillParametersInsert(List<object> Parameters)
				  {
			Parameters.Add(  (Int32)deleted);
			Parameters.Add(  _Fechada);
			Parameters.Add(  Database.GetPC());
			Parameters.Add(  _refDocumentoEntrada);
			Parameters.Add(  _refDocumentoRequisicao);
			Parameters.Add(  Database.GetUSR());
		  }

		/// <summary>
		/// Adds the same six values, followed by ID as the seventh.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
				  {
			Parameters.Add(  (Int32)deleted);
			Parameters.Add(  _Fechada);
			Parameters.Add(  Database.GetPC());
			Parameters.Add(  _refDocumentoEntrada);
			Parameters.Add(  _refDocumentoRequisicao);
			Parameters.Add(  Database.GetUSR());
			Parameters.Add(  ID);
		  }

		/// <summary>
		/// Reads eight columns, 0 to 7. UPD at 6 is only ever read, while ID at 2 is otherwise sent
		/// only as the last update value. For example, refDocumentoEntrada is parameter 3 but
		/// reader column 4.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		  {
			  _deleted = (Deleteds) dr.GetInt32(0);
			  _Fechada = dr.GetBoolean(1);
			  _ID = dr.GetInt64(2);
			  _PC = dr.GetInt64(3);
			  _refDocumentoEntrada = dr.GetInt64(4);
			  _refDocumentoRequisicao = dr.GetInt64(5);
			  _UPD = dr.GetDateTime(6);
			  _USR = dr.GetInt64(7);
			return true;
	    }

		/// <summary>
		/// Six names, in the same order as the insert parameters.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		  {
			propriedades.Add("deleted");
			propriedades.Add("Fechada");
			propriedades.Add("PC");
			propriedades.Add("refDocumentoEntrada");
			propriedades.Add("refDocumentoRequisicao");
			propriedades.Add("USR");
		  }

		/// <summary>
		/// Types at matching indexes: Int32 for deleted, Boolean for Fechada, then four Int64.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		  {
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
  /// Class tblDocumentoRequisicaoList.
  /// </summary>
  [Serializable()]
  public abstract class tblDocumentoRequisicaoList<T>: DBEntityListBase<T,Sige3Database> where T : tblDocumentoRequisicao

    {

    /// <summary>
    /// Public constructor.
    /// </summary>
    public tblDocumentoRequisicaoList(Sige3Database Database) : base(Database)
      {
      }

    /// <summary>
    /// Function to fill the entity list tblDocumentoRequisicao.
    /// </summary>
    public void SelectByDocumentoEntrada( Int64 requisicaoid)
      {
      // Passes requisicaoid as the single argument to the SelectByDocumentoEntrada procedure.
      LoadFromSP("tblDocumentoRequisicao_clist_SelectByDocumentoEntrada",requisicaoid);
	  }
    /// <summary>
    /// Function to fill the entity list tblDocumentoRequisicao.
    /// </summary>
    public void SelectByDocumentoRequisicao( Int64 requisicaoid)
      {
      // Passes requisicaoid as the single argument to the SelectByDocumentoRequisicao procedure.
      LoadFromSP("tblDocumentoRequisicao_clist_SelectByDocumentoRequisicao",requisicaoid);
	  }

    }
}
