/*
 * Maps one tblDocumentoImagem row, a byte array with an accompanying text, onto an abstract entity
 * over DBEntityBase<Sige3Database>. It uses the same five overrides as the other tables: ordered
 * insert and update parameters, reads by ordinal, and parallel name and type lists. Its generic
 * list type declares only a constructor and no select methods.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3 
{
  /// <summary>
  /// Class tblDocumentoImagem.
  /// </summary>
  [Serializable()]
  public abstract class tblDocumentoImagem : DBEntityBase<Sige3Database>
    {
    #region Constructors

    /// <summary>
    /// Public constructor.
    /// </summary>
    public tblDocumentoImagem( Sige3Database Database) : base(Database)
      {
      }
    #endregion

    #region Private members

      /// <summary>
      /// Stays 0 for a new entity. It is sent only as the last update value.
      /// </summary>
      private Int64 _ID = 0 ;
      private DateTime _UPD = new DateTime( 1800,1,1);
      private Int64 _PC = 0 ;
      private Int64 _USR = 0 ;
      /// <summary>
      /// _Imagem starts as null, so a new entity whose image is never set passes null as the image
      /// parameter.
      /// </summary>
      private byte[] _Imagem = null ;
      private string _Texto = "" ;
      /// <summary>
      /// Although declared last, deleted comes first in the parameter and reader order, because
      /// both orders follow the column names alphabetically rather than the declaration order.
      /// </summary>
      private Deleteds _deleted = Deleteds.NotDeleted ;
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

      public virtual byte[] Imagem
        {
          get
            {
            return _Imagem ;
          }
                 set
                  {
              _Imagem = value ;
          }
      }

      public virtual string Texto
        {
          get
            {
            return _Texto ;
          }
                 set
                  {
              _Texto = value ;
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
      #endregion

    #region Abstract functions implementation

   		/// <summary>
   		/// Adds five values: deleted as Int32, the image bytes, Database.GetPC(), the text and
   		/// Database.GetUSR(). The _PC and _USR fields are not used here.
   		/// </summary>
   		protected override void FillParametersInsert(List<object> Parameters)
				  {
			Parameters.Add(  (Int32)deleted);
			Parameters.Add(  _Imagem);
			Parameters.Add(  Database.GetPC());
			Parameters.Add(  _Texto);
			Parameters.Add(  Database.GetUSR());
		  }

		/// <summary>
		/// Repeats the insert list and appends ID as the sixth value.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
				  {
			Parameters.Add(  (Int32)deleted);
			Parameters.Add(  _Imagem);
			Parameters.Add(  Database.GetPC());
			Parameters.Add(  _Texto);
			Parameters.Add(  Database.GetUSR());
			Parameters.Add(  ID);
		  }

		/// <summary>
		/// Reads seven ordinals, 0 to 6, with ID at 1 and UPD at 5 placed between the written
		/// columns. The image is whatever byte array dr.GetBytes(2) returns.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		  {
			  _deleted = (Deleteds) dr.GetInt32(0);
			  _ID = dr.GetInt64(1);
			  _Imagem = dr.GetBytes(2);
			  _PC = dr.GetInt64(3);
			  _Texto = dr.GetString(4);
			  _UPD = dr.GetDateTime(5);
			  _USR = dr.GetInt64(6);
			return true;
	    }

		/// <summary>
		/// Five names, one for each insert parameter at the same index.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		  {
			propriedades.Add("deleted");
			propriedades.Add("Imagem");
			propriedades.Add("PC");
			propriedades.Add("Texto");
			propriedades.Add("USR");
		  }

		/// <summary>
		/// typeof(byte[]) at index 1 pairs with the Imagem name and parameter at that index.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		  {
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(byte[]));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int64));
		  }
    #endregion


    }

  /// <summary>
  /// Class tblDocumentoImagemList.
  /// </summary>
  [Serializable()]
  public abstract class tblDocumentoImagemList<T>: DBEntityListBase<T,Sige3Database> where T : tblDocumentoImagem

    {

    /// <summary>
    /// Public constructor.
    /// </summary>
    public tblDocumentoImagemList(Sige3Database Database) : base(Database)
      {
      }
    }
}
