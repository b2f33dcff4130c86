/*
 * Maps one sixteen-column row onto a typed object. The first ten columns and fields repeat those
 * of rptcontacorrente, and six more follow. InitFromReader copies every column by ordinal into its
 * field, and the virtual properties read and write the fields unchecked. FillProperties and
 * FillTypes give the base class parallel name and type lists in alphabetical order, so ID and
 * LinhaDescricao fall between DocumentoID and local. The class is abstract and is built through a
 * subclass that passes a Sige3Database on.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3 

{
    [Serializable]
    public abstract class rptcontacorrentedetalhada : DBEBase<Sige3Database>

    {
        public rptcontacorrentedetalhada(Sige3Database Database) : base(Database)
        {
        }

        #region fields 

        // fields 

        private Int64 _UtilizadorID = 0;
        private String _Codigo = "";
        private Int64 _PlanoCCID = 0;
        /// <summary>
        /// This date is what Data returns until a row is read or the setter is used.
        /// </summary>
        private DateTime _Data = new DateTime(1800, 1, 1);
        private String _local = "";
        private String _Descricao = "";
        private Decimal _Valor = 0;
        private Decimal _Saldo = 0;
        private String _NomeCompleto = "";
        private Int64 _DocumentoID = 0;
        private String _LinhaDescricao = "";
        /// <summary>
        /// Quant and ValorLinha are Double, while the other amounts are Decimal. The reader must
        /// deliver columns 11 and 15 through GetDouble, and FillTypes records Double for them.
        /// </summary>
        private Double _Quant = 0;
        private Decimal _PrecoUnitario = 0;
        private Decimal _PrecoUnitario2 = 0;
        private Int64 _ID = 0;
        private Double _ValorLinha = 0;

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
        public  virtual String  LinhaDescricao
        { 
            get	{	return _LinhaDescricao;	} 
            set	{	_LinhaDescricao = value;	} 
        }
        public  virtual Double  Quant
        { 
            get	{	return _Quant;	} 
            set	{	_Quant = value;	} 
        }
        public  virtual Decimal PrecoUnitario
        { 
            get	{	return _PrecoUnitario;	} 
            set	{	_PrecoUnitario = value;	} 
        }
        public  virtual Decimal PrecoUnitario2
        { 
            get	{	return _PrecoUnitario2;	} 
            set	{	_PrecoUnitario2 = value;	} 
        }
        public  virtual Int64   ID
        { 
            get	{	return _ID;	} 
            set	{	_ID = value;	} 
        }
        public  virtual Double  ValorLinha
        { 
            get	{	return _ValorLinha;	} 
            set	{	_ValorLinha = value;	} 
        }


        #endregion 

        #region methods 
        // methods 

    protected override bool InitFromReader( IMioDataReader dr ) 
    { 
        // Ordinals 0 to 9 match rptcontacorrente exactly. Extending that query with columns 10 to
        // 15 keeps the two classes in step, and any reordering shifts every later field.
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
        // Columns 10 to 15 are read in this order: LinhaDescricao, Quant, PrecoUnitario,
        // PrecoUnitario2, ID and ValorLinha. Column 14 fills ID, which is a separate field from
        // DocumentoID at column 9.
        _LinhaDescricao = dr.GetString(10); 
        _Quant          = dr.GetDouble(11); 
        _PrecoUnitario  = dr.GetDecimal(12); 
        _PrecoUnitario2 = dr.GetDecimal(13); 
        _ID             = dr.GetInt64(14); 
        _ValorLinha     = dr.GetDouble(15); 

 		// Returns true whatever the row holds.
 		return true; 
    }

        #endregion 

        #region Privates 

        protected override void FillProperties( List< string > propriedades )
        {
            // The sixteen names are sorted alphabetically. For example, ID sits at index 4 and
            // ValorLinha at index 15. A property added here must go into FillTypes at the same
            // index, or every later name is paired with the wrong type.
            propriedades.Add("Codigo");
            propriedades.Add("Data");
            propriedades.Add("Descricao");
            propriedades.Add("DocumentoID");
            propriedades.Add("ID");
            propriedades.Add("LinhaDescricao");
            propriedades.Add("local");
            propriedades.Add("NomeCompleto");
            propriedades.Add("PlanoCCID");
            propriedades.Add("PrecoUnitario");
            propriedades.Add("PrecoUnitario2");
            propriedades.Add("Quant");
            propriedades.Add("Saldo");
            propriedades.Add("UtilizadorID");
            propriedades.Add("Valor");
            propriedades.Add("ValorLinha");
        }

        protected override void FillTypes( List< Type > tipos )
        {
            // The types are read index for index against FillProperties. Index 4 is ID, so Int64,
            // index 11 is Quant, so Double, and index 15 is ValorLinha, so Double again.
            tipos.Add( typeof( String   ));
            tipos.Add( typeof( DateTime    ));
            tipos.Add( typeof( String   ));
            tipos.Add( typeof( Int64    ));
            tipos.Add( typeof( Int64    ));
            tipos.Add( typeof( String   ));
            tipos.Add( typeof( String   ));
            tipos.Add( typeof( String   ));
            tipos.Add( typeof( Int64    ));
            tipos.Add( typeof( Decimal  ));
            tipos.Add( typeof( Decimal  ));
            // This Double belongs to Quant at index 11. It sits between the Decimal of
            // PrecoUnitario2 at index 10 and the Decimal of Saldo at index 12.
            tipos.Add( typeof( Double   ));
            tipos.Add( typeof( Decimal  ));
            tipos.Add( typeof( Int64    ));
            tipos.Add( typeof( Decimal  ));
            tipos.Add( typeof( Double   ));
        }



        #endregion 

    }

}
