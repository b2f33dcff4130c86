using System;
using System.Collections.Generic;
using System.Data;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Dados das permissões para envio de mensagens de Alunos (tblMensagemPermissaoAluno) do Sige 3
	/// </summary>
	[Serializable]
	public abstract class tblMensagemPermissaoAluno : DBEntityBase<Sige3Database>
	{
		private Int64 _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private Int64 _USR = 0;
		private Int64 _PC = 0;
		private bool _DirectorTurma = false;
		private bool _GestorConta = false;
		private bool _Escola = false;
		private Int64 _DestinatarioEscola = 0;

		/// <summary>
		/// construtor de tblMensagemPermissaoAluno
		/// </summary>
		public tblMensagemPermissaoAluno(Sige3Database Database)
			: base(Database)
		{
		}

		/// <summary>
		/// A PK da relação
		/// </summary>
		public override Int64 ID
		{
			get { return _ID; }
			set { _ID = value; }
		} 

		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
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

		/// <summary>
		/// Identifica se um aluno pode enviar mensagem para o seu Director de Turma.
		/// </summary>
		public virtual bool DirectorTurma
		{
			get { return _DirectorTurma; }
			set { _DirectorTurma = value; }
		} 

		/// <summary>
		/// Identifica se um aluno pode enviar mensagem para o seu Gestar de Conta.
		/// </summary>
		public virtual bool GestorConta
		{
			get { return _GestorConta; }
			set { _GestorConta = value; }
		} 

		/// <summary>
		/// Indica se os alunos podem enviar mensagens para a escola.
		/// </summary>
		public virtual bool Escola
		{
			get { return _Escola; }
			set { _Escola = value; }
		} 

		/// <summary>
		/// Indica para que escola um aluno pode enviar mensagem.
		/// </summary>
		public virtual Int64 DestinatarioEscola
		{
			get { return _DestinatarioEscola; }
			set { _DestinatarioEscola = value; }
		} 

		/// <summary>
		/// Preenche a lista "Parameters" com os parametros obrigatorios
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			// Parameter order is alphabetical and must match the stored procedure;
			// DestinatarioEscola is sent even when Escola is false.
			Parameters.Add((int)deleted);
			Parameters.Add(_DestinatarioEscola);
			Parameters.Add(_DirectorTurma);
			Parameters.Add(_Escola);
			Parameters.Add(_GestorConta);
			// PC and USR are taken from the current session on every save, replacing the values
			// loaded from the row.
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// Preenche a lista "Parameters" com os parametros obrigatorios
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_DestinatarioEscola);
			Parameters.Add(_DirectorTurma);
			Parameters.Add(_Escola);
			Parameters.Add(_GestorConta);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());

			// The row ID is appended after the shared fields so update reuses the insert layout.
			Parameters.Add(ID);
		}

		/// <summary>
		/// Preenche as propriedades do objecto com os valores do registo na base de dados.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Reader indices follow the procedure's alphabetical column list; ID sits at 5 between
			// GestorConta and PC.
			_deleted = (Deleteds)dr.GetInt32(0);
			_DestinatarioEscola = dr.GetInt64(1);
			_DirectorTurma = dr.GetBoolean(2);
			_Escola = dr.GetBoolean(3);
			_GestorConta = dr.GetBoolean(4);
			_ID = dr.GetInt64(5);
			_PC = dr.GetInt64(6);
			_UPD = dr.GetDateTime(7);
			_USR = dr.GetInt64(8);

			return true;
		}

		/// <summary>
		/// Preenche a lista de propriedades
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			// Must stay in step with FillTypes by position; ID and UPD are excluded because saves
			// never write them.
			propriedades.Add("deleted");
			propriedades.Add("DestinatarioEscola");
			propriedades.Add("DirectorTurma");
			propriedades.Add("Escola");
			propriedades.Add("GestorConta");
			propriedades.Add("PC");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Preenche a lista de tipos das propriedades
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			// deleted is stored as int, so the Deleteds enum is cast on write and read.
			tipos.Add(typeof(int));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}
	}

	/// <summary>
	/// Lista de permissões de mensagens de alunos (tblMensagemPermissaoAluno) do Sige3Web
	/// </summary>
	[Serializable]
	public abstract class tblMensagemPermissaoAlunoList<T> : DBEntityListBase<T, Sige3Database> where T : tblMensagemPermissaoAluno
	{
		/// <summary>
		/// Contrutor de tblMensagemPermissaoAlunoList
		/// </summary>
		public tblMensagemPermissaoAlunoList(Sige3Database Database)
			: base(Database)
		{
		}
	}
}
