/*
 * Maps read-only rows of a text description and two decimal amounts. Fields are filled by column
 * position from a data reader, and their names and types are reported in the same order. No insert
 * or update parameters are defined for this type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using QuabeLor.Strings;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblDashboardStock : DBEBase<Sige3Database>
	{
		private string _Descricao=string.Empty;
		private decimal _Valor=0;
		private decimal _Valor2=0;
		#region Constructors

		public tblDashboardStock(Sige3Database Database) : base(Database)
		{
		}

		#endregion
		
		#region Public Properties
		public virtual string Descricao
		{
			set{_Descricao=value;}
			get{return _Descricao;}
		}
	
		public virtual decimal Valor
		{
			set{_Valor=value;}
			get{return _Valor;}
		}
	
		public virtual decimal Valor2
		{
			set{_Valor2=value;}
			get{return _Valor2;}
		}
	
		#endregion
		#region Public Methods
		#endregion
		#region Private and internal methods
		/// <summary>
		/// Column 0 must be the string description and columns 1 and 2 the two decimals, in that
		/// order.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr) 
		{
			_Descricao=dr.GetString(0); 
			_Valor=dr.GetDecimal(1); 
			_Valor2=dr.GetDecimal(2); 
			return true;
		}

   		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Descricao");
			propriedades.Add("Valor");
			propriedades.Add("Valor2");
		}
   		/// <summary>
   		/// Paired by index with FillProperties: string for Descricao, then decimal for Valor and
   		/// Valor2.
   		/// </summary>
   		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add( typeof(string));
			tipos.Add( typeof(decimal));
			tipos.Add( typeof(decimal));
		}
		#endregion
	}
}
