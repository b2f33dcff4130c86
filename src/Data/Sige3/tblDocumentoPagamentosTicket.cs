/*
 * Maps one tblDocumentoPagamentosTicket row onto an abstract entity over
 * DBEntityBase<Sige3Database>. The row holds a payment date, two decimal amounts, a cheque number,
 * and the references refModoPagamento, refDocumentoTicket, refBanco and refPlano. The insert
 * override builds eleven positional values, and the update override adds ID as a twelfth.
 * InitFromReader reads thirteen columns by ordinal, and FillProperties and FillTypes describe the
 * eleven written columns at matching indexes. The list type loads rows through three stored
 * procedures, each given one reference value.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
  /// <summary>
  /// Class tblDocumentoPagamentosTicket.
  /// </summary>
  [Serializable()]
  public abstract class tblDocumentoPagamentosTicket : DBEntityBase<Sige3Database>
    {
    #region Constructors

    /// <summary>
    /// Public constructor.
    /// </summary>
    public tblDocumentoPagamentosTicket( Sige3Database Database) : base(Database)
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
      /// UPD is only ever read from a row. No parameter list sends it.
      /// </summary>
      private DateTime _UPD = new DateTime( 1800,1,1);
      /// <summary>
      /// Both fields are overwritten on read, but writes take Database.GetUSR() and
      /// Database.GetPC() instead of these values.
      /// </summary>
      private Int64 _USR = 0 ;
      private Int64 _PC = 0 ;
      private DateTime _DataPagamento = new DateTime(1800,1,1 );
      private Int64 _refModoPagamento = 0 ;
      /// <summary>
      /// _ValorEntregue and _Troco are decimal. This class passes and reads them as decimal and
      /// does no rounding.
      /// </summary>
      private decimal _ValorEntregue = 0 ;
      private Int64 _refDocumentoTicket = 0 ;
      private decimal _Troco = 0 ;
      private string _NumeroCheque = "" ;
      private Int64 _refBanco = 0 ;
      /// <summary>
      /// _refPlano is the only reference written as is. The other three pass through SetReference
      /// in both parameter lists.
      /// </summary>
      private Int64 _refPlano = 0 ;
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

      public virtual DateTime DataPagamento
        {
          get
            {
            return _DataPagamento ;
          }
                 set
                  {
              _DataPagamento = value ;
          }
      }

      public virtual Int64 refModoPagamento
        {
          get
            {
            return _refModoPagamento ;
          }
                 set
                  {
              _refModoPagamento = value ;
          }
      }

      public virtual decimal ValorEntregue
        {
          get
            {
            return _ValorEntregue ;
          }
                 set
                  {
              _ValorEntregue = value ;
          }
      }

      public virtual Int64 refDocumentoTicket
        {
          get
            {
            return _refDocumentoTicket ;
          }
                 set
                  {
              _refDocumentoTicket = value ;
          }
      }

      public virtual decimal Troco
        {
          get
            {
            return _Troco ;
          }
                 set
                  {
              _Troco = value ;
          }
      }

      public virtual string NumeroCheque
        {
          get
            {
            return _NumeroCheque ;
          }
                 set
                  {
              _NumeroCheque = value ;
          }
      }

      public virtual Int64 refBanco
        {
          get
            {
            return _refBanco ;
          }
                 set
                  {
              _refBanco = value ;
          }
      }
      public virtual Int64 refPlano
        {
          get
            {
            return _refPlano ;
          }
                 set
                  {
              _refPlano = value ;
          }
      }
      #endregion

    #region Abstract functions implementation

   		/// <summary>
   		/// Adds the values in alphabetical order of the column names, starting with DataPagamento,
   		/// which passes through GetValidDateTime, and ending with ValorEntregue. PC and USR come
   		/// from Database, not from the fields.
   		/// </summary>
   		protected override void FillParametersInsert(List<object> Parameters)
				  {
			Parameters.Add( GetValidDateTime( _DataPagamento ));
			Parameters.Add(  (Int32)deleted);
			Parameters.Add(  _NumeroCheque);
			Parameters.Add(  Database.GetPC());
			Parameters.Add(  SetReference( _refBanco));
			Parameters.Add(  SetReference( _refDocumentoTicket));
			Parameters.Add(  SetReference( _refModoPagamento));
			Parameters.Add(  _refPlano);
			Parameters.Add(  _Troco);
			Parameters.Add(  Database.GetUSR());
			Parameters.Add(  _ValorEntregue);
		  }

		/// <summary>
		/// Matches the insert list exactly, with ID appended at index 11, so the update carries
		/// twelve values.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
				  {
			Parameters.Add( GetValidDateTime( _DataPagamento ));
			Parameters.Add(  (Int32)deleted);
			Parameters.Add(  _NumeroCheque);
			Parameters.Add(  Database.GetPC());
			Parameters.Add(  SetReference( _refBanco));
			Parameters.Add(  SetReference( _refDocumentoTicket));
			Parameters.Add(  SetReference( _refModoPagamento));
			Parameters.Add(  _refPlano);
			Parameters.Add(  _Troco);
			Parameters.Add(  Database.GetUSR());
			Parameters.Add(  _ValorEntregue);
			Parameters.Add(  ID);
		  }

		/// <summary>
		/// Reads thirteen ordinals, 0 to 12. ID sits at 2 and UPD at 10, so reader positions differ
		/// from parameter positions; for example, refBanco is parameter 4 but reader column 5.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		  {
			  _DataPagamento = dr.GetDateTime(0);
			  _deleted = (Deleteds) dr.GetInt32(1);
			  _ID = dr.GetInt64(2);
			  _NumeroCheque = dr.GetString(3);
			  _PC = dr.GetInt64(4);
			  _refBanco = dr.GetInt64(5);
			  _refDocumentoTicket = dr.GetInt64(6);
			  _refModoPagamento = dr.GetInt64(7);
			  _refPlano = dr.GetInt64(8);
			  _Troco = dr.GetDecimal(9);
			  _UPD = dr.GetDateTime(10);
			  _USR = dr.GetInt64(11);
			  _ValorEntregue = dr.GetDecimal(12);
			return true;
	    }

		/// <summary>
		/// Eleven names, one for each insert parameter at the same index.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		  {
			propriedades.Add("DataPagamento");
			propriedades.Add("deleted");
			propriedades.Add("NumeroCheque");
			propriedades.Add("PC");
			propriedades.Add("refBanco");
			propriedades.Add("refDocumentoTicket");
			propriedades.Add("refModoPagamento");
			propriedades.Add("refPlano");
			propriedades.Add("Troco");
			propriedades.Add("USR");
			propriedades.Add("ValorEntregue");
		  }

		/// <summary>
		/// Index 8 is decimal for Troco and index 10 is decimal for ValorEntregue, with USR's Int64
		/// between them at index 9.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		  {
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(decimal));
		  }
    #endregion


    }

  /// <summary>
  /// Class tblDocumentoPagamentosTicketList.
  /// </summary>
  [Serializable()]
  public abstract class tblDocumentoPagamentosTicketList<T>: DBEntityListBase<T,Sige3Database> where T : tblDocumentoPagamentosTicket

    {

    /// <summary>
    /// Public constructor.
    /// </summary>
    public tblDocumentoPagamentosTicketList(Sige3Database Database) : base(Database)
      {
      }

    /// <summary>
    /// Function to fill the entity list tblDocumentoPagamentosTicket.
    /// </summary>
    public void SelectByrefModoPagamento( Int64 refModoPagamento)
      {
      // Passes refModoPagamento as the only argument to its stored procedure.
      LoadFromSP("tblDocumentoPagamentosTicket_SelectByrefModoPagamento",refModoPagamento);
	  }
    /// <summary>
    /// Function to fill the entity list tblDocumentoPagamentosTicket.
    /// </summary>
    public void SelectByrefDocumentoTicket( Int64 refDocumentoTicket)
      {
      // Passes refDocumentoTicket as the only argument.
      LoadFromSP("tblDocumentoPagamentosTicket_SelectByrefDocumentoTicket",refDocumentoTicket);
	  }
    /// <summary>
    /// Function to fill the entity list tblDocumentoPagamentosTicket.
    /// </summary>
    public void SelectByrefBanco( Int64 refBanco)
      {
      // Passes refBanco as the only argument.
      LoadFromSP("tblDocumentoPagamentosTicket_SelectByrefBanco",refBanco);
	  }

    }
}
