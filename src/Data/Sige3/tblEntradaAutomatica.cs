using System;using System.Collections.Generic;using System.Text;using System.Data;using QuabeLor.Data.Sige3;
namespace QuabeLor.Data.Sige3{
	///<summary>
	///Classe(entidade) que representa a tabela tblEntradaAutomatica.
	///</summary>
	[Serializable]
	public abstract class tblEntradaAutomatica : DBEntityBase<Sige3Database>{
		/// <summary>
		/// A new instance starts with all seven weekday flags false, Hora 0, every reference 0,
		/// deleted Visible and UPD 1800-01-01.
		/// </summary>
		private Int64 _ID=0;
		private DateTime _UPD=new DateTime(1800,1,1);
		private Int64 _PC=0;
		private Int64 _USR=0;
		private Deleteds _deleted=Deleteds.NotDeleted;
		private String _Nome="";
		private Int64 _refFornecedor=0;
		private Int64 _refTipoDocumentoSerie=0;
		private Int64 _refArmazem=0;
		/// <summary>
		/// There is one flag per weekday, Seg through Dom. Each is saved and read on its own, so
		/// any combination, including none at all, is stored as given.
		/// </summary>
		private Boolean _Seg=false;
		private Boolean _Ter=false;
		private Boolean _Qua=false;
		private Boolean _Qui=false;
		private Boolean _Sex=false;
		private Boolean _Sab=false;
		private Boolean _Dom=false;
		private Int64 _refArmazemOrigem=0;
		/// <summary>
		/// Hora is an Int32 with no range check here, and whatever value is set is sent to the
		/// procedure unchanged.
		/// </summary>
		private Int32 _Hora=0;
		
		///<summary>
		///Construtor para criar a classe.
		///</summary>
		///<param name="Database" type="QuabeLor.Data.Sige3.Sige3Database">Referncia para a BD.</param>
		public tblEntradaAutomatica(Sige3Database Database):base(Database)
		{
		
		}
		
