/*
 * Holds one four-field report row that InitFromReader loads by column position, and that
 * FillProperties and FillTypes describe to the base class as two index-matched lists of names and
 * types. Fields start at an empty string, 1 January 1800 or zero until a row is loaded.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
	///<summary>
	/// There are no comments for rptDocumentoCarregamentoOperador in the schema.
	///</summary>
	[System.Serializable()]
	public abstract class rptDocumentoCarregamentoOperador : DBEBase<Sige3Database> 
	{
		#region Constructors
		public rptDocumentoCarregamentoOperador(Sige3Database Database): base(Database){}
		#endregion
		#region Attributes & Properties
		#region NomeCompleto

		private string _NomeCompleto = "";
		public virtual string NomeCompleto{
			set{
				_NomeCompleto = value;
			}
			get{
				return _NomeCompleto;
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
		#region refOperador

		private long _refOperador = 0;
		public virtual long refOperador{
			set{
				_refOperador = value;
			}
			get{
				return _refOperador;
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


		#endregion
		#region Methods
		#region Select
		/// <summary>
		/// Columns 0 to 3 must arrive as string, date, 64-bit integer and decimal in this order.
		/// The fields are set directly, so overridden virtual setters do not run here.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			
			_NomeCompleto = dr.GetString(0);
			_Data = dr.GetDateTime(1);
			_refOperador = dr.GetInt64(2);
			_Valor = dr.GetDecimal(3);
			return true;
		}
		#endregion
		protected override void FillProperties(List<string> propriedades)
		{
			
			propriedades.Add("Data");
			propriedades.Add("NomeCompleto");
			propriedades.Add("refOperador");
			propriedades.Add("Valor");
		}
		/// <summary>
		/// Index-matched to FillProperties: Data, NomeCompleto, refOperador and Valor map to
		/// DateTime, string, long and decimal.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(decimal));
		}
		#endregion
	}
}
