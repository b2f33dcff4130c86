/*
 * Holds one row of Sige3 data as an EncomendaUtilizador record with a boolean flag, two dates and
 * two 64-bit references, plus a list type that loads such rows. Rows come in through
 * InitFromReader by column position, while FillProperties and FillTypes describe the same five
 * values as two lists kept in the same order; no insert or update parameters are built for this
 * type.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3 {
	[Serializable()]
	public abstract class EncomendaUtilizador : DBEBase<Sige3Database> {
		private bool _Entregar = false;
		/// <summary>
		/// Both dates start at 1800-01-01 and keep that value until InitFromReader overwrites them.
		/// </summary>
		private DateTime _Fim = new DateTime(1800,1,1);
		private DateTime _Inicio = new DateTime(1800,1,1);
		private Int64 _refProduto = 0;
		private Int64 _refUtilizador = 0;
    
		public EncomendaUtilizador(Sige3Database Database): base(Database){
    }
    
     public virtual bool Entregar {
			get{ return _Entregar; }
			set{ _Entregar= value; }
		}
		
		public virtual DateTime Fim {
			get{ return _Fim; }
			set{ _Fim= value; }
		}
		
		public virtual DateTime Inicio {
			get{ return _Inicio; }
			set{ _Inicio= value; }
		}
		
		public virtual Int64 refProduto {
			get{ return _refProduto; }
			set{ _refProduto= value; }
		}
		
		public virtual Int64 refUtilizador {
			get{ return _refUtilizador; }
			set{ _refUtilizador= value; }
		}

		/// <summary>
		/// Reads columns 0 to 4 strictly by ordinal, so the result set must return Entregar, Fim,
		/// Inicio, refProduto and refUtilizador in exactly that order.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr){
			_Entregar= dr.GetBoolean(0);
			_Fim= dr.GetDateTime(1);
			_Inicio= dr.GetDateTime(2);
			_refProduto= dr.GetInt64(3);
			_refUtilizador= dr.GetInt64(4);
			return true;
		}

		protected override void FillProperties(List<string> propriedades) {
			propriedades.Add("Entregar");
			propriedades.Add("Fim");
			propriedades.Add("Inicio");
			propriedades.Add("refProduto");
			propriedades.Add("refUtilizador");
		}

		/// <summary>
		/// Position i here is the type of the property named at position i in FillProperties; for
		/// example, index 1 is Fim with DateTime and index 3 is refProduto with Int64.
		/// </summary>
		protected override void FillTypes(List<Type> tipos) {
			tipos.Add(typeof(bool));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}
    } // QuabeLor.Data.Sige3.EncomendaUtilizador

	[Serializable()]
	public abstract class EncomendaUtilizadorList<T> : DBViewBase<T, Sige3Database> where T : EncomendaUtilizador
    {
			public EncomendaUtilizadorList(Sige3Database Database): base(Database){}
      
			/// <summary>
			/// Passes the user reference as the single argument of the named stored procedure.
			/// </summary>
			public void SelectByNotDelivered(Int64 utilizador) {
 				base.LoadFromSP("EncomendaUtilizador_clist_SelectByNotDelivered", utilizador);
	 		}
 	} // QuabeLor.Data.Sige3.EncomendaUtilizadorList
} // QuabeLor.Data.Sige3