		///<summary>
		///Identificador nico do registo.
		///</summary>
		/// <returns>Retorna a propriedade do campo:ID</returns>
		public override Int64 ID
		{get { return _ID; } set { _ID=value; } }
		///<summary>
		///Campo que indica a data de actualizao do registo.
		///</summary>
		/// <returns>Retorna a propriedade do campo:UPD</returns>
		public virtual DateTime UPD
		{get { return _UPD; } set { _UPD=value; } }
		///<summary>
		///Campo que indica o posto de trabalho que actualiza o registo.
		///</summary>
		/// <returns>Retorna a propriedade do campo:PC</returns>
		public virtual Int64 PC
		{get { return _PC; } set { _PC=value; } }
		///<summary>
		///Campo com a referncia  tabela que tem o utilizador que actualiza o registo.
		///</summary>
		/// <returns>Retorna a propriedade do campo:USR</returns>
		public virtual Int64 USR
		{get { return _USR; } set { _USR=value; } }
		///<summary>
		///Campo de controlo de apagamento.
		///</summary>
		/// <returns>Retorna a propriedade do campo:deleted</returns>
		public override  Deleteds  deleted
		{get { return _deleted; } set { _deleted=value; } }
		///<summary>
		///Campo com o nome da entrada automtica.
		///</summary>
		/// <returns>Retorna a propriedade do campo:Nome</returns>
		public virtual String Nome
		{get { return _Nome; } set { _Nome=value; } }
		///<summary>
		///Campo com a referncia da tabela tblFornecedor.
		///</summary>
		/// <returns>Retorna a propriedade do campo:refFornecedor</returns>
		public virtual Int64 refFornecedor
		{get { return _refFornecedor; } set { _refFornecedor=value; } }
		///<summary>
		///Campo com a referncia da tabela tblTipoDocumentoSerie.
		///</summary>
		/// <returns>Retorna a propriedade do campo:refTipoDocumentoSerie</returns>
		public virtual Int64 refTipoDocumentoSerie
		{get { return _refTipoDocumentoSerie; } set { _refTipoDocumentoSerie=value; } }
		///<summary>
		///Campo com a referncia da tabela tblArmazem.
		///</summary>
		/// <returns>Retorna a propriedade do campo:refArmazem</returns>
		public virtual Int64 refArmazem
		{get { return _refArmazem; } set { _refArmazem=value; } }
		///<summary>
		///Campo que indica se a entrada  efectuada de segunda a sexta.
		///</summary>
		/// <returns>Retorna a propriedade do campo:Seg</returns>
		public virtual Boolean Seg
		{get { return _Seg; } set { _Seg=value; } }
		///<summary>
		///Campo que indica se a entrada  efectuada de Tera-Feira a Sbado.
		///</summary>
		/// <returns>Retorna a propriedade do campo:Ter</returns>
		public virtual Boolean Ter
		{get { return _Ter; } set { _Ter=value; } }
		///<summary>
		///Campo que indica se a entrada  efectuada de quarta a domingo.
		///</summary>
		/// <returns>Retorna a propriedade do campo:Qua</returns>
		public virtual Boolean Qua
		{get { return _Qua; } set { _Qua=value; } }
		///<summary>
		///Campo que indica se a entrada  efectuada de quinta a segunda.
		///</summary>
		/// <returns>Retorna a propriedade do campo:Qui</returns>
		public virtual Boolean Qui
		{get { return _Qui; } set { _Qui=value; } }
		///<summary>
		///Campo que indica se a entrada  efecutada de sexta a tera.
		///</summary>
		/// <returns>Retorna a propriedade do campo:Sex</returns>
		public virtual Boolean Sex
		{get { return _Sex; } set { _Sex=value; } }
		///<summary>
		///Campo que indica se a entrada  efectuada de sabado a quinta.
		///</summary>
		/// <returns>Retorna a propriedade do campo:Sab</returns>
		public virtual Boolean Sab
		{get { return _Sab; } set { _Sab=value; } }
		///<summary>
		///Campo que indica se a entrada  efectuada de domingo a quarta.
		///</summary>
		/// <returns>Retorna a propriedade do campo:Dom</returns>
		public virtual Boolean Dom
		{get { return _Dom; } set { _Dom=value; } }
		///<summary>
		///Campo com a referncia da tabela tblArmazem, a entrada  efectuada do armazem de origem para o da refArmazem.
		///</summary>
		/// <returns>Retorna a propriedade do campo:refArmazemOrigem</returns>
		public virtual Int64 refArmazemOrigem
		{get { return _refArmazemOrigem; } set { _refArmazemOrigem=value; } }
		///<summary>
		///Campo com a hora que  realizada a entrada.
		///</summary>
		/// <returns>Retorna a propriedade do campo:Hora</returns>
		public virtual Int32 Hora
		{get { return _Hora; } set { _Hora=value; } }
		
		///<summary>
		///Preenche uma List de parmetros para inserir na BD.
		///</summary>
		///<param name="Parameters" type="System.Collections.Generic.List(Of System.Object)">List de objectos que so necessrios preencher para inserir o registo na BD.</param>
		protected override void FillParametersInsert(System.Collections.Generic.List<Object> Parameters)
		{
			
			// Sixteen values go in alphabetical field order, not weekday order: deleted, Dom,
			// Hora, Nome, PC, Qua, Qui, refArmazem, refArmazemOrigem, refFornecedor,
			// refTipoDocumentoSerie, Sab, Seg, Sex, Ter, USR.
			Parameters.Add((int)deleted);
			Parameters.Add(_Dom);
			Parameters.Add(_Hora);
			Parameters.Add(_Nome);
			// PC and USR come from Database.GetPC() and GetUSR(), not from the _PC and _USR
			// fields.
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Qua);
			Parameters.Add(_Qui);
			// All four references go out as raw values, without SetReference.
			Parameters.Add(_refArmazem);
			Parameters.Add(_refArmazemOrigem);
			Parameters.Add(_refFornecedor);
			Parameters.Add(_refTipoDocumentoSerie);
			Parameters.Add(_Sab);
			Parameters.Add(_Seg);
			Parameters.Add(_Sex);
			Parameters.Add(_Ter);
			Parameters.Add(Database.GetUSR());
		}

