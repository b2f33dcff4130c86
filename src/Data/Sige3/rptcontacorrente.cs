/*
 * Maps one ten-column result row onto a typed object. InitFromReader copies the columns by ordinal
 * into the private fields, and the virtual properties read and write those fields with no checks.
 * FillProperties and FillTypes give the base class two parallel lists of property names and types.
 * Both lists follow alphabetical name order, not the column order. The class is abstract, so it is
 * used through a subclass.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3 

{
    [Serializable]
    public abstract class rptcontacorrente : DBEBase<Sige3Database>

    {
        /// <summary>
        /// Only passes the database to the DBEBase constructor, so every field keeps its
        /// initializer value until a row is read.
        /// </summary>
        public rptcontacorrente(Sige3Database Database) : base(Database)
        {
        }

        #region fields 

        // fields 

        private Int64 _UtilizadorID = 0;
        private String _Codigo = "";
        private Int64 _PlanoCCID = 0;
        /// <summary>
        /// Until InitFromReader or the setter assigns it, Data holds 1 January 1800, not
        /// DateTime.MinValue.
        /// </summary>
        private DateTime _Data = new DateTime(1800, 1, 1);
        private String _local = "";
        private String _Descricao = "";
        private Decimal _Valor = 0;
        private Decimal _Saldo = 0;
        private String _NomeCompleto = "";
        private Int64 _DocumentoID = 0;

        #endregion 

        #region atributtes 

        public  virtual Int64   UtilizadorID
        { 
            get	{	return _UtilizadorID;	} 
            set	{	_UtilizadorID = value;	} 
        }
        public  virtual String  Codigo
        { 
            get	{	return _Codigo;	} 
            set	{	_Codigo = value;	} 
        }
        public  virtual Int64   PlanoCCID
        { 
            get	{	return _PlanoCCID;	} 
            set	{	_PlanoCCID = value;	} 
        }
        public  virtual DateTime   Data
        { 
            get	{	return _Data;	} 
            set	{	_Data = value;	} 
        }
        public  virtual String  local
        { 
            get	{	return _local;	} 
            set	{	_local = value;	} 
        }
        public  virtual String  Descricao
        { 
            get	{	return _Descricao;	} 
            set	{	_Descricao = value;	} 
        }
        public  virtual Decimal Valor
        { 
            get	{	return _Valor;	} 
            set	{	_Valor = value;	} 
        }
        public  virtual Decimal Saldo
        { 
            get	{	return _Saldo;	} 
            set	{	_Saldo = value;	} 
        }
        public  virtual String  NomeCompleto
        { 
            get	{	return _NomeCompleto;	} 
            set	{	_NomeCompleto = value;	} 
        }
        public  virtual Int64   DocumentoID
        { 
            get	{	return _DocumentoID;	} 
            set	{	_DocumentoID = value;	} 
        }


        #endregion 

        #region methods 
        // methods 

    protected override bool InitFromReader( IMioDataReader dr ) 
    { 
        // Columns are read strictly by position, 0 to 9, so the query behind this reader must
        // return them in exactly this order and with these types. A reordered column lands
        // silently in the wrong field.
        _UtilizadorID   = dr.GetInt64(0); 
        _Codigo         = dr.GetString(1); 
        _PlanoCCID      = dr.GetInt64(2); 
        _Data           = dr.GetDateTime(3); 
        _local          = dr.GetString(4); 
        _Descricao      = dr.GetString(5); 
        _Valor          = dr.GetDecimal(6); 
        _Saldo          = dr.GetDecimal(7); 
        _NomeCompleto   = dr.GetString(8); 
        _DocumentoID    = dr.GetInt64(9); 

 		// Returns true on every call.
 		return true; 
    }

        #endregion 

        #region Privates 

        protected override void FillProperties( List< string > propriedades )
        {
            // Entry i here pairs with entry i in FillTypes, so a new property must go in at the
            // same position in both lists. Each string matches its property name letter for
            // letter, lower-case local included.
            propriedades.Add("Codigo");
            propriedades.Add("Data");
            propriedades.Add("Descricao");
            propriedades.Add("DocumentoID");
            propriedades.Add("local");
            propriedades.Add("NomeCompleto");
            propriedades.Add("PlanoCCID");
            propriedades.Add("Saldo");
            propriedades.Add("UtilizadorID");
            propriedades.Add("Valor");
        }

        protected override void FillTypes( List< Type > tipos )
        {
            // Each type follows the name at the same index in FillProperties: index 1 is Data, so
            // DateTime, and index 7 is Saldo, so Decimal.
            tipos.Add( typeof( String   ));
            tipos.Add( typeof( DateTime    ));
            tipos.Add( typeof( String   ));
            tipos.Add( typeof( Int64    ));
            tipos.Add( typeof( String   ));
            tipos.Add( typeof( String   ));
            tipos.Add( typeof( Int64    ));
            tipos.Add( typeof( Decimal  ));
            tipos.Add( typeof( Int64    ));
            tipos.Add( typeof( Decimal  ));
        }



        #endregion 

    }

}
