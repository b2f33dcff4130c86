/*
 * Maps one row of a per-user vector record onto an abstract entity over Sige3Database.
 * InitFromReader loads nine backing fields from a reader by column ordinal. FillProperties,
 * FillTypes and FillParametersInsert describe the same seven written values in one shared order,
 * and FillParametersUpdate repeats them with ID appended. A column that is added or moved
 * therefore has to be changed in all five of these methods together.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblUtilizadorVector : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		/// <summary>
		/// Within this class UPD changes only through its setter and InitFromReader; none of the
		/// write lists include it.
		/// </summary>
		private DateTime _UPD = new DateTime(1800,1,1);
		private long _USR = 0;
		private long _PC = 0;
		private long _refUtilizador = 0;
		private int _Indice = 0;
		private Double _Valor = 0;
		private int _Periodicidade = 0;
	
		public tblUtilizadorVector(Sige3Database Database) : base(Database) {}
		
        public override long ID
        {
            get { return this._ID; }
            set { this._ID = value; }
        }
		/// <summary>
		/// UtilizadorVectorID and ID share _ID, so setting either one changes both.
		/// </summary>
		public long UtilizadorVectorID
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
		public virtual long refUtilizador
		{
			get { return this._refUtilizador; }
			set { this._refUtilizador = value; }
		}
		public virtual int Indice
		{
			get { return this._Indice; }
			set { this._Indice = value; }
		}
		public virtual Double Valor
		{
			get { return this._Valor; }
			set { this._Valor = value; }
		}
		public virtual int Periodicidade
		{
			get { return this._Periodicidade; }
			set { this._Periodicidade = value; }
		}

		#region Funcoes prencher parametros Sel/Ins/Upd/Del
        protected override void FillParametersInsert(List<object> Parameters)
        {
		    // deleted is sent as its int value, matching the typeof(int) entry in FillTypes. PC
		    // and USR come from Database.GetPC and GetUSR, not from the _PC and _USR fields, so
		    // values set through those properties are not sent.
		    Parameters.Add((int)this.deleted);
		    Parameters.Add(_Indice);
		    Parameters.Add(Database.GetPC());
		    Parameters.Add(_Periodicidade);
		    Parameters.Add(SetReference(_refUtilizador));
		    Parameters.Add(Database.GetUSR());
		    Parameters.Add(_Valor);
	   }
		
        protected override void FillParametersUpdate(List<object> Parameters)
        {
		    Parameters.Add((int)this.deleted);
		    Parameters.Add(_Indice);
		    Parameters.Add(Database.GetPC());
		    Parameters.Add(_Periodicidade);
		    Parameters.Add(SetReference(_refUtilizador));
		    Parameters.Add(Database.GetUSR());
		    Parameters.Add(_Valor);
		    // ID follows the seven shared values: Valor sits at position 6, so ID lands at
		    // position 7, making eight parameters.
		    Parameters.Add(ID);
	   }

        /// <summary>
        /// Ordinals 0 to 8 must match the row layout. UPD sits at 5, between refUtilizador and USR,
        /// and ID sits at 7, before Valor. In the write lists, by contrast, ID is last or absent.
        /// The method always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds)dr.GetInt32(0);
			_Indice = dr.GetInt32(1);
			_PC = dr.GetInt64(2);
			_Periodicidade = dr.GetInt32(3);
			_refUtilizador = dr.GetInt64(4);
			_UPD = dr.GetDateTime(5);
			_USR = dr.GetInt64(6);
			_ID = dr.GetInt64(7);
			_Valor = dr.GetDouble(8);
             return true;
		}
		#endregion
		#region Campos para Insert e Update
        /// <summary>
        /// These names run parallel to FillTypes and FillParametersInsert, so entry n in each list
        /// refers to the same value.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Indice");
			propriedades.Add("PC");
			propriedades.Add("Periodicidade");
			propriedades.Add("refUtilizador");
			propriedades.Add("USR");
			propriedades.Add("Valor");
        }
        protected override void FillTypes(List<Type> tipos)
        {
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(Double));
		}
		#endregion
	}
}
