/*
 * Represents one four-column report row, with Vendas and Tipo as integers, Valor as a decimal and
 * Data as a date. InitFromReader loads it by column ordinal. FillProperties and FillTypes give the
 * same properties as name and type lists aligned by index.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
	///<summary>
	/// There are no comments for rptDocumentoMapaMovimentos in the schema.
	///</summary>
	[System.Serializable()]
	public abstract class rptDocumentoMapaMovimentos : DBEBase<Sige3Database> 
	{
		#region Constructors
		public rptDocumentoMapaMovimentos(Sige3Database Database): base(Database){}
		#endregion
		#region Attributes & Properties
		#region Vendas

		private int _Vendas = 0;
		public virtual int Vendas{
			set{
				_Vendas = value;
			}
			get{
				return _Vendas;
			}
		}
		#endregion 
		#region Tipo

		private int _Tipo = 0;
		public virtual int Tipo{
			set{
				_Tipo = value;
			}
			get{
				return _Tipo;
			}
		}
		#endregion 
		#region Valor

		private decimal _Valor = 0;
		public virtual decimal Valor{
			set{
				_Valor = value;
			}
			get{
				return _Valor;
			}
		}
		#endregion 
		#region Data

		private System.DateTime _Data = new System.DateTime(1800, 1, 1);
		public virtual System.DateTime Data{
			set{
				_Data = value;
			}
			get{
				return _Data;
			}
		}
		#endregion 


		#endregion
		#region Methods
		#region Select
		/// <summary>
		/// The column order here (Vendas, Tipo, Valor, Data) differs from the alphabetical order in
		/// FillProperties, so any change to the query's column order must be mirrored in these
		/// ordinals.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			
			_Vendas = dr.GetInt32(0);
			_Tipo = dr.GetInt32(1);
			_Valor = dr.GetDecimal(2);
			_Data = dr.GetDateTime(3);
			return true;
		}
		#endregion
		protected override void FillProperties(List<string> propriedades)
		{
			
			propriedades.Add("Data");
			propriedades.Add("Tipo");
			propriedades.Add("Valor");
			propriedades.Add("Vendas");
		}
		/// <summary>
		/// Indexes 1 and 3 are both int because Tipo and Vendas sort to those positions in
		/// FillProperties.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(int));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(int));
		}
		#endregion
	}
}
