/*
 * Maps a three-column row onto a typed object. InitFromReader fills the fields by ordinal, and the
 * virtual properties expose them unchecked. FillProperties and FillTypes list the same three
 * properties in alphabetical order, paired by index.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3 

{
    [Serializable]
    public abstract class rptcontacorrenteSaldo : DBEBase<Sige3Database>

    {
        public rptcontacorrenteSaldo(Sige3Database Database) : base(Database)
        {
        }

        #region fields 

        // fields 

        private Int64 _UtilizadorID = 0;
        private String _NomeCompleto = "";
        /// <summary>
        /// Lower-case saldo is a separate name from the Saldo property of the other report classes.
        /// Its string in FillProperties keeps that spelling.
        /// </summary>
        private Decimal _saldo = 0;

        #endregion 

        #region atributtes 

        public  virtual Int64   UtilizadorID
        { 
            get	{	return _UtilizadorID;	} 
            set	{	_UtilizadorID = value;	} 
        }
        public  virtual String  NomeCompleto
        { 
            get	{	return _NomeCompleto;	} 
            set	{	_NomeCompleto = value;	} 
        }
        public  virtual Decimal saldo
        { 
            get	{	return _saldo;	} 
            set	{	_saldo = value;	} 
        }


        #endregion 

        #region methods 
        // methods 

    protected override bool InitFromReader( IMioDataReader dr ) 
    { 
        // Ordinals are fixed: 0 is the Int64 id, 1 the name, 2 the Decimal saldo. The query must
        // keep that order.
        _UtilizadorID   = dr.GetInt64(0); 
        _NomeCompleto   = dr.GetString(1); 
        _saldo          = dr.GetDecimal(2); 

 		return true; 
    }

        #endregion 

        #region Privates 

        protected override void FillProperties( List< string > propriedades )
        {
            propriedades.Add("NomeCompleto");
            propriedades.Add("saldo");
            propriedades.Add("UtilizadorID");
        }

        protected override void FillTypes( List< Type > tipos )
        {
            // Index 0 is NomeCompleto as String, 1 is saldo as Decimal, and 2 is UtilizadorID as
            // Int64, mirroring FillProperties.
            tipos.Add( typeof( String   ));
            tipos.Add( typeof( Decimal  ));
            tipos.Add( typeof( Int64    ));
        }



        #endregion 

    }

}
