/*
 * Maps one tblDocumentoEnvio row onto an abstract entity built on DBEntityBase<Sige3Database>, and
 * adds a generic list type that fills itself from named stored procedures. Each column has a
 * private field with a default value and a plain get/set property. The entity hands its data over
 * through five overrides. Two build ordered parameter lists for insert and update, one reads a row
 * back by column ordinal, and two supply parallel lists of property names and types. These lists
 * line up position by position, so adding or moving a column means changing each of them in step.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3 
{
  /// <summary>
  /// Class tblDocumentoEnvio.
  /// </summary>
  [Serializable()]
  public abstract class tblDocumentoEnvio : DBEntityBase<Sige3Database>
    {
    #region Constructors

    /// <summary>
    /// Public constructor.
    /// </summary>
    public tblDocumentoEnvio( Sige3Database Database) : base(Database)
      {
      }
    #endregion

    #region Private members

      /// <summary>
      /// _ID stays 0 until it is set or read from a row. It is never among the insert parameters
      /// and is appended last to the update parameters.
      /// </summary>
      private Int64 _ID = 0 ;
      private Deleteds _deleted = Deleteds.NotDeleted ;
      /// <summary>
      /// 1800-01-01 is the default for every date field in this class. UPD is filled only from the
      /// reader, and no parameter list writes it.
      /// </summary>
      private DateTime _UPD = new DateTime( 1800,1,1);
      /// <summary>
      /// _USR and _PC only hold what a row was read with. The parameter lists use Database.GetUSR()
      /// and Database.GetPC() instead, so setting these properties does not change what is written.
      /// </summary>
      private Int64 _USR = 0 ;
      private Int64 _PC = 0 ;
      private Int64 _refDocumento = 0 ;
      private Boolean _Enviado = false ;
      private Int32 _Tipo = 0 ;
      private DateTime _DataInsercao = new DateTime(1800,1,1 );
      private DateTime _DataEnvio = new DateTime(1800,1,1 );
      private string _Mensagem = "" ;
    #endregion

      #region Public properties

      /// <summary>
      /// ID and deleted override members of DBEntityBase. The other properties are virtual, so
      /// derived entity types can override them.
      /// </summary>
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
      public virtual Boolean Enviado
        {
          get
            {
            return _Enviado ;
          }
                 set
                  {
              _Enviado = value ;
          }
      }

      public virtual Int32 Tipo
        {
          get
            {
            return _Tipo ;
          }
                 set
                  {
              _Tipo = value ;
          }
      }

      public virtual DateTime DataInsercao
        {
          get
            {
            return _DataInsercao ;
          }
                 set
                  {
              _DataInsercao = value ;
          }
      }

      public virtual DateTime DataEnvio
        {
          get
            {
            return _DataEnvio ;
          }
                 set
                  {
              _DataEnvio = value ;
          }
      }

      public virtual string Mensagem
        {
          get
            {
            return _Mensagem ;
          }
                 set
                  {
              _Mensagem = value ;
          }
      }
      #endregion

    #region Abstract functions implementation

   		/// <summary>
   		/// Builds nine insert values in the same order as FillProperties. Both dates pass through
   		/// GetValidDateTime and refDocumento passes through SetReference before being added, while
   		/// deleted goes in as its Int32 value.
   		/// </summary>
   		protected override void FillParametersInsert(List<object> Parameters)
				  {
			Parameters.Add( GetValidDateTime( _DataEnvio ));
			Parameters.Add( GetValidDateTime( _DataInsercao ));
			Parameters.Add(  (Int32)deleted);
			Parameters.Add(  _Enviado);
			Parameters.Add(  _Mensagem);
			Parameters.Add(  Database.GetPC());
			Parameters.Add(  SetReference( _refDocumento));
			Parameters.Add(  _Tipo);
			Parameters.Add(  Database.GetUSR());
		  }

		/// <summary>
		/// Adds the same nine values in the same order as the insert list, then ID as the tenth and
		/// last value, so these two methods must change together.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
				  {
			Parameters.Add( GetValidDateTime( _DataEnvio ));
			Parameters.Add( GetValidDateTime( _DataInsercao ));
			Parameters.Add(  (Int32)deleted);
			Parameters.Add(  _Enviado);
			Parameters.Add(  _Mensagem);
			Parameters.Add(  Database.GetPC());
			Parameters.Add(  SetReference( _refDocumento));
			Parameters.Add(  _Tipo);
			Parameters.Add(  Database.GetUSR());
			Parameters.Add(  ID);
		  }

		/// <summary>
		/// Reads eleven columns by ordinal, in alphabetical order of the column names. Unlike the
		/// parameter lists, these include ID at 4 and UPD at 9. An ordinal out of step with the
		/// result set puts a value into the wrong field. The method returns true on its only path.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		  {
			  _DataEnvio = dr.GetDateTime(0);
			  _DataInsercao = dr.GetDateTime(1);
			  _deleted = (Deleteds) dr.GetInt32(2);
			  _Enviado = dr.GetBoolean(3);
			  _ID = dr.GetInt64(4);
			  _Mensagem = dr.GetString(5);
			  _PC = dr.GetInt64(6);
			  _refDocumento = dr.GetInt64(7);
			  _Tipo = dr.GetInt32(8);
			  _UPD = dr.GetDateTime(9);
			  _USR = dr.GetInt64(10);
			return true;
	    }

		/// <summary>
		/// Names the nine written columns in parameter order. FillTypes gives each one's type at
		/// the same index; for example, index 7 is Tipo and typeof(Int32).
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		  {
			propriedades.Add("DataEnvio");
			propriedades.Add("DataInsercao");
			propriedades.Add("deleted");
			propriedades.Add("Enviado");
			propriedades.Add("Mensagem");
			propriedades.Add("PC");
			propriedades.Add("refDocumento");
			propriedades.Add("Tipo");
			propriedades.Add("USR");
		  }

		/// <summary>
		/// deleted is listed as Int32 because the parameter lists pass it in that form.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		  {
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
		  }
    #endregion


    }

  /// <summary>
  /// Class tblDocumentoEnvioList.
  /// </summary>
  [Serializable()]
  public abstract class tblDocumentoEnvioList<T>: DBEntityListBase<T,Sige3Database> where T : tblDocumentoEnvio

    {

    /// <summary>
    /// Public constructor.
    /// </summary>
    public tblDocumentoEnvioList(Sige3Database Database) : base(Database)
      {
      }

    /// <summary>
    /// Function to fill the entity list tblDocumentoEnvio.
    /// </summary>
    public void SelectByrefDocumento( Int64 refDocumento)
      {
      // Each select method fills the list through LoadFromSP, passing a stored procedure name
      // followed by its arguments by position.
      LoadFromSP("tblDocumentoEnvio_SelectByrefDocumento",refDocumento);
	  }
    /// <summary>
    /// Function to fill the entity list tblDocumentoEnvio.
    /// </summary>
    public void SelectRowEnviados()
      {
      // Passes no arguments, only the procedure name.
      LoadFromSP("tblDocumentoEnvio_clist_SelectRowEnviados");
	  }
    /// <summary>
    /// Function to fill the entity list tblDocumentoEnvio.
    /// </summary>
    public void SelectRowEnviadosTipoData( Int32 tipo, DateTime di, DateTime df, Int64 posto)
      {
      // Passes tipo, di, df and posto in that order. SelectRowPorEnviarTipoData passes the same
      // four arguments to its own procedure.
      LoadFromSP("tblDocumentoEnvio_clist_SelectRowEnviadosTipoData",tipo, di, df, posto);
	  }
    /// <summary>
    /// Function to fill the entity list tblDocumentoEnvio.
    /// </summary>
    public void SelectRowPorEnviar( DateTime di, DateTime df)
      {
      // Passes only a date range, with no tipo or posto.
      LoadFromSP("tblDocumentoEnvio_clist_SelectRowPorEnviar",di, df);
	  }
    /// <summary>
    /// Function to fill the entity list tblDocumentoEnvio.
    /// </summary>
    public void SelectRowPorEnviarTipoData( Int32 tipo, DateTime di, DateTime df, Int64 posto)
      {
      LoadFromSP("tblDocumentoEnvio_clist_SelectRowPorEnviarTipoData",tipo, di, df, posto);
	  }

    }
}