		///<summary>
		///Preenche uma List de parmetros para actualizar na BD.
		///</summary>
		///<param name="Parameters" type="System.Collections.Generic.List(Of System.Object)">List de objectos que so necessrios preencher para actualizar o registo na BD.</param>
		protected override void FillParametersUpdate(System.Collections.Generic.List<Object> Parameters)
		{

			// These are the same sixteen values in the same order as the insert, then ID as the
			// seventeenth.
			Parameters.Add((int)deleted);
			Parameters.Add(_Dom);
			Parameters.Add(_Hora);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Qua);
			Parameters.Add(_Qui);
			Parameters.Add(_refArmazem);
			Parameters.Add(_refArmazemOrigem);
			Parameters.Add(_refFornecedor);
			Parameters.Add(_refTipoDocumentoSerie);
			Parameters.Add(_Sab);
			Parameters.Add(_Seg);
			Parameters.Add(_Sex);
			Parameters.Add(_Ter);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(this.ID);
		}
		
		///<summary>
		///Preenche a entidade com os dados do reader.
		///</summary>
		///<param name="dr" type="Sige3DataLayer.IMioDataReader">Leitor de dados.</param>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Eighteen columns are read by ordinal in the same alphabetical order, with ID at 3
			// and UPD at 16. A flag's reader index is therefore not its parameter index; for
			// example, Seg is parameter 12 but column 13.
			_deleted = (Deleteds)dr.GetInt32(0);
			_Dom = dr.GetBoolean(1);
			// Hora is read as Int32, matching its type in FillTypes.
			_Hora = dr.GetInt32(2);
			_ID = dr.GetInt64(3);
			_Nome = dr.GetString(4);
			_PC = dr.GetInt64(5);
			_Qua = dr.GetBoolean(6);
			_Qui = dr.GetBoolean(7);
			_refArmazem = dr.GetInt64(8);
			_refArmazemOrigem = dr.GetInt64(9);
			_refFornecedor = dr.GetInt64(10);
			_refTipoDocumentoSerie = dr.GetInt64(11);
			_Sab = dr.GetBoolean(12);
			_Seg = dr.GetBoolean(13);
			_Sex = dr.GetBoolean(14);
			_Ter = dr.GetBoolean(15);
			_UPD = dr.GetDateTime(16);
			_USR = dr.GetInt64(17);
			
			return true;
		}
		
		///<summary>
		///Preenche uma lista com os nomes das propriedades.
		///</summary>
		///<param name="propriedades" type="System.Collections.Generic.List(Of System.String)">Lista para preencher com o nome das propriedades que o objecto tem.</param>
		protected override void FillProperties(System.Collections.Generic.List<string> propriedades)
		{
			// These sixteen names line up index for index with FillTypes and with the parameter
			// order; ID and UPD are left out.
			propriedades.Add("deleted");
			propriedades.Add("Dom");
			propriedades.Add("Hora");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("Qua");
			propriedades.Add("Qui");
			propriedades.Add("refArmazem");
			propriedades.Add("refArmazemOrigem");
			propriedades.Add("refFornecedor");
			propriedades.Add("refTipoDocumentoSerie");
			propriedades.Add("Sab");
			propriedades.Add("Seg");
			propriedades.Add("Sex");
			propriedades.Add("Ter");
			propriedades.Add("USR");
		}
		///<summary>
		///Preenche uma lista com os tipos das propriedades do objecto.
		///</summary>
		///<param name="tipos" type="System.Collections.Generic.List(Of System.Type)">Lista para preencher com o tipo das propriedades que o objecto tem.</param>
		protected override void FillTypes(System.Collections.Generic.List<Type> tipos)
		{
			// The types follow the names: Int32 for deleted and Hora, Boolean for each weekday
			// flag, and Int64 for PC, the four references and USR.
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Int64));
		}
	}
	}
