/*
 * Holds one report row of ten values: Estorno, Nome, refEscalao, ProdutoID, Codigo, Descricao, two
 * prices, Quantidade and Valor. InitFromReader copies them from an IMioDataReader by column
 * ordinal. FillProperties and FillTypes give the same ten properties as parallel name and type
 * lists, sorted by name rather than by column.
 */
#region Includes

using System;
using QuabeLor;
using QuabeLor.Data;
using System.Collections.Generic;

#endregion

namespace QuabeLor.Data.Sige3
{
    [System.Serializable()]
    public abstract class rptvendaprodutoescalao : DBEBase<Sige3Database>
    {
        public rptvendaprodutoescalao(Sige3Database Database) : base(Database) { }
        
        #region Campos
        
        /// <summary>
        /// Estorno is the only int field. Quantidade and Valor are double while both prices are
        /// decimal, so each reader getter and each FillTypes entry must use exactly these types.
        /// </summary>
        int _Estorno = 0;
        string _Nome = "";
        long _refEscalao = 0;
        long _ProdutoID = 0;
        string _Codigo = "";
        string _Descricao = "";
        decimal _PrecoUnitario = 0;
        decimal _Preco2 = 0;
        double _Quantidade = 0;
        double _Valor = 0;
        
        #endregion

        #region Propriedades

        public virtual int Estorno { get { return _Estorno; } set { _Estorno = value; }}
        public virtual string Nome { get { return _Nome; } set { _Nome = value; }}
        public virtual long refEscalao { get { return _refEscalao; } set { _refEscalao = value; }}
        public virtual long ProdutoID { get { return _ProdutoID; } set { _ProdutoID = value; }}
        public virtual string Codigo { get { return _Codigo; } set { _Codigo = value; }}
        public virtual string Descricao { get { return _Descricao; } set { _Descricao = value; }}
        public virtual decimal PrecoUnitario { get { return _PrecoUnitario; } set { _PrecoUnitario = value; }}
        public virtual decimal Preco2 { get { return _Preco2; } set { _Preco2 = value; }}
        public virtual double Quantidade { get { return _Quantidade; } set { _Quantidade = value; }}
        public virtual double Valor { get { return _Valor; } set { _Valor = value; }}

        #endregion

        #region QuabeLor.Data.IDataEntity

        protected override bool InitFromReader(IMioDataReader dr)
        {      
			
			// Ordinals 0 to 9 follow the field declaration order, so the query feeding this reader
			// must select its columns in that sequence. The method always returns true.
			_Estorno = dr.GetInt32(0);
			_Nome = dr.GetString(1);
			_refEscalao = dr.GetInt64(2);
			_ProdutoID = dr.GetInt64(3);
			_Codigo = dr.GetString(4);
			_Descricao = dr.GetString(5);
			_PrecoUnitario = dr.GetDecimal(6);
			_Preco2 = dr.GetDecimal(7);
			_Quantidade = dr.GetDouble(8);
			_Valor = dr.GetDouble(9);
			
			
			return true;		
        }

        protected override void FillProperties(List<string> propriedades) 
        {
	        // The order is alphabetical ignoring case, which places refEscalao between Quantidade
	        // and Valor. Adding a property means inserting its name and its type at the same index
	        // in both lists.
	        propriedades.Add("Codigo");
	        propriedades.Add("Descricao");
	        propriedades.Add("Estorno");
	        propriedades.Add("Nome");
	        propriedades.Add("Preco2");
	        propriedades.Add("PrecoUnitario");
	        propriedades.Add("ProdutoID");
	        propriedades.Add("Quantidade");
	        propriedades.Add("refEscalao");
	        propriedades.Add("Valor");
	        
        }        
        
        protected override void FillTypes(System.Collections.Generic.List<Type> tipos)
        {
			
	        // Each type pairs with the name at the same index in FillProperties. For example,
	        // index 2 is Estorno with int, index 6 is ProdutoID with long, and index 8 is
	        // refEscalao with long. Reordering one list without the other breaks this pairing.
	        tipos.Add(typeof(string));
	        tipos.Add(typeof(string));
	        tipos.Add(typeof(int));
	        tipos.Add(typeof(string));
	        tipos.Add(typeof(decimal));
	        tipos.Add(typeof(decimal));
	        tipos.Add(typeof(long));
	        tipos.Add(typeof(double));
	        tipos.Add(typeof(long));
	        tipos.Add(typeof(double));
			
        }
        
        #endregion
    }
}
