/*
 * Holds one report row of five values (account ID, Processo, full name, user ID and balance),
 * copied by ordinal from an IMioDataReader in InitFromReader. FillProperties and FillTypes
 * describe the same five properties as parallel name and type lists.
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
    public abstract class rptUtilizador : DBEBase<Sige3Database>
    {
        public rptUtilizador(Sige3Database Database) : base(Database) { }
        
        #region Campos
        
        /// <summary>
        /// Fields start at zero or an empty string, so an instance that has not been read from a
        /// reader reports these values.
        /// </summary>
        long _ContaUtilizadorID = 0;
        long _Processo = 0;
        string _NomeCompleto = "";
        long _UtilizadorID = 0;
        decimal _Saldo = 0;
        
        #endregion

        #region Propriedades

        public virtual long ContaUtilizadorID { get { return _ContaUtilizadorID; } set { _ContaUtilizadorID = value; }}
        public virtual long Processo { get { return _Processo; } set { _Processo = value; }}
        public virtual string NomeCompleto { get { return _NomeCompleto; } set { _NomeCompleto = value; }}
        public virtual long UtilizadorID { get { return _UtilizadorID; } set { _UtilizadorID = value; }}
        public virtual decimal Saldo { get { return _Saldo; } set { _Saldo = value; }}

        #endregion

        #region QuabeLor.Data.IDataEntity

        protected override bool InitFromReader(IMioDataReader dr)
        {      
			
			// Columns are read by position, so the query must return them in this order: account
			// ID, Processo, name, user ID, then balance. The method always returns true.
			_ContaUtilizadorID = dr.GetInt64(0);
			_Processo = dr.GetInt64(1);
			_NomeCompleto = dr.GetString(2);
			_UtilizadorID = dr.GetInt64(3);
			_Saldo = dr.GetDecimal(4);
			
			
			return true;		
        }

        protected override void FillProperties(List<string> propriedades) 
        {
	        // Names are sorted alphabetically rather than in reader order. Each name pairs with
	        // the type at the same index in FillTypes; for example, index 1 is NomeCompleto with
	        // string.
	        propriedades.Add("ContaUtilizadorID");
	        propriedades.Add("NomeCompleto");
	        propriedades.Add("Processo");
	        propriedades.Add("Saldo");
	        propriedades.Add("UtilizadorID");
	        
        }        
        
        protected override void FillTypes(System.Collections.Generic.List<Type> tipos)
        {
			
	        tipos.Add(typeof(long));
	        tipos.Add(typeof(string));
	        tipos.Add(typeof(long));
	        tipos.Add(typeof(decimal));
	        tipos.Add(typeof(long));
			
        }
        
        #endregion
    }
}
