using System;using System.Collections.Generic;using System.Text;using System.Data;
using QuabeLor.Data.Sige3;
namespace QuabeLor.Data.Sige3{
	///<summary>
	///Classe(entidade) que representa a tabela tblEncomendaScheduleProduto.
	///</summary>
	[Serializable]
	public abstract class tblEncomendaScheduleProduto : DBEntityBase<Sige3Database>{
		/// <summary>
		/// A freshly constructed instance has ID 0, both references 0, deleted Visible and UPD
		/// 1800-01-01.
		/// </summary>
		private Int64 _ID=0;
		private Deleteds _deleted=Deleteds.NotDeleted;
		private DateTime _UPD=new DateTime(1800,1,1);
		private Int64 _USR=0;
		private Int64 _PC=0;
		private Int64 _refProduto=0;
		private Int64 _refEncomendaSchedule=0;
		
		///<summary>
		///Construtor para criar a classe.
		///</summary>
		///<param name="Database" type="QuabeLor.Data.Sige3.Sige3Database">Referncia para a BD.</param>
		public tblEncomendaScheduleProduto(Sige3Database Database):base(Database)
		{
		
		}
		
		///<summary>
		///Identificador nico do registo.
		///</summary>
		/// <returns>Retorna a propriedade do campo:ID</returns>
		public override Int64 ID
		{get { return _ID; } set { _ID=value; } }
		///<summary>
		///Campo de controlo de apagamento.
		///</summary>
		/// <returns>Retorna a propriedade do campo:deleted</returns>
		public override  Deleteds  deleted
		{get { return _deleted; } set { _deleted=value; } }
		///<summary>
		///Campo que indica a data de actualizao do registo.
		///</summary>
		/// <returns>Retorna a propriedade do campo:UPD</returns>
		public virtual DateTime UPD
		{get { return _UPD; } set { _UPD=value; } }
		///<summary>
		///Campo com a referncia  tabela que tem o utilizador que actualiza o registo.
		///</summary>
		/// <returns>Retorna a propriedade do campo:USR</returns>
		public virtual Int64 USR
		{get { return _USR; } set { _USR=value; } }
		///<summary>
		///Campo que indica o posto de trabalho que actualiza o registo.
		///</summary>
		/// <returns>Retorna a propriedade do campo:PC</returns>
		public virtual Int64 PC
		{get { return _PC; } set { _PC=value; } }
		///<summary>
		///Campo com a referncia da tabela tblProduto.
		///</summary>
		/// <returns>Retorna a propriedade do campo:refProduto</returns>
		public virtual Int64 refProduto
		{get { return _refProduto; } set { _refProduto=value; } }
		///<summary>
		///Campo com a referncia da tabela tblEncomendaSchedule.
		///</summary>
		/// <returns>Retorna a propriedade do campo:refEncomendaSchedule</returns>
		public virtual Int64 refEncomendaSchedule
		{get { return _refEncomendaSchedule; } set { _refEncomendaSchedule=value; } }
		
		///<summary>
		///Preenche uma List de parmetros para inserir na BD.
		///</summary>
		///<param name="Parameters" type="System.Collections.Generic.List(Of System.Object)">List de objectos que so necessrios preencher para inserir o registo na BD.</param>
		protected override void FillParametersInsert(System.Collections.Generic.List<Object> Parameters)
		{
			
			// Five values go in alphabetical field order: deleted, PC, refEncomendaSchedule,
			// refProduto, USR. PC and USR come from Database.GetPC() and GetUSR(), not from the
			// _PC and _USR fields.
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			// Both references are sent as held, with no SetReference call, so a zero reference
			// goes out as 0.
			Parameters.Add(_refEncomendaSchedule);
			Parameters.Add(_refProduto);
			Parameters.Add(Database.GetUSR());
		}

		///<summary>
		///Preenche uma List de parmetros para actualizar na BD.
		///</summary>
		///<param name="Parameters" type="System.Collections.Generic.List(Of System.Object)">List de objectos que so necessrios preencher para actualizar o registo na BD.</param>
		protected override void FillParametersUpdate(System.Collections.Generic.List<Object> Parameters)
		{

			// These are the same five values as the insert, then ID last, giving six parameters.
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refEncomendaSchedule);
			Parameters.Add(_refProduto);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(this.ID);
		}
		
		///<summary>
		///Preenche a entidade com os dados do reader.
		///</summary>
		///<param name="dr" type="Sige3DataLayer.IMioDataReader">Leitor de dados.</param>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// The reader expects seven columns in alphabetical order, with ID at 1 and UPD at 5. A
			// procedure returning another order shifts values between fields or fails the typed
			// reads.
			_deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_PC = dr.GetInt64(2);
			_refEncomendaSchedule = dr.GetInt64(3);
			_refProduto = dr.GetInt64(4);
			_UPD = dr.GetDateTime(5);
			_USR = dr.GetInt64(6);
			
			return true;
		}
		
		///<summary>
		///Preenche uma lista com os nomes das propriedades.
		///</summary>
		///<param name="propriedades" type="System.Collections.Generic.List(Of System.String)">Lista para preencher com o nome das propriedades que o objecto tem.</param>
		protected override void FillProperties(System.Collections.Generic.List<string> propriedades)
		{
			// This list must stay aligned with FillTypes and the parameter order: five entries,
			// deleted first and USR last.
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refEncomendaSchedule");
			propriedades.Add("refProduto");
			propriedades.Add("USR");
		}
		///<summary>
		///Preenche uma lista com os tipos das propriedades do objecto.
		///</summary>
		///<param name="tipos" type="System.Collections.Generic.List(Of System.Type)">Lista para preencher com o tipo das propriedades que o objecto tem.</param>
		protected override void FillTypes(System.Collections.Generic.List<Type> tipos)
		{
			// Int32 is for deleted, followed by four Int64 for PC, the two references and USR.
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}
	}
	}
