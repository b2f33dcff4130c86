using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Dados das regras de envio de mensagens com base no tipo de mensagem (tblMensagemRegraEnvio) do Sige 3
	/// </summary>
	[Serializable]
	public abstract class tblMensagemRegraEnvio : DBEntityBase<Sige3Database>
	{
		private Int64 _ID = 0;
		private string _Nome = "";
		/// <summary>
		/// The four type flags are independent booleans, so nothing here stops a rule having
		/// several or none set.
		/// </summary>
		private bool _Informativa = false;
		private bool _Mensagem = false;
		private bool _Pergunta = false;
		private bool _Comunicado = false;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private Int64 _USR = 0;
		private Int64 _PC = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;

		/// <summary>
		/// construtor de tblMensagemRegraEnvio
		/// </summary>
		public tblMensagemRegraEnvio(Sige3Database Database)
			: base(Database)
		{
		}

		/// <summary>
		/// Identificador único (PK) da regra. TrigerKey no Sige 2
		/// </summary>
		public override Int64 ID
		{
			get { return _ID; }
			set { _ID = value; }
		} 

		/// <summary>
		/// Nome da regra de envio. TriggerName no Sige 2
		/// </summary>
		public virtual string Nome
		{
			get { return _Nome; }
			set { _Nome = value; }
		} 

		/// <summary>
		/// Indica se o tipo de mensagem é do tipo INFORMATIVA
		/// </summary>
		public virtual bool Informativa
		{
			get { return _Informativa; }
			set { _Informativa = value; }
		} 

		/// <summary>
		/// Indica se o tipo de mensagem é do tipo MENSAGEM
		/// </summary>
		public virtual bool Mensagem
		{
			get { return _Mensagem; }
			set { _Mensagem = value; }
		} 

		/// <summary>
		/// Indica se o tipo de mensagem é do tipo PERGUNTA
		/// </summary>
		public virtual bool Pergunta
		{
			get { return _Pergunta; }
			set { _Pergunta = value; }
		} 

		/// <summary>
		/// Indica se o tipo de mensagem é do tipo COMUNICADO
		/// </summary>
		public virtual bool Comunicado
		{
			get { return _Comunicado; }
			set { _Comunicado = value; }
		} 

		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		} 

		public virtual Int64 USR
		{
			get { return _USR; }
			set { _USR = value; }
		} 

		public virtual Int64 PC
		{
			get { return _PC; }
			set { _PC = value; }
		} 

		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		} 

		/// <summary>
		/// Preenche a lista "Parameters" com os parametros obrigatorios
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			// Parameter order is alphabetical and must match the stored procedure; Comunicado
			// comes first, ahead of deleted.
			Parameters.Add(_Comunicado);
			Parameters.Add((int)deleted);
			Parameters.Add(_Informativa);
			Parameters.Add(_Mensagem);
			Parameters.Add(_Nome);
			// PC and USR come from the current session, not from the loaded values.
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Pergunta);
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// Preenche a lista "Parameters" com os parametros obrigatorios
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_Comunicado);
			Parameters.Add((int)deleted);
			Parameters.Add(_Informativa);
			Parameters.Add(_Mensagem);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Pergunta);
			Parameters.Add(Database.GetUSR());

			// The row ID is appended last as the update key.
			Parameters.Add(ID);
		}

		/// <summary>
		/// Preenche as propriedades do objecto com os valores do registo na base de dados.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Column indices are alphabetical, with ID at 2; moving a column shifts every later
			// boolean read onto the wrong flag.
			_Comunicado = dr.GetBoolean(0);
			_deleted = (Deleteds)dr.GetInt32(1);
			_ID = dr.GetInt64(2);
			_Informativa = dr.GetBoolean(3);
			_Mensagem = dr.GetBoolean(4);
			_Nome = dr.GetString(5);
			_PC = dr.GetInt64(6);
			_Pergunta = dr.GetBoolean(7);
			_UPD = dr.GetDateTime(8);
			_USR = dr.GetInt64(9);

			return true;
		}

		/// <summary>
		/// Preenche a lista de propriedades
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			// Must match FillTypes position for position; ID and UPD are excluded.
			propriedades.Add("Comunicado");
			propriedades.Add("deleted");
			propriedades.Add("Informativa");
			propriedades.Add("Mensagem");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("Pergunta");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Preenche a lista de tipos das propriedades
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			// Position 1 is int for deleted and position 4 is string for Nome; the rest follow the
			// alphabetical property list.
			tipos.Add(typeof(bool));
			tipos.Add(typeof(int));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(Int64));
		}
	}

	/// <summary>
	/// Lista de regras de envio de mensagens (tblMensagemRegraEnvio) do Sige3Web
	/// </summary>
	[Serializable]
	public abstract class tblMensagemRegraEnvioList<T> : DBEntityListBase<T, Sige3Database> where T : tblMensagemRegraEnvio
	{
		/// <summary>
		/// Contrutor de tblMensagemRegraEnvioList
		/// </summary>
		public tblMensagemRegraEnvioList(Sige3Database Database)
			: base(Database)
		{
		}

		public void SelectRowAll1()
		{
			LoadFromSP("tblMensagemRegraEnvio_clist_SelectRowAll1");
		}
	}
}
