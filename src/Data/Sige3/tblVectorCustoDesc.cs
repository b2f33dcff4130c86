/*
 * Holds one row of twenty strings, Nome0 to Nome19, and twenty flags, Active0 to Active19, plus
 * deletion, timestamp, user and PC columns, as an abstract entity over Sige3Database.
 * InitFromReader reads the row by column ordinal. FillProperties, FillTypes and
 * FillParametersInsert list the same 43 written values in one order, and FillParametersUpdate adds
 * ID as a 44th. Every list runs in the text order of the names: first the Active flags, then
 * deleted, then the Nome strings, then PC and USR. Numbered items run 0, 1, 10 to 19, then 2 to 9.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblVectorCustoDesc : DBEntityBase<Sige3Database>
	{
		/// <summary>
		/// ID and VectorCustoDescID both read and write this one field.
		/// </summary>
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		/// <summary>
		/// Within this class UPD changes only through its setter and InitFromReader; it appears in
		/// none of the write lists.
		/// </summary>
		private DateTime _UPD = new DateTime(1800,1,1);
		private long _USR = 0;
		private long _PC = 0;
		/// <summary>
		/// The setters accept any string, including null, and whatever is stored is what the
		/// parameter lists send.
		/// </summary>
		private String _Nome0 = "";
		private String _Nome1 = "";
		private String _Nome2 = "";
		private String _Nome3 = "";
		private String _Nome4 = "";
		private String _Nome5 = "";
		private String _Nome6 = "";
		private String _Nome7 = "";
		private String _Nome8 = "";
		private String _Nome9 = "";
		private String _Nome10 = "";
		private String _Nome11 = "";
		private String _Nome12 = "";
		private String _Nome13 = "";
		private String _Nome14 = "";
		private String _Nome15 = "";
		private String _Nome16 = "";
		private String _Nome17 = "";
		private String _Nome18 = "";
		private String _Nome19 = "";
		/// <summary>
		/// The Active flags start false and are sent as bool values, matching the typeof(Boolean)
		/// entries in FillTypes.
		/// </summary>
		private Boolean _Active0 = false;
		private Boolean _Active1 = false;
		private Boolean _Active2 = false;
		private Boolean _Active3 = false;
		private Boolean _Active4 = false;
		private Boolean _Active5 = false;
		private Boolean _Active6 = false;
		private Boolean _Active7 = false;
		private Boolean _Active8 = false;
		private Boolean _Active9 = false;
		private Boolean _Active10 = false;
		private Boolean _Active11 = false;
		private Boolean _Active12 = false;
		private Boolean _Active13 = false;
		private Boolean _Active14 = false;
		private Boolean _Active15 = false;
		private Boolean _Active16 = false;
		private Boolean _Active17 = false;
		private Boolean _Active18 = false;
		private Boolean _Active19 = false;
	
		public tblVectorCustoDesc(Sige3Database Database) : base(Database) {}
		
        /// <summary>
        /// ID is an override of the base member and backs the same _ID as VectorCustoDescID.
        /// </summary>
        public override long ID
        {
            get { return this._ID; }
            set { this._ID = value; }
        }
		public long VectorCustoDescID
		{
			get { return this._ID; }
			set { this._ID = value; }
		}
		public override Deleteds deleted
		{
			get { return this._deleted; }
			set { this._deleted = value; }
		}
		public virtual DateTime UPD
		{
			get { return this._UPD; }
			set { this._UPD = value; }
		}
		public virtual long USR
		{
			get { return this._USR; }
			set { this._USR = value; }
		}
		public virtual long PC
		{
			get { return this._PC; }
			set { this._PC = value; }
		}
		public virtual String Nome0
		{
			get { return this._Nome0; }
			set { this._Nome0 = value; }
		}
		public virtual String Nome1
		{
			get { return this._Nome1; }
			set { this._Nome1 = value; }
		}
		public virtual String Nome2
		{
			get { return this._Nome2; }
			set { this._Nome2 = value; }
		}
		public virtual String Nome3
		{
			get { return this._Nome3; }
			set { this._Nome3 = value; }
		}
		public virtual String Nome4
		{
			get { return this._Nome4; }
			set { this._Nome4 = value; }
		}
		public virtual String Nome5
		{
			get { return this._Nome5; }
			set { this._Nome5 = value; }
		}
		public virtual String Nome6
		{
			get { return this._Nome6; }
			set { this._Nome6 = value; }
		}
		public virtual String Nome7
		{
			get { return this._Nome7; }
			set { this._Nome7 = value; }
		}
		public virtual String Nome8
		{
			get { return this._Nome8; }
			set { this._Nome8 = value; }
		}
		public virtual String Nome9
		{
			get { return this._Nome9; }
			set { this._Nome9 = value; }
		}
		public virtual String Nome10
		{
			get { return this._Nome10; }
			set { this._Nome10 = value; }
		}
		public virtual String Nome11
		{
			get { return this._Nome11; }
			set { this._Nome11 = value; }
		}
		public virtual String Nome12
		{
			get { return this._Nome12; }
			set { this._Nome12 = value; }
		}
		public virtual String Nome13
		{
			get { return this._Nome13; }
			set { this._Nome13 = value; }
		}
		public virtual String Nome14
		{
			get { return this._Nome14; }
			set { this._Nome14 = value; }
		}
		public virtual String Nome15
		{
			get { return this._Nome15; }
			set { this._Nome15 = value; }
		}
		public virtual String Nome16
		{
			get { return this._Nome16; }
			set { this._Nome16 = value; }
		}
		public virtual String Nome17
		{
			get { return this._Nome17; }
			set { this._Nome17 = value; }
		}
		public virtual String Nome18
		{
			get { return this._Nome18; }
			set { this._Nome18 = value; }
		}
		public virtual String Nome19
		{
			get { return this._Nome19; }
			set { this._Nome19 = value; }
		}
		public virtual Boolean Active0
		{
			get { return this._Active0; }
			set { this._Active0 = value; }
		}
		public virtual Boolean Active1
		{
			get { return this._Active1; }
			set { this._Active1 = value; }
		}
		public virtual Boolean Active2
		{
			get { return this._Active2; }
			set { this._Active2 = value; }
		}
		public virtual Boolean Active3
		{
			get { return this._Active3; }
			set { this._Active3 = value; }
		}
		public virtual Boolean Active4
		{
			get { return this._Active4; }
			set { this._Active4 = value; }
		}
		public virtual Boolean Active5
		{
			get { return this._Active5; }
			set { this._Active5 = value; }
		}
		public virtual Boolean Active6
		{
			get { return this._Active6; }
			set { this._Active6 = value; }
		}
		public virtual Boolean Active7
		{
			get { return this._Active7; }
			set { this._Active7 = value; }
		}
		public virtual Boolean Active8
		{
			get { return this._Active8; }
			set { this._Active8 = value; }
		}
		public virtual Boolean Active9
		{
			get { return this._Active9; }
			set { this._Active9 = value; }
		}
		public virtual Boolean Active10
		{
			get { return this._Active10; }
			set { this._Active10 = value; }
		}
		public virtual Boolean Active11
		{
			get { return this._Active11; }
			set { this._Active11 = value; }
		}
		public virtual Boolean Active12
		{
			get { return this._Active12; }
			set { this._Active12 = value; }
		}
		public virtual Boolean Active13
		{
			get { return this._Active13; }
			set { this._Active13 = value; }
		}
		public virtual Boolean Active14
		{
			get { return this._Active14; }
			set { this._Active14 = value; }
		}
		public virtual Boolean Active15
		{
			get { return this._Active15; }
			set { this._Active15 = value; }
		}
		public virtual Boolean Active16
		{
			get { return this._Active16; }
			set { this._Active16 = value; }
		}
		public virtual Boolean Active17
		{
			get { return this._Active17; }
			set { this._Active17 = value; }
		}
		public virtual Boolean Active18
		{
			get { return this._Active18; }
			set { this._Active18 = value; }
		}
		public virtual Boolean Active19
		{
			get { return this._Active19; }
			set { this._Active19 = value; }
		}

		#region Funcoes prencher parametros Sel/Ins/Upd/Del
        /// <summary>
        /// Positions 0 to 19 hold the Active flags, position 20 holds deleted, positions 21 to 40
        /// hold the Nome strings, and positions 41 and 42 hold PC and USR. For example, Nome2 lands
        /// at position 33 because Nome10 to Nome19 fill positions 23 to 32.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
		    // Active2 is at position 12, not 2, because Active10 to Active19 sort ahead of it.
		    Parameters.Add(_Active0);
		    Parameters.Add(_Active1);
		    Parameters.Add(_Active10);
		    Parameters.Add(_Active11);
		    Parameters.Add(_Active12);
		    Parameters.Add(_Active13);
		    Parameters.Add(_Active14);
		    Parameters.Add(_Active15);
		    Parameters.Add(_Active16);
		    Parameters.Add(_Active17);
		    Parameters.Add(_Active18);
		    Parameters.Add(_Active19);
		    Parameters.Add(_Active2);
		    Parameters.Add(_Active3);
		    Parameters.Add(_Active4);
		    Parameters.Add(_Active5);
		    Parameters.Add(_Active6);
		    Parameters.Add(_Active7);
		    Parameters.Add(_Active8);
		    Parameters.Add(_Active9);
		    // deleted is cast to int so it matches the typeof(int) entry at position 20 of
		    // FillTypes.
		    Parameters.Add((int)this.deleted);
		    Parameters.Add(_Nome0);
		    Parameters.Add(_Nome1);
		    Parameters.Add(_Nome10);
		    Parameters.Add(_Nome11);
		    Parameters.Add(_Nome12);
		    Parameters.Add(_Nome13);
		    Parameters.Add(_Nome14);
		    Parameters.Add(_Nome15);
		    Parameters.Add(_Nome16);
		    Parameters.Add(_Nome17);
		    Parameters.Add(_Nome18);
		    Parameters.Add(_Nome19);
		    Parameters.Add(_Nome2);
		    Parameters.Add(_Nome3);
		    Parameters.Add(_Nome4);
		    Parameters.Add(_Nome5);
		    Parameters.Add(_Nome6);
		    Parameters.Add(_Nome7);
		    Parameters.Add(_Nome8);
		    Parameters.Add(_Nome9);
		    // PC and USR come from Database.GetPC and GetUSR when the list is built, not from the
		    // _PC and _USR fields, so values set through the PC and USR properties are not
		    // written.
		    Parameters.Add(Database.GetPC());
		    Parameters.Add(Database.GetUSR());
	   }
		
        /// <summary>
        /// This sends the same 43 values in the same order as FillParametersInsert, then ID at
        /// position 43.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
		    Parameters.Add(_Active0);
		    Parameters.Add(_Active1);
		    Parameters.Add(_Active10);
		    Parameters.Add(_Active11);
		    Parameters.Add(_Active12);
		    Parameters.Add(_Active13);
		    Parameters.Add(_Active14);
		    Parameters.Add(_Active15);
		    Parameters.Add(_Active16);
		    Parameters.Add(_Active17);
		    Parameters.Add(_Active18);
		    Parameters.Add(_Active19);
		    Parameters.Add(_Active2);
		    Parameters.Add(_Active3);
		    Parameters.Add(_Active4);
		    Parameters.Add(_Active5);
		    Parameters.Add(_Active6);
		    Parameters.Add(_Active7);
		    Parameters.Add(_Active8);
		    Parameters.Add(_Active9);
		    Parameters.Add((int)this.deleted);
		    Parameters.Add(_Nome0);
		    Parameters.Add(_Nome1);
		    Parameters.Add(_Nome10);
		    Parameters.Add(_Nome11);
		    Parameters.Add(_Nome12);
		    Parameters.Add(_Nome13);
		    Parameters.Add(_Nome14);
		    Parameters.Add(_Nome15);
		    Parameters.Add(_Nome16);
		    Parameters.Add(_Nome17);
		    Parameters.Add(_Nome18);
		    Parameters.Add(_Nome19);
		    Parameters.Add(_Nome2);
		    Parameters.Add(_Nome3);
		    Parameters.Add(_Nome4);
		    Parameters.Add(_Nome5);
		    Parameters.Add(_Nome6);
		    Parameters.Add(_Nome7);
		    Parameters.Add(_Nome8);
		    Parameters.Add(_Nome9);
		    Parameters.Add(Database.GetPC());
		    Parameters.Add(Database.GetUSR());
		    // ID is the only value here that is absent from FillProperties and FillTypes.
		    Parameters.Add(ID);
	   }

        /// <summary>
        /// Reads 45 columns. Up to ordinal 41 the layout matches the write lists exactly. UPD then
        /// sits at 42, between PC and USR, so USR is read from 43 although it is written at
        /// position 42, and ID is read from 44.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
		{
			_Active0 = dr.GetBoolean(0);
			_Active1 = dr.GetBoolean(1);
			_Active10 = dr.GetBoolean(2);
			_Active11 = dr.GetBoolean(3);
			_Active12 = dr.GetBoolean(4);
			_Active13 = dr.GetBoolean(5);
			_Active14 = dr.GetBoolean(6);
			_Active15 = dr.GetBoolean(7);
			_Active16 = dr.GetBoolean(8);
			_Active17 = dr.GetBoolean(9);
			_Active18 = dr.GetBoolean(10);
			_Active19 = dr.GetBoolean(11);
			_Active2 = dr.GetBoolean(12);
			_Active3 = dr.GetBoolean(13);
			_Active4 = dr.GetBoolean(14);
			_Active5 = dr.GetBoolean(15);
			_Active6 = dr.GetBoolean(16);
			_Active7 = dr.GetBoolean(17);
			_Active8 = dr.GetBoolean(18);
			_Active9 = dr.GetBoolean(19);
			_deleted = (Deleteds)dr.GetInt32(20);
			// The Nome values come from ordinals 21 to 40, in the same 0, 1, 10 to 19, 2 to 9
			// order used by the write lists.
			_Nome0 = dr.GetString(21);
			_Nome1 = dr.GetString(22);
			_Nome10 = dr.GetString(23);
			_Nome11 = dr.GetString(24);
			_Nome12 = dr.GetString(25);
			_Nome13 = dr.GetString(26);
			_Nome14 = dr.GetString(27);
			_Nome15 = dr.GetString(28);
			_Nome16 = dr.GetString(29);
			_Nome17 = dr.GetString(30);
			_Nome18 = dr.GetString(31);
			_Nome19 = dr.GetString(32);
			_Nome2 = dr.GetString(33);
			_Nome3 = dr.GetString(34);
			_Nome4 = dr.GetString(35);
			_Nome5 = dr.GetString(36);
			_Nome6 = dr.GetString(37);
			_Nome7 = dr.GetString(38);
			_Nome8 = dr.GetString(39);
			_Nome9 = dr.GetString(40);
			// PC is read back from the row here, even though writes send Database.GetPC instead of
			// this field.
			_PC = dr.GetInt64(41);
			_UPD = dr.GetDateTime(42);
			_USR = dr.GetInt64(43);
			_ID = dr.GetInt64(44);
             // Always returns true.
             return true;
		}
		#endregion
		#region Campos para Insert e Update
        /// <summary>
        /// These 43 names match the insert parameters one for one: the Active flags, deleted, the
        /// Nome strings, PC and USR. UPD and ID are left out.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Active0");
			propriedades.Add("Active1");
			propriedades.Add("Active10");
			propriedades.Add("Active11");
			propriedades.Add("Active12");
			propriedades.Add("Active13");
			propriedades.Add("Active14");
			propriedades.Add("Active15");
			propriedades.Add("Active16");
			propriedades.Add("Active17");
			propriedades.Add("Active18");
			propriedades.Add("Active19");
			propriedades.Add("Active2");
			propriedades.Add("Active3");
			propriedades.Add("Active4");
			propriedades.Add("Active5");
			propriedades.Add("Active6");
			propriedades.Add("Active7");
			propriedades.Add("Active8");
			propriedades.Add("Active9");
			propriedades.Add("deleted");
			propriedades.Add("Nome0");
			propriedades.Add("Nome1");
			propriedades.Add("Nome10");
			propriedades.Add("Nome11");
			propriedades.Add("Nome12");
			propriedades.Add("Nome13");
			propriedades.Add("Nome14");
			propriedades.Add("Nome15");
			propriedades.Add("Nome16");
			propriedades.Add("Nome17");
			propriedades.Add("Nome18");
			propriedades.Add("Nome19");
			propriedades.Add("Nome2");
			propriedades.Add("Nome3");
			propriedades.Add("Nome4");
			propriedades.Add("Nome5");
			propriedades.Add("Nome6");
			propriedades.Add("Nome7");
			propriedades.Add("Nome8");
			propriedades.Add("Nome9");
			propriedades.Add("PC");
			propriedades.Add("USR");
        }
        /// <summary>
        /// The types run parallel to FillProperties: 20 Boolean for the Active flags, int for
        /// deleted, 20 String for the Nome values, then long for PC and long for USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(int));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
		#endregion
	}
}
