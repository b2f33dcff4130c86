/*
 * Holds one report row as nine typed properties, each backed by a private field that starts at
 * zero, an empty string or 1 January 1800 until a row is loaded. InitFromReader copies a row into
 * the fields by column position. FillProperties and FillTypes describe the same nine properties as
 * two lists matched by index, sorted by property name rather than by column position. Being
 * abstract, the class is only used through a subclass built with a Sige3Database.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
	///<summary>
	/// There are no comments for rptDocumentoCarregamento in the schema.
	///</summary>
	[System.Serializable()]
	public abstract class rptDocumentoCarregamento : DBEBase<Sige3Database> 
	{
		#region Constructors
		/// <summary>
		/// Hands the database object to the base class and sets no field, so a new instance keeps
		/// the defaults below.
		/// </summary>
		public rptDocumentoCarregamento(Sige3Database Database): base(Database){}
		#endregion
		#region Attributes & Properties
		#region DocumentoID

		private long _DocumentoID = 0;
		public virtual long DocumentoID{
			set{
				_DocumentoID = value;
			}
			get{
				return _DocumentoID;
			}
		}
		#endregion 
		#region Data

		/// <summary>
		/// Until InitFromReader or the setter runs, Data keeps this 1800-01-01 default rather than
		/// a loaded date.
		/// </summary>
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
		#region local

		private string _local = "";
		public virtual string local{
			set{
				_local = value;
			}
			get{
				return _local;
			}
		}
		#endregion 
		#region funcionario

		private string _funcionario = "";
		public virtual string funcionario{
			set{
				_funcionario = value;
			}
			get{
				return _funcionario;
			}
		}
		#endregion 
		#region Recibo

		private int _Recibo = 0;
		public virtual int Recibo{
			set{
				_Recibo = value;
			}
			get{
				return _Recibo;
			}
		}
		#endregion 
		#region Valor

		/// <summary>
		/// Valor is a double while Saldo below is a decimal, and InitFromReader reads each with the
		/// matching getter, GetDouble or GetDecimal.
		/// </summary>
		private double _Valor = 0;
		public virtual double Valor{
			set{
				_Valor = value;
			}
			get{
				return _Valor;
			}
		}
		#endregion 
		#region Saldo

		private decimal _Saldo = 0;
		public virtual decimal Saldo{
			set{
				_Saldo = value;
			}
			get{
				return _Saldo;
			}
		}
		#endregion 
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
		#region UtilizadorID

		private long _UtilizadorID = 0;
		public virtual long UtilizadorID{
			set{
				_UtilizadorID = value;
			}
			get{
				return _UtilizadorID;
			}
		}
		#endregion 


		#endregion
		#region Methods
		#region Select
		/// <summary>
		/// Reads columns 0 to 8 by ordinal and writes the fields directly, bypassing the virtual
		/// setters, so a subclass override of a setter does not run during loading. The query
		/// behind the reader must return its columns in exactly this order and with these types.
		/// The method returns true for every row.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			
			_DocumentoID = dr.GetInt64(0);
			_Data = dr.GetDateTime(1);
			_local = dr.GetString(2);
			_funcionario = dr.GetString(3);
			_Recibo = dr.GetInt32(4);
			_Valor = dr.GetDouble(5);
			_Saldo = dr.GetDecimal(6);
			_NomeCompleto = dr.GetString(7);
			_UtilizadorID = dr.GetInt64(8);
			return true;
		}
		#endregion
		/// <summary>
		/// Names are added in case-insensitive alphabetical order, not column order: index 2 is
		/// funcionario, while funcionario is column 3 in InitFromReader.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			
			propriedades.Add("Data");
			propriedades.Add("DocumentoID");
			propriedades.Add("funcionario");
			propriedades.Add("local");
			propriedades.Add("NomeCompleto");
			propriedades.Add("Recibo");
			propriedades.Add("Saldo");
			propriedades.Add("UtilizadorID");
			propriedades.Add("Valor");
		}
		/// <summary>
		/// Each entry is the type of the property at the same index in FillProperties, e.g. index 0
		/// is DateTime for Data and index 8 is double for Valor. Adding a property means inserting
		/// into both lists at the same position.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(long));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(int));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(long));
			tipos.Add(typeof(double));
		}
		#endregion
	}
}
