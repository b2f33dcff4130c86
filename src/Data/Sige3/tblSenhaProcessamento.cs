/*
 * Maps a processing row holding a refPlano, a Nome, a Tipo, a TotalSenhas count, a DataEmissao and
 * five customer fields (ClienteNome, ClienteNIF, ClienteMorada, ClienteLocalidade, ClienteCP),
 * with a plain list type for collections. Writes send thirteen values in alphabetical column
 * order, five Cliente strings first, and the update appends ID. InitFromReader expects fifteen
 * columns in the same alphabetical order with ID and UPD included. FillProperties and FillTypes
 * describe the thirteen written columns index by index, so a change to one column touches all five
 * override methods.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
	public abstract class tblSenhaProcessamento : DBEntityBase<Sige3Database>
	{
		/// <summary>
		/// All strings start empty rather than null and all dates at 1 January 1800, so a new
		/// entity can be written without setting every field.
		/// </summary>
		private long _ID = 0;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private long _USR = 0;
		private long _PC = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private long _refPlano = 0;
		private string _Nome = "";
		private Int32 _Tipo = 0;
		private Int32 _TotalSenhas = 0;
		private DateTime _DataEmissao = new DateTime(1800, 1, 1);
		private string _ClienteNome = "";
		private string _ClienteNIF = "";
		private string _ClienteMorada = "";
		private string _ClienteLocalidade = "";
		private string _ClienteCP = "";

		public tblSenhaProcessamento(Sige3Database Database) : base (Database)
        {
        }

		#region Propriedades

		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}

		public virtual long USR
		{
			get { return _USR; }
			set { _USR = value; }
		}

		public virtual long PC
		{
			get { return _PC; }
			set { _PC = value; }
		}

		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}

		public virtual long refPlano
		{
			get { return _refPlano; }
			set { _refPlano = value; }
		}

		public virtual string Nome
		{
			get { return _Nome; }
			set { _Nome = value; }
		}

		public virtual Int32 Tipo
		{
			get { return _Tipo; }
			set { _Tipo = value; }
		}

		public virtual Int32 TotalSenhas
		{
			get { return _TotalSenhas; }
			set { _TotalSenhas = value; }
		}

		public virtual DateTime DataEmissao
		{
			get { return _DataEmissao; }
			set { _DataEmissao = value; }
		}

		public virtual string ClienteNome
		{
			get { return _ClienteNome; }
			set { _ClienteNome = value; }
		}

		public virtual string ClienteNIF
		{
			get { return _ClienteNIF; }
			set { _ClienteNIF = value; }
		}

		public virtual string ClienteMorada
		{
			get { return _ClienteMorada; }
			set { _ClienteMorada = value; }
		}

		public virtual string ClienteLocalidade
		{
			get { return _ClienteLocalidade; }
			set { _ClienteLocalidade = value; }
		}

		public virtual string ClienteCP
		{
			get { return _ClienteCP; }
			set { _ClienteCP = value; }
		}

		#endregion

		#region Funções de apoio

		/// <summary>
		/// Thirteen positional values; DataEmissao is the only date and the only value passed
		/// through GetValidDateTime.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(this.ClienteCP);
			Parameters.Add(this.ClienteLocalidade);
			Parameters.Add(this.ClienteMorada);
			Parameters.Add(this.ClienteNIF);
			Parameters.Add(this.ClienteNome);
			Parameters.Add(this.GetValidDateTime(this.DataEmissao));
			Parameters.Add((System.Int32)this.deleted);
			Parameters.Add(this.Nome);
			// PC and USR are taken from the database object at save time; the entity's own PC and
			// USR properties are not written.
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.refPlano);
			Parameters.Add(this.Tipo);
			Parameters.Add(this.TotalSenhas);
			Parameters.Add(this.Database.GetUSR());
		}

		/// <summary>
		/// Same thirteen values followed by ID as the fourteenth, at index 13.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(this.ClienteCP);
			Parameters.Add(this.ClienteLocalidade);
			Parameters.Add(this.ClienteMorada);
			Parameters.Add(this.ClienteNIF);
			Parameters.Add(this.ClienteNome);
			Parameters.Add(this.GetValidDateTime(this.DataEmissao));
			Parameters.Add((System.Int32)this.deleted);
			Parameters.Add(this.Nome);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.refPlano);
			Parameters.Add(this.Tipo);
			Parameters.Add(this.TotalSenhas);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(this.ID);
		}


		/// <summary>
		/// Fifteen columns at ordinals 0 to 14, with ID at 7 and UPD at 13 slotted alphabetically
		/// among the written columns; a select procedure must return them in exactly this order.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
            _ClienteCP = dr.GetString(0);
            _ClienteLocalidade = dr.GetString(1);
            _ClienteMorada = dr.GetString(2);
            _ClienteNIF = dr.GetString(3);
            _ClienteNome = dr.GetString(4);
            _DataEmissao = dr.GetDateTime(5);
            // The integer column is cast back to Deleteds without a range check, matching the
            // Int32 cast on write.
            _deleted = (Deleteds)dr.GetInt32(6);
            _ID = dr.GetInt64(7);
            _Nome = dr.GetString(8);
            _PC = dr.GetInt64(9);
            _refPlano = dr.GetInt64(10);
            _Tipo = dr.GetInt32(11);
            _TotalSenhas = dr.GetInt32(12);
            _UPD = dr.GetDateTime(13);
            _USR = dr.GetInt64(14);
			return true;
		}

		/// <summary>
		/// Thirteen names in write order, leaving out ID and UPD.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
            propriedades.Add("ClienteCP");
            propriedades.Add("ClienteLocalidade");
            propriedades.Add("ClienteMorada");
            propriedades.Add("ClienteNIF");
            propriedades.Add("ClienteNome");
            propriedades.Add("DataEmissao");
            propriedades.Add("deleted");
            propriedades.Add("Nome");
            propriedades.Add("PC");
            propriedades.Add("refPlano");
            propriedades.Add("Tipo");
            propriedades.Add("TotalSenhas");
            propriedades.Add("USR");
		}

		/// <summary>
		/// Index-aligned with FillProperties: indexes 0 to 4 are the Cliente strings, 5 DataEmissao
		/// is DateTime, 6 deleted is Int32, 7 Nome is string, 8 and 9 PC and refPlano are long, 10
		/// and 11 Tipo and TotalSenhas are Int32, 12 USR is long.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(long));
		}

		#endregion
    }

	/// <summary>
	/// Adds no select methods; loading relies on the base list type.
	/// </summary>
	[Serializable]
	public abstract class tblSenhaProcessamentoList<T> : DBEntityListBase<T, Sige3Database> where T : tblSenhaProcessamento
	{
		public tblSenhaProcessamentoList(Sige3Database Database) : base(Database)
		{ 
		}
	}
}
