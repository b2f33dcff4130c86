using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Dados da Origem de uma mensagem (tblMensagemOrigem) do Sige 3
	/// </summary>
	[Serializable]
	public abstract class tblMensagemOrigem : DBEntityBase<Sige3Database>
	{
		private Int64 _ID = 0;
		private Int64 _refMensagemTipo = 0;
		/// <summary>
		/// 1800-01-01 marks a date never set; insert and update pass it through GetValidDateTime
		/// rather than sending it raw.
		/// </summary>
		private DateTime _Validade = new DateTime(1800, 1, 1);
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private Int64 _USR = 0;
		private Int64 _PC = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private Int64 _refEmRespostaA = 0;
		private bool _MensagemEncarregado = false;
		private string _Assunto = "";
		private string _Text = "";
		private Int64 _refRemetente = 0;
		private DateTime _DataEnvio = new DateTime(1800, 1, 1);

		/// <summary>
		/// construtor de tblMensagemOrigem
		/// </summary>
		public tblMensagemOrigem(Sige3Database Database)
			: base(Database)
		{
		}

		/// <summary>
		/// Identificador único (PK) da Mensagem.
		/// </summary>
		public override Int64 ID
		{
			get { return _ID; }
			set { _ID = value; }
		} 

		/// <summary>
		/// Referenca para o tipo de mensagem.
		/// </summary>
		public virtual Int64 refMensagemTipo
		{
			get { return _refMensagemTipo; }
			set { _refMensagemTipo = value; }
		} 

		/// <summary>
		/// Data de validade da mensagem.
		/// </summary>
		public virtual DateTime Validade
		{
			get { return _Validade; }
			set { _Validade = value; }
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
		/// Caso a mensagem só precisa de resposta de certos destinatários preenche-se o campo com a PK da mensagem inicial, 
		/// caso contrário é colocado 0.\r\nRelação 1 para N - uma resposta ou várias respostas podem ser enviadas de um remetente a 0nn destinatários.
		/// </summary>
		public virtual Int64 refEmRespostaA
		{
			get { return _refEmRespostaA; }
			set { _refEmRespostaA = value; }
		} 

		/// <summary>
		/// Indica se é para incluir dispositivos móveis com PF registado na escola.
		/// </summary>
		public virtual bool MensagemEncarregado
		{
			get { return _MensagemEncarregado; }
			set { _MensagemEncarregado = value; }
		} 

		/// <summary>
		/// Assunto da mensagem.
		/// </summary>
		public virtual string Assunto
		{
			get { return _Assunto; }
			set { _Assunto = value; }
		} 

		/// <summary>
		/// Texto da mensagem.
		/// </summary>
		public virtual string Text
		{
			get { return _Text; }
			set { _Text = value; }
		} 

		/// <summary>
		/// Referencia para o remetente da mensagem.
		/// </summary>
		public virtual Int64 refRemetente
		{
			get { return _refRemetente; }
			set { _refRemetente = value; }
		} 

		/// <summary>
		/// Data de envio da mensagem.
		/// </summary>
		public virtual DateTime DataEnvio
		{
			get { return _DataEnvio; }
			set { _DataEnvio = value; }
		} 

		/// <summary>
		/// Preenche a lista "Parameters" com os parametros obrigatorios
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			// Parameter order must match the stored procedure's argument order exactly; it is
			// alphabetical by column name, not field order.
			Parameters.Add(_Assunto);
			Parameters.Add(GetValidDateTime(_DataEnvio));
			Parameters.Add((int)deleted);
			Parameters.Add(_MensagemEncarregado);
			// PC and USR come from the current database session, not from this object, so every
			// save stamps whoever is saving now.
			Parameters.Add(Database.GetPC());
			// refEmRespostaA goes through SetReference, unlike the other references, so a value of
			// 0 (no original message) is mapped before it reaches the database.
			Parameters.Add(SetReference(_refEmRespostaA));
			Parameters.Add(_refMensagemTipo);
			Parameters.Add(_refRemetente);
			Parameters.Add(_Text);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(GetValidDateTime(_Validade));
		}

		/// <summary>
		/// Preenche a lista "Parameters" com os parametros obrigatorios
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_Assunto);
			Parameters.Add(GetValidDateTime(_DataEnvio));
			Parameters.Add((int)deleted);
			Parameters.Add(_MensagemEncarregado);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refEmRespostaA));
			Parameters.Add(_refMensagemTipo);
			Parameters.Add(_refRemetente);
			Parameters.Add(_Text);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(GetValidDateTime(_Validade));

			// Update takes the same list as insert with the row ID appended last as the key.
			Parameters.Add(ID);
		}

		/// <summary>
		/// Preenche as propriedades do objecto com os valores do registo na base de dados.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Column positions are fixed and alphabetical, matching the procedure's select list;
			// reordering either side silently mismaps fields of the same type.
			_Assunto = dr.GetString(0);
			_DataEnvio = dr.GetDateTime(1);
			_deleted = (Deleteds)dr.GetInt32(2);
			// ID is read here although it is absent from FillProperties, since it is the key
			// rather than an editable column.
			_ID = dr.GetInt64(3);
			_MensagemEncarregado = dr.GetBoolean(4);
			_PC = dr.GetInt64(5);
			_refEmRespostaA = dr.GetInt64(6);
			_refMensagemTipo = dr.GetInt64(7);
			_refRemetente = dr.GetInt64(8);
			_Text = dr.GetString(9);
			_UPD = dr.GetDateTime(10);
			_USR = dr.GetInt64(11);
			_Validade = dr.GetDateTime(12);

			return true;
		}

		/// <summary>
		/// Preenche a lista de propriedades
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			// Names and order must line up one to one with FillTypes; UPD and ID are left out
			// because neither is written by a save.
			propriedades.Add("Assunto");
			propriedades.Add("DataEnvio");
			propriedades.Add("deleted");
			propriedades.Add("MensagemEncarregado");
			propriedades.Add("PC");
			propriedades.Add("refEmRespostaA");
			propriedades.Add("refMensagemTipo");
			propriedades.Add("refRemetente");
			propriedades.Add("Text");
			propriedades.Add("USR");
			propriedades.Add("Validade");
		}

		/// <summary>
		/// Preenche a lista de tipos das propriedades
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(string));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(int));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(DateTime));
		}
	}

	/// <summary>
	/// Lista de origens de mensagens (tblMensagemOrigem) do Sige3Web
	/// </summary>
	[Serializable]
	public abstract class tblMensagemOrigemList<T> : DBEntityListBase<T, Sige3Database> where T : tblMensagemOrigem
	{
		/// <summary>
		/// Contrutor de tblMensagemOrigemList
		/// </summary>
		public tblMensagemOrigemList(Sige3Database Database)
			: base(Database)
		{
		}

		/// <summary>
		/// The plain and clist variants below call different stored procedures with the same kind
		/// of key and may return different row sets.
		/// </summary>
		public void SelectByrefEmRespostaA(Int64 refEmRespostaA)
		{
			LoadFromSP("tblMensagemOrigem_SelectByrefEmRespostaA", refEmRespostaA);
		}

		public void SelectByEmRespostaA(Int64 EmRespostaA)
		{
			LoadFromSP("tblMensagemOrigem_clist_SelectByEmRespostaA", EmRespostaA);
		}

		public void SelectByMensagemTipo(Int64 refMensagemTipo)
		{
			LoadFromSP("tblMensagemOrigem_clist_SelectByMensagemTipo", refMensagemTipo);
		}

		public void SelectByRemetente(Int64 Remetente)
		{
			LoadFromSP("tblMensagemOrigem_clist_SelectByRemetente", Remetente);
		}

		public void SelectByRemetenteEnviadas(Int64 Remetente)
		{
			LoadFromSP("tblMensagemOrigem_clist_SelectByRemetenteEnviadas", Remetente);
		}

		public void SelectRowAll1()
		{
			LoadFromSP("tblMensagemOrigem_clist_SelectRowAll1");
		}
	}
}
