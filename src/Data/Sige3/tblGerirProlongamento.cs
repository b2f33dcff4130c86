/*
 * Holds one read-only row of an extended-hours (prolongamento) listing: name, process number, a
 * user reference, a date and three text fields for end of class, duration and exit time. The class
 * builds on DBEBase, with no ID, deleted column or parameter lists. InitFromReader reads the seven
 * columns in field-declaration order. FillProperties and FillTypes describe the same columns
 * alphabetically, starting with Data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using QuabeLor.Data;
using QuabeLor.Strings;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// the main class to be inherited by tblGerirProlongamento 
	/// </summary>
	[Serializable]
	public abstract class tblGerirProlongamento : DBEBase<Sige3Database>
	{
		// private variables
		private string _Nome = "";
		private long _Processo = 0;
		/// <summary>
		/// FimAula, Tempo and HoraSaida are held as strings, not as DateTime or TimeSpan values.
		/// </summary>
		private string _FimAula = "";
		private long _refutilizador = 0;
		/// <summary>
		/// The 1 January 1800 default holds until InitFromReader sets Data from ordinal 4.
		/// </summary>
		private System.DateTime _Data = new System.DateTime(1800,1,1);
		private string _Tempo = "";
		private string _HoraSaida = "";

		public tblGerirProlongamento(Sige3Database Database) : base(Database) {}
		
		// public properties
		public virtual string Nome { get { return _Nome; } set { _Nome = value; }
		}
		public virtual long Processo { get { return _Processo; } set { _Processo = value; }
		}
		public virtual string FimAula { get { return _FimAula; } set { _FimAula = value; }
		}
		public virtual long refutilizador { get { return _refutilizador; } set { _refutilizador = value; }
		}
		public virtual System.DateTime Data { get { return _Data; } set { _Data = value; }
		}
		public virtual string Tempo { get { return _Tempo; } set { _Tempo = value; }
		}
		public virtual string HoraSaida { get { return _HoraSaida; } set { _HoraSaida = value; }
		}



		protected override bool InitFromReader(IMioDataReader dr) 
		{
			// Ordinals run in declaration order, Nome at 0 to HoraSaida at 6, not in the
			// alphabetical order used by FillProperties.
			_Nome = dr.GetString(0); 
			_Processo = dr.GetInt64(1); 
			_FimAula = dr.GetString(2); 
			_refutilizador = dr.GetInt64(3); 
			_Data = dr.GetDateTime(4); 
			_Tempo = dr.GetString(5); 
			_HoraSaida = dr.GetString(6); 
			return true;
		}

		// Fill properties and types
		protected override void FillProperties(List<string> propriedades)		{
			// There are seven names in alphabetical order, case ignored, so refutilizador sorts
			// between Processo and Tempo.
			propriedades.Add("Data");			propriedades.Add("FimAula");			propriedades.Add("HoraSaida");			propriedades.Add("Nome");			propriedades.Add("Processo");			propriedades.Add("refutilizador");			propriedades.Add("Tempo");		}		protected override void FillTypes(List<Type> tipos)		{
			// The types pair by index with FillProperties: DateTime for Data, three strings, long
			// for Processo and refutilizador, and string for Tempo.
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(string));			tipos.Add(typeof(string));			tipos.Add(typeof(string));			tipos.Add(typeof(long));			tipos.Add(typeof(long));			tipos.Add(typeof(string));		}	}
}
