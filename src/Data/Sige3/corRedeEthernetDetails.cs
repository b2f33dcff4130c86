/*
 * Holds an editable row with a refRedeEthernet reference and three flags, Activa, Ligada and
 * Debug, plus the bookkeeping columns ID, deleted, UPD, PC and USR. InitFromReader reads nine
 * columns by alphabetical position. FillProperties, FillTypes and the parameter methods share one
 * seven-column alphabetical order, so deleted sits between the Debug and Ligada flags. The update
 * appends ID, and PC and USR are written from the Database object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;

using QuabeLor.Copyright;
using QuabeLor.Data;

			

namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public abstract class corRedeEthernetDetails : DBEntityBase<Sige3Database>
	{
		#region Construtores

		public corRedeEthernetDetails(Sige3Database Database) : base(Database) {}

		#endregion // Construtores

		#region Campos

		private long _ID = 0L;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800, 01, 01);
		private long _PC = 0L;
		private long _USR = 0L;
		private long _refRedeEthernet = 0L;
		/// <summary>
		/// All three flags start false on a new instance.
		/// </summary>
		private bool _Activa = false;
		private bool _Ligada = false;
		private bool _Debug = false;

		#endregion // Campos
		
		
		#region Propriedades de Base de Dados
		
		public override long ID { get { return _ID; } set { _ID = value; } }

		public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }

		public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }

		public virtual long PC { get { return _PC; } set { _PC = value; } }

		public virtual long USR { get { return _USR; } set { _USR = value; } }
		#endregion // Propriedades de Base de Dados
		
		#region Propriedades
		public virtual long refRedeEthernet { get { return _refRedeEthernet; } set { _refRedeEthernet = value; } }

		public virtual bool Activa { get { return _Activa; } set { _Activa = value; } }

		public virtual bool Ligada { get { return _Ligada; } set { _Ligada = value; } }

		public virtual bool Debug { get { return _Debug; } set { _Debug = value; } }

		#endregion // Propriedades

		#region Métodos

		#region Métodos Internos

		/// <summary>
		/// Order: Activa, Debug, deleted, Ligada, PC, refRedeEthernet, USR. The flags go in as bool
		/// and deleted as int. A new column must be slotted alphabetically into all five lists.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(_Activa);
			Parameters.Add(_Debug);
			Parameters.Add(Convert.ToInt32(deleted));
			Parameters.Add(_Ligada);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refRedeEthernet);
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// The seven insert values in the same order, then ID as the eighth.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_Activa);
			Parameters.Add(_Debug);
			Parameters.Add(Convert.ToInt32(deleted));
			Parameters.Add(_Ligada);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refRedeEthernet);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		/// <summary>
		/// Positions: 0 Activa, 1 Debug, 2 deleted, 3 ID, 4 Ligada, 5 PC, 6 refRedeEthernet, 7 UPD,
		/// 8 USR. The flags are read with GetBoolean, so the columns must hold boolean values.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_Activa = dr.GetBoolean(0);
			_Debug = dr.GetBoolean(1);
			_deleted = (Deleteds) dr.GetInt32(2);
			_ID = dr.GetInt64(3);
			_Ligada = dr.GetBoolean(4);
			_PC = dr.GetInt64(5);
			_refRedeEthernet = dr.GetInt64(6);
			_UPD = dr.GetDateTime(7);
			_USR = dr.GetInt64(8);
			
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Activa");
			propriedades.Add("Debug");
			propriedades.Add("deleted");
			propriedades.Add("Ligada");
			propriedades.Add("PC");
			propriedades.Add("refRedeEthernet");
			propriedades.Add("USR");
		}

		/// <summary>
		/// bool, bool, int, bool, then three longs. This matches Activa, Debug, deleted, Ligada,
		/// PC, refRedeEthernet and USR by index.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(int));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}

		#endregion // Métodos Internos

		#endregion // Métodos
	}
}
