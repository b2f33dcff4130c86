using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Dados dos Remetentes (tblMensagemRegraEnvioRemetente) do Sige 3
	/// </summary>
	[Serializable]
	public abstract class tblMensagemRegraEnvioRemetente : DBEntityBase<Sige3Database>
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
		private string _refAno = "";

		/// <summary>
		/// construtor de tblMensagemRegraEnvioRemetente
		/// </summary>
		public tblMensagemRegraEnvioRemetente(Sige3Database Database)
			: base(Database)
		{
		}

		/// <summary>
		/// Identificador único (PK) do remetente.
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
			// Same parameter layout as the destination record; the order must match this table's
			// stored procedure.
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refAno);
			Parameters.Add(_refGrupo);
			// Only the rule reference goes through SetReference; zero group, class and user keys
			// are sent as 0.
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
			// Indices follow the alphabetical column list with ID at 1, matching the destination
			// record's layout.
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
}
