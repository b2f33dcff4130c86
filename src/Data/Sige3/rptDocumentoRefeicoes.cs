/*
 * Carries one eleven-column report row: a date, ProdutoID with Descricao, EscaloesID with
 * Escaloes, CicloID with Ciclo, the Ismulta flag, two decimal amounts and a quantity.
 * InitFromReader copies a row into the private fields by column ordinal, writing them directly
 * rather than through the virtual setters. FillProperties and FillTypes give the same eleven
 * properties as a name list and a type list, aligned by index and sorted by name. The two lists
 * and the reader ordinals therefore follow different orders.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
	///<summary>
	/// There are no comments for rptDocumentoRefeicoes in the schema.
	///</summary>
	[System.Serializable()]
	public abstract class rptDocumentoRefeicoes : DBEBase<Sige3Database> 
	{
		#region Constructors
		public rptDocumentoRefeicoes(Sige3Database Database): base(Database){}
		#endregion
		#region Attributes & Properties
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
		#region ProdutoID

		private long _ProdutoID = 0;
		public virtual long ProdutoID{
			set{
				_ProdutoID = value;
			}
			get{
				return _ProdutoID;
			}
		}
		#endregion 
		#region Descricao

		private string _Descricao = "";
		public virtual string Descricao{
			set{
				_Descricao = value;
			}
			get{
				return _Descricao;
			}
		}
		#endregion 
		#region EscaloesID

		private long _EscaloesID = 0;
		public virtual long EscaloesID{
			set{
				_EscaloesID = value;
			}
			get{
				return _EscaloesID;
			}
		}
		#endregion 
		#region Escaloes

		private string _Escaloes = "";
		public virtual string Escaloes{
			set{
				_Escaloes = value;
			}
			get{
				return _Escaloes;
			}
		}
		#endregion 
		#region CicloID

		private long _CicloID = 0;
		public virtual long CicloID{
			set{
				_CicloID = value;
			}
			get{
				return _CicloID;
			}
		}
		#endregion 
		#region Ciclo

		private string _Ciclo = "";
		public virtual string Ciclo{
			set{
				_Ciclo = value;
			}
			get{
				return _Ciclo;
			}
		}
		#endregion 
		#region Ismulta

		/// <summary>
		/// Stays false until InitFromReader reads column 7 with GetBoolean or the setter assigns
		/// it.
		/// </summary>
		private bool _Ismulta = false;
		public virtual bool Ismulta{
			set{
				_Ismulta = value;
			}
			get{
				return _Ismulta;
			}
		}
		#endregion 
		#region PrecoUnitario

		private decimal _PrecoUnitario = 0;
		public virtual decimal PrecoUnitario{
			set{
				_PrecoUnitario = value;
			}
			get{
				return _PrecoUnitario;
			}
		}
		#endregion 
		#region Multa

		private decimal _Multa = 0;
		public virtual decimal Multa{
			set{
				_Multa = value;
			}
			get{
				return _Multa;
			}
		}
		#endregion 
		#region Quantidade

		private int _Quantidade = 0;
		public virtual int Quantidade{
			set{
				_Quantidade = value;
			}
			get{
				return _Quantidade;
			}
		}
		#endregion 


		#endregion
		#region Methods
		#region Select
		/// <summary>
		/// Ordinals 0 to 10 follow the field order below: for example, column 4 feeds Escaloes as a
		/// string and column 10 feeds Quantidade as an int. The method returns true for every row,
		/// since nothing here checks the values read.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			
			_Data = dr.GetDateTime(0);
			_ProdutoID = dr.GetInt64(1);
			_Descricao = dr.GetString(2);
			_EscaloesID = dr.GetInt64(3);
			_Escaloes = dr.GetString(4);
			_CicloID = dr.GetInt64(5);
			_Ciclo = dr.GetString(6);
			_Ismulta = dr.GetBoolean(7);
			_PrecoUnitario = dr.GetDecimal(8);
			_Multa = dr.GetDecimal(9);
			_Quantidade = dr.GetInt32(10);
			return true;
		}
		#endregion
		/// <summary>
		/// Sorted alphabetically, which puts Ciclo first and Data third, unlike the reader, where
		/// Data is column 0.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			
			propriedades.Add("Ciclo");
			propriedades.Add("CicloID");
			propriedades.Add("Data");
			propriedades.Add("Descricao");
			propriedades.Add("Escaloes");
			propriedades.Add("EscaloesID");
			propriedades.Add("Ismulta");
			propriedades.Add("Multa");
			propriedades.Add("PrecoUnitario");
			propriedades.Add("ProdutoID");
			propriedades.Add("Quantidade");
		}
		/// <summary>
		/// Entry i is the type of name i in FillProperties: index 0 is string for Ciclo, index 2 is
		/// DateTime for Data, index 6 is bool for Ismulta and index 10 is int for Quantidade. A new
		/// property needs its name and its type added at the same index.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(long));
			tipos.Add(typeof(int));
		}
		#endregion
	}
}
