using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Dados dos Destinatarios (tblMensagemRegraEnvioDestinatario) do Sige 3
	/// </summary>
	[Serializable]
	public abstract class tblMensagemRegraEnvioDestinatario : DBEntityBase<Sige3Database>
	{
		private Int64 _ID = 0;
		private Int64 _refMensagemRegraEnvio = 0;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private Int64 _USR = 0;
		private Int64 _PC = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private Int64 _refUtente = 0;
		private Int64 _refGrupo = 0;
		private Int64 _refTurma = 0;
		/// <summary>
		/// refAno is a string, unlike the other Int64 references, so the year selectors take a
		/// string key.
		/// </summary>
		private string _refAno = "";

		/// <summary>
		/// construtor de tblMensagemRegraEnvioDestinatario
		/// </summary>
		public tblMensagemRegraEnvioDestinatario(Sige3Database Database)
			: base(Database)
		{
		}

		/// <summary>
		/// Identificador único (PK) do Destinatario.
		/// </summary>
		public override Int64 ID
		{
			get { return _ID; }
			set { _ID = value; }
		} 

		/// <summary>
		/// Referenca para o regra de mensagem para o remetente.
		/// </summary>
		public virtual Int64 refMensagemRegraEnvio
		{
			get { return _refMensagemRegraEnvio; }
			set { _refMensagemRegraEnvio = value; }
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
		/// ID do utilizador que pode enviar uma mensagem, tipicamente usado pelo remetente.
		/// </summary>
		public virtual Int64 refUtente
		{
			get { return _refUtente; }
			set { _refUtente = value; }
		} 

		/// <summary>
		/// ID do Grupo de utilizadores que pode enviar uma mensagem.\r\nPODEM UTILIZAR-SE TODAS AS CHAVES MISTURADAS.\r\nNO CASO DO REMETENTE TODAS ELAS PODEM SER ENCARADAS COMO SENDO PARA QUEM ESTÁ OS DESTINATARIOS.
		/// </summary>
		public virtual Int64 refGrupo
		{
			get { return _refGrupo; }
			set { _refGrupo = value; }
		} 

		/// <summary>
		/// ID ou CODIGO da turma que pode enviar uma mensagem
		/// </summary>
		public virtual Int64 refTurma
		{
			get { return _refTurma; }
			set { _refTurma = value; }
		} 

		/// <summary>
		/// ANO TODOS os utilizadores desse ano podem enviar uma mensagem.
		/// </summary>
		public virtual string refAno
		{
			get { return _refAno; }
			set { _refAno = value; }
		} 

		/// <summary>
		/// Preenche a lista "Parameters" com os parametros obrigatorios
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			// Parameter order is alphabetical and must match the stored procedure; PC sits second
			// because of its name, not its role.
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refAno);
			Parameters.Add(_refGrupo);
			// Only refMensagemRegraEnvio goes through SetReference, so a 0 here is mapped for the
			// database while zero refGrupo, refTurma and refUtente are sent as 0.
			Parameters.Add(SetReference(_refMensagemRegraEnvio));
			Parameters.Add(_refTurma);
			Parameters.Add(_refUtente);
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// Preenche a lista "Parameters" com os parametros obrigatorios
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refAno);
			Parameters.Add(_refGrupo);
			Parameters.Add(SetReference(_refMensagemRegraEnvio));
			Parameters.Add(_refTurma);
			Parameters.Add(_refUtente);
			Parameters.Add(Database.GetUSR());

			// The row ID is appended last as the update key.
			Parameters.Add(ID);
		}

		/// <summary>
		/// Preenche as propriedades do objecto com os valores do registo na base de dados.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Indices follow the alphabetical column list with ID at 1; refGrupo,
			// refMensagemRegraEnvio, refTurma and refUtente are all Int64, so a column swap would
			// go unnoticed.
			_deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_PC = dr.GetInt64(2);
			_refAno = dr.GetString(3);
			_refGrupo = dr.GetInt64(4);
			_refMensagemRegraEnvio = dr.GetInt64(5);
			_refTurma = dr.GetInt64(6);
			_refUtente = dr.GetInt64(7);
			_UPD = dr.GetDateTime(8);
			_USR = dr.GetInt64(9);

			return true;
		}

		/// <summary>
		/// Preenche a lista de propriedades
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			// Must match FillTypes by position; ID and UPD are excluded as non-writable.
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refAno");
			propriedades.Add("refGrupo");
			propriedades.Add("refMensagemRegraEnvio");
			propriedades.Add("refTurma");
			propriedades.Add("refUtente");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Preenche a lista de tipos das propriedades
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			// Position 2 is string for refAno; all others after deleted are Int64.
			tipos.Add(typeof(int));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}
	}

	/// <summary>
	/// Lista de destinatarios das regras de envio (tblMensagemRegraEnvioDestinatario) do Sige3Web
	/// </summary>
	[Serializable]
	public abstract class tblMensagemRegraEnvioDestinatarioList<T> : DBEntityListBase<T, Sige3Database> where T : tblMensagemRegraEnvioDestinatario
	{
		/// <summary>
		/// Contrutor de tblMensagemRegraEnvioDestinatarioList
		/// </summary>
		public tblMensagemRegraEnvioDestinatarioList(Sige3Database Database)
			: base(Database)
		{
		}

		/// <summary>
		/// The plain and clist procedures both filter by rule but are separate procedures and may
		/// return different rows.
		/// </summary>
		public void SelectByrefMensagemRegraEnvio(Int64 refMensagemRegraEnvio)
		{
			LoadFromSP("tblMensagemRegraEnvioDestinatario_SelectByrefMensagemRegraEnvio", refMensagemRegraEnvio);
		}

		public void SelectByAno(string Ano)
		{
			LoadFromSP("tblMensagemRegraEnvioDestinatario_clist_SelectByAno", Ano);
		}

		public void SelectByGrupo(Int64 Grupo)
		{
			LoadFromSP("tblMensagemRegraEnvioDestinatario_clist_SelectByGrupo", Grupo);
		}

		public void SelectByMensagemRegraEnvio(Int64 refMensagemRegraEnvio)
		{
			LoadFromSP("tblMensagemRegraEnvioDestinatario_clist_SelectByMensagemRegraEnvio", refMensagemRegraEnvio);
		}

		/// <summary>
		/// The Remetente variants look up destination rows by the sender's year, group, ID or class
		/// rather than by the destination's own keys.
		/// </summary>
		public void SelectByRemetenteAno(string Ano)
		{
			LoadFromSP("tblMensagemRegraEnvioDestinatario_clist_SelectByRemetenteAno", Ano);
		}

		public void SelectByRemetenteGrupoID(Int64 GrupoID)
		{
			LoadFromSP("tblMensagemRegraEnvioDestinatario_clist_SelectByRemetenteGrupoID", GrupoID);
		}

		public void SelectByRemetenteID(Int64 Remetente)
		{
			LoadFromSP("tblMensagemRegraEnvioDestinatario_clist_SelectByRemetenteID", Remetente);
		}

		public void SelectByRemetenteTurmaID(Int64 TurmaID)
		{
			LoadFromSP("tblMensagemRegraEnvioDestinatario_clist_SelectByRemetenteTurmaID", TurmaID);
		}

		public void SelectByTurma(Int64 Turma)
		{
			LoadFromSP("tblMensagemRegraEnvioDestinatario_clist_SelectByTurma", Turma);
		}

		public void SelectByUtilizador(Int64 Utente)
		{
			LoadFromSP("tblMensagemRegraEnvioDestinatario_clist_SelectByUtilizador", Utente);
		}

		public void SelectRowAll1()
		{
			LoadFromSP("tblMensagemRegraEnvioDestinatario_clist_SelectRowAll1");
		}
	}
}
