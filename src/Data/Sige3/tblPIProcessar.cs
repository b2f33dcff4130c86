/*
 * Holds one tblPIProcessar row, read by position through InitFromReader. Unlike the entity classes
 * beside it, it derives from DBEBase, has no deleted, UPD, USR or PC members, and builds no insert
 * or update parameter lists.
 */
namespace QuabeLor.Data.Sige3
{ 
	using System;
	using System.Collections.Generic;
	using System.Data;
         using System.Data.SqlClient;
         using System.Data.SqlTypes;
	
	[Serializable()]
	public abstract class tblPIProcessar : DBEBase<Sige3Database>
	{
		private long _ID = 0;
		private long _refPIUtilizador = 0;
		private DateTime _DataInscricao = new DateTime(1800, 1, 1);
		private long _refAno = 0;
		private int _Regra = 0;

		public tblPIProcessar(Sige3Database Database) : base(Database)
		{
		
		}

		public virtual long ID
		{
			get
			{
				return _ID;
			}
			set
			{
				_ID = value;
			}
		}

		public virtual long refPIUtilizador
		{
			get
			{
				return _refPIUtilizador;
			}
			set
			{
				_refPIUtilizador = value;
			}
		}

		public virtual DateTime DataInscricao
		{
			get
			{
				return _DataInscricao;
			}
			set
			{
				_DataInscricao = value;
			}
		}

		public virtual long refAno
		{
			get
			{
				return _refAno;
			}
			set
			{
				_refAno = value;
			}
		}

		public virtual int Regra
		{
			get
			{
				return _Regra;
			}
			set
			{
				_Regra = value;
			}
		}

		/// <summary>
		/// Columns are read in the order ID, refPIUtilizador, DataInscricao, refAno, Regra, so the
		/// stored procedure must return them in exactly that order. This is not the alphabetical
		/// order used by FillProperties.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
		
			_ID = dr.GetInt64(0);
			_refPIUtilizador = dr.GetInt64(1);
			_DataInscricao = dr.GetDateTime(2);
			_refAno = dr.GetInt64(3);
			_Regra = dr.GetInt32(4);
		
			return true;
		}

		/// <summary>
		/// Includes ID among the names, unlike the entity classes here. The names pair by position
		/// with FillTypes, so DataInscricao goes with DateTime and Regra with int.
		/// </summary>
		protected override void FillProperties (List<string> propriedades)
		{
			propriedades.Add("DataInscricao");
			propriedades.Add("ID");
			propriedades.Add("refAno");
			propriedades.Add("refPIUtilizador");
			propriedades.Add("Regra");
		}

		protected override void FillTypes (List<Type> tipos)
		{
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(int));
		}
	}
}
