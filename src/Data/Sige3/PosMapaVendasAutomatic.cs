/*
 * Holds one row of a sales summary query and loads a list of such rows through one stored
 * procedure call. The row class only reads data: InitFromReader fills its six fields by column
 * position, and FillProperties and FillTypes describe the same six values as parallel name and
 * type lists. PosMapaVendasList fixes the row type T and passes its filter values straight to
 * LoadFromSP.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Data.SqlClient;
    using System.Data;
    
    [Serializable()]
    public abstract class PosMapaVendas : DBEBase<Sige3Database>
    {
		private string _Descricao = "";
		private double _PrecoUnitario = 0;
		private double _Qtd = 0;
		private double _Total = 0;
		private string _Iva = "";
		private bool _ivaincluido = false;
		
		
		public PosMapaVendas(Sige3Database Database):
            base(Database)
        {
            }
		
		public virtual string Descricao
		{
			get
			{
				return _Descricao;
			}
			set
			{
				_Descricao = value;
			}
		}
		public virtual double PrecoUnitario
		{
			get
			{
				return _PrecoUnitario;
			}
			set
			{
				_PrecoUnitario = value;
			}
		}
		public virtual double Qtd
		{
			get
			{
				return _Qtd;
			}
			set
			{
				_Qtd = value;
			}
		}
		/// <summary>
		/// Total is kept exactly as read; nothing here computes it from PrecoUnitario and Qtd, so
		/// changing either of them leaves Total as it was.
		/// </summary>
		public virtual double Total
		{
			get
			{
				return _Total;
			}
			set
			{
				_Total = value;
			}
		}
		public virtual string Iva
		{
			get
			{
				return _Iva;
			}
			set
			{
				_Iva = value;
			}
		}
		public virtual bool ivaincluido
		{
			get
			{
				return _ivaincluido;
			}
			set
			{
				_ivaincluido = value;
			}
		}
		
		/// <summary>
		/// Reads by position in the order Descricao, PrecoUnitario, Qtd, Total, Iva, ivaincluido,
		/// which is not the order FillProperties uses, so the query must return its columns in this
		/// order. Always returns true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			this._Descricao = dr.GetString(0);
			this._PrecoUnitario = dr.GetDouble(1);
			this._Qtd = dr.GetDouble(2);
			this._Total = dr.GetDouble(3);
			this._Iva = dr.GetString(4);
			this._ivaincluido = dr.GetBoolean(5);
			return true;
		}
		
        protected override void FillProperties(List<string> propriedades)
        {
			propriedades.Add("Descricao");
			propriedades.Add("Iva");
			propriedades.Add("ivaincluido");
			propriedades.Add("PrecoUnitario");
			propriedades.Add("Qtd");
			propriedades.Add("Total");
        }
		
        /// <summary>
        /// Entries pair by index with FillProperties: the two strings go with Descricao and Iva,
        /// the bool with ivaincluido, and the three doubles with PrecoUnitario, Qtd and Total.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(double));
			tipos.Add(typeof(double));
			tipos.Add(typeof(double));
        }
    }
	
    [Serializable()]
	public abstract class PosMapaVendasList<T> : DBViewBase<T, Sige3Database> where T : PosMapaVendas
    {
		
		public PosMapaVendasList(Sige3Database Database):
            base(Database)
        {
        }
		
		/// <summary>
		/// dataFim comes before dataInicio both in the signature and in what is passed on, so
		/// callers using positional arguments give the end date first.
		/// </summary>
		public void selectbyTipoPlanoProfileDatas(int profileID, int tipoDoc, System.DateTime dataFim, System.DateTime dataInicio, bool isfacturarecibo, long refPosto)
		{
   			LoadFromSP("PosMapaVendas_clist_selectbyTipoPlanoProfileDatas", profileID, tipoDoc, dataFim, dataInicio, isfacturarecibo, refPosto);
    	}
    }
}
