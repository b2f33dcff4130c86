using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
	///<summary>
	///Classe(entidade) que representa a tabela tblEntidade.
	///</summary>
	[Serializable]
	public abstract class tblEntidade : DBEntityBase<Sige3Database>
	{
		/// <summary>
		/// A new instance starts with empty strings for the connection details and name, a null
		/// Imagem, a zero port and references, and UPD 1800-01-01.
		/// </summary>
		private Int64 _ID = 0;
		private String _Server = "";
		private String _DatabaseName = "";
		private String _Username = "";
		private String _Password = "";
		private DateTime _UPD = new DateTime(1800,1,1);
		private Int64 _PC = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private Int64 _USR = 0;
		private String _Nome = "";
		/// <summary>
		/// Imagem stays null until a reader fills it, and a null array is added to the parameters
		/// as is.
		/// </summary>
		private Byte[] _Imagem = null;
		private Int32 _PortaDataServer = 0;
		private Boolean _Principal = false;
		private Int64 _refPlanoContrapartidaPrincipal = 0;
		private Int64 _refPlanoContrapartida = 0;
		private Int64 _refEstabelecimento = 0;

		///<summary>
		///Construtor para criar a classe.
		///</summary>
		///<param name="Database" type="QuabeLor.Data.Sige3.Sige3Database">Referncia para a BD.</param>
		public tblEntidade(Sige3Database Database):base(Database)
		{
		
		}

		///<summary>
		///Identificador nico do registo.
		///</summary>
		/// <returns>Retorna a propriedade do campo:ID</returns>
		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		///<summary>
		///Campo com o nome do servidor SQL onde se encontra a database.
		///</summary>
		/// <returns>Retorna a propriedade do campo:Server</returns>
		public virtual String Server
		{
			get { return _Server; }
			set { _Server = value; }
		}
		///<summary>
		///Campo com o nome da database.
		///</summary>
		/// <returns>Retorna a propriedade do campo:DatabaseName</returns>
		public virtual String DatabaseName
		{
			get { return _DatabaseName; }
			set { _DatabaseName = value; }
		}
		///<summary>
		///Campo com o nome de utilizador da database.
		///</summary>
		/// <returns>Retorna a propriedade do campo:Username</returns>
		public virtual String Username
		{
			get { return _Username; }
			set { _Username = value; }
		}
		///<summary>
		///Campo com a password de acesso da database.
		///</summary>
		/// <returns>Retorna a propriedade do campo:Password</returns>
		public virtual String Password
		{
			get { return _Password; }
			set { _Password = value; }
		}
		///<summary>
		///Campo que indica a data de actualizao do registo.
		///</summary>
		/// <returns>Retorna a propriedade do campo:UPD</returns>
		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}
		///<summary>
		///Campo que indica o posto de trabalho que actualiza o registo.
		///</summary>
		/// <returns>Retorna a propriedade do campo:PC</returns>
		public virtual Int64 PC
		{
			get { return _PC; }
			set { _PC = value; }
		}
		///<summary>
		///Campo de controlo de apagamento.
		///</summary>
		/// <returns>Retorna a propriedade do campo:deleted</returns>
		public override  Deleteds  deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}
		///<summary>
		///Campo com a referncia  tabela que tem o utilizador que actualiza o registo.
		///</summary>
		/// <returns>Retorna a propriedade do campo:USR</returns>
		public virtual Int64 USR
		{
			get { return _USR; }
			set { _USR = value; }
		}
		///<summary>
		///Campo com a designao da entidade.
		///</summary>
		/// <returns>Retorna a propriedade do campo:Nome</returns>
		public virtual String Nome
		{
			get { return _Nome; }
			set { _Nome = value; }
		}
		///<summary>
		///Campo com a imagem da entidade.
		///</summary>
		/// <returns>Retorna a propriedade do campo:Imagem</returns>
		public virtual Byte[] Imagem
		{
			get { return _Imagem; }
			set { _Imagem = value; }
		}
		/// <summary>
		/// Campo com o porto para sincronizar entre empresas
		/// </summary>
		public virtual Int32 PortaDataServer
		{
			get { return _PortaDataServer; }
			set { _PortaDataServer = value; }
		}
		///<summary>
		///Campo que indica se  a entidade principal.
		///</summary>
		/// <returns>Retorna a propriedade do campo:Principal</returns>
		public virtual Boolean Principal
		{
			get { return _Principal; }
			set { _Principal = value; }
		}
		///<summary>
		///Campo com a referncia do plano de contrapartida principal.
		///</summary>
		/// <returns>Retorna a propriedade do campo:refPlanoContrapartidaPrincipal</returns>
		public virtual Int64 refPlanoContrapartidaPrincipal
		{
			get { return _refPlanoContrapartidaPrincipal; }
			set { _refPlanoContrapartidaPrincipal = value; }
		}
		///<summary>
		///Campo com a referncia do plano de contrapartida.
		///</summary>
		/// <returns>Retorna a propriedade do campo:refPlanoContrapartida</returns>
		public virtual Int64 refPlanoContrapartida
		{
			get { return _refPlanoContrapartida; }
			set { _refPlanoContrapartida = value; }
		}
		///<summary>
		///Campo com a referncia do estabelecimento.
		///</summary>
		/// <returns>Retorna a propriedade do campo:refEstabelecimento</returns>
		public virtual Int64 refEstabelecimento
		{
			get { return _refEstabelecimento; }
			set { _refEstabelecimento = value; }
		}

		///<summary>
		///Preenche uma List de parmetros para inserir na BD.
		///</summary>
		///<param name="Parameters" type="System.Collections.Generic.List(Of System.Object)">List de objectos que so necessrios preencher para inserir o registo na BD.</param>
		protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters)
		{

			// Fourteen values go in alphabetical field order, DatabaseName through USR; ID and UPD
			// are not sent. The procedure's parameter list must follow this same order.
			Parameters.Add(_DatabaseName);
			Parameters.Add((int)deleted);
			Parameters.Add(_Imagem);
			Parameters.Add(_Nome);
			Parameters.Add(_Password);
			// The workstation and user come from Database.GetPC() and GetUSR(). The _PC and _USR
			// values read from the database are not sent back.
			Parameters.Add(Database.GetPC());
			Parameters.Add(_PortaDataServer);
			Parameters.Add(_Principal);
			// Only refEstabelecimento goes through SetReference. The two plan references below are
			// passed as raw values, so the three references are not handled alike.
			Parameters.Add(SetReference(_refEstabelecimento));
			Parameters.Add(_refPlanoContrapartida);
			Parameters.Add(_refPlanoContrapartidaPrincipal);
			Parameters.Add(_Server);
			Parameters.Add(_Username);
			Parameters.Add(Database.GetUSR());
		}

		///<summary>
		///Preenche uma List de parmetros para actualizar na BD.
		///</summary>
		///<param name="Parameters" type="System.Collections.Generic.List(Of System.Object)">List de objectos que so necessrios preencher para actualizar o registo na BD.</param>
		protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters)
		{

			// These are the same fourteen values and order as the insert, with ID appended as the
			// fifteenth.
			Parameters.Add(_DatabaseName);
			Parameters.Add((int)deleted);
			Parameters.Add(_Imagem);
			Parameters.Add(_Nome);
			Parameters.Add(_Password);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_PortaDataServer);
			Parameters.Add(_Principal);
			Parameters.Add(SetReference(_refEstabelecimento));
			Parameters.Add(_refPlanoContrapartida);
			Parameters.Add(_refPlanoContrapartidaPrincipal);
			Parameters.Add(_Server);
			Parameters.Add(_Username);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		///<summary>
		///Preenche a entidade com os dados do reader.
		///</summary>
		///<param name="dr" type="Sige3DataLayer.IMioDataReader">Leitor de dados.</param>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Sixteen columns are read by ordinal in alphabetical order, with ID at 2 and UPD at
			// 13. The procedure's select list must keep this order.
			_DatabaseName = dr.GetString(0);
			_deleted = (Deleteds)dr.GetInt32(1);
			_ID = dr.GetInt64(2);
			// This GetBytes takes only the ordinal and yields an array, unlike the buffer-filling
			// IDataReader.GetBytes.
			_Imagem = dr.GetBytes(3);
			_Nome = dr.GetString(4);
			_Password = dr.GetString(5);
			_PC = dr.GetInt64(6);
			// PortaDataServer is an Int32 at column 7, unlike the Int64 fields around it.
			_PortaDataServer = dr.GetInt32(7);
			_Principal = dr.GetBoolean(8);
			_refEstabelecimento = dr.GetInt64(9);
			_refPlanoContrapartida = dr.GetInt64(10);
			_refPlanoContrapartidaPrincipal = dr.GetInt64(11);
			_Server = dr.GetString(12);
			_UPD = dr.GetDateTime(13);
			_Username = dr.GetString(14);
			_USR = dr.GetInt64(15);
			

			return true;
		}

		///<summary>
		///Preenche uma lista com os nomes das propriedades.
		///</summary>
		///<param name="propriedades" type="System.Collections.Generic.List(Of System.String)">Lista para preencher com o nome das propriedades que o objecto tem.</param>
		protected override void FillProperties(System.Collections.Generic.List<string> propriedades)
		{
			// These fourteen names line up index for index with FillTypes and with the insert
			// parameters.
			propriedades.Add("DatabaseName");
			propriedades.Add("deleted");
			propriedades.Add("Imagem");
			propriedades.Add("Nome");
			propriedades.Add("Password");
			propriedades.Add("PC");
			propriedades.Add("PortaDataServer");
			propriedades.Add("Principal");
			propriedades.Add("refEstabelecimento");
			propriedades.Add("refPlanoContrapartida");
			propriedades.Add("refPlanoContrapartidaPrincipal");
			propriedades.Add("Server");
			propriedades.Add("Username");
			propriedades.Add("USR");
		}
		///<summary>
		///Preenche uma lista com os tipos das propriedades do objecto.
		///</summary>
		///<param name="tipos" type="System.Collections.Generic.List(Of System.Type)">Lista para preencher com o tipo das propriedades que o objecto tem.</param>
		protected override void FillTypes(System.Collections.Generic.List<Type> tipos)
		{
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int32));
			// Byte[] is for Imagem at index 2. The two Int32 entries are deleted and
			// PortaDataServer.
			tipos.Add(typeof(Byte[]));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int64));
		}
	}
	}
