using System;using System.Collections.Generic;using System.Text;using System.Data;using QuabeLor.Data.Sige3;
namespace QuabeLor.Data.Sige3{
	///<summary>
	///Classe(entidade) que representa a tabela tblEntradaAutomaticaProdutos.
	///</summary>
	[Serializable]
	public abstract class tblEntradaAutomaticaProdutos : DBEntityBase<Sige3Database>{
		/// <summary>
		/// A new line starts with zero references, Quantidade 0, Preco 0, deleted Visible and UPD
		/// 1800-01-01.
		/// </summary>
		private Int64 _ID=0;
		private DateTime _UPD=new DateTime(1800,1,1);
		private Int64 _PC=0;
		private Int64 _USR=0;
		private Deleteds _deleted=Deleteds.NotDeleted;
		private Int64 _refEntradaAutomatica=0;
		private Int64 _refProduto=0;
		/// <summary>
		/// Quantidade is a Double while Preco is a Decimal. The reader and FillTypes use the same
		/// types, so changing one means changing all of them.
		/// </summary>
		private Double _Quantidade=0;
		private Int64 _refIva=0;
		private Decimal _Preco=0;
		
		///<summary>
		///Construtor para criar a classe.
		///</summary>
		///<param name="Database" type="QuabeLor.Data.Sige3.Sige3Database">Referncia para a BD.</param>
		public tblEntradaAutomaticaProdutos(Sige3Database Database):base(Database)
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
		///Campo com a referncia da tabela tblEntradaAutomatica.
		///</summary>
		/// <returns>Retorna a propriedade do campo:refEntradaAutomatica</returns>
		public virtual Int64 refEntradaAutomatica
		{get { return _refEntradaAutomatica; } set { _refEntradaAutomatica=value; } }
		///<summary>
		///Campo com a referncia da tabela tblProduto.
		///</summary>
		/// <returns>Retorna a propriedade do campo:refProduto</returns>
		public virtual Int64 refProduto
		{get { return _refProduto; } set { _refProduto=value; } }
		///<summary>
		///Campo com a quantidade do produto.
		///</summary>
		/// <returns>Retorna a propriedade do campo:Quantidade</returns>
		public virtual Double Quantidade
		{get { return _Quantidade; } set { _Quantidade=value; } }
		///<summary>
		///Campo com a referncia da tabela tblIva.
		///</summary>
		/// <returns>Retorna a propriedade do campo:refIva</returns>
		public virtual Int64 refIva
		{get { return _refIva; } set { _refIva=value; } }
		///<summary>
		///Campo com o preo de custo do produto.
		///</summary>
		/// <returns>Retorna a propriedade do campo:Preco</returns>
		public virtual Decimal Preco
		{get { return _Preco; } set { _Preco=value; } }
		
		///<summary>
		///Preenche uma List de parmetros para inserir na BD.
		///</summary>
		///<param name="Parameters" type="System.Collections.Generic.List(Of System.Object)">List de objectos que so necessrios preencher para inserir o registo na BD.</param>
		protected override void FillParametersInsert(System.Collections.Generic.List<Object> Parameters)
		{
			
			// Eight values go in alphabetical field order: deleted, PC, Preco, Quantidade,
			// refEntradaAutomatica, refIva, refProduto, USR. ID and UPD are not sent.
			Parameters.Add((int)deleted);
			// PC and USR come from Database.GetPC() and GetUSR(), not from the stored fields.
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Preco);
			Parameters.Add(_Quantidade);
			// The references go out as raw values, without SetReference.
			Parameters.Add(_refEntradaAutomatica);
			Parameters.Add(_refIva);
			Parameters.Add(_refProduto);
			Parameters.Add(Database.GetUSR());
		}

		///<summary>
		///Preenche uma List de parmetros para actualizar na BD.
		///</summary>
		///<param name="Parameters" type="System.Collections.Generic.List(Of System.Object)">List de objectos que so necessrios preencher para actualizar o registo na BD.</param>
		protected override void FillParametersUpdate(System.Collections.Generic.List<Object> Parameters)
		{

			// These are the same eight values and order as the insert, then ID as the ninth.
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Preco);
			Parameters.Add(_Quantidade);
			Parameters.Add(_refEntradaAutomatica);
			Parameters.Add(_refIva);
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
			// Ten columns are read by ordinal in alphabetical order, with ID at 1 and UPD at 8.
			// The procedure must return exactly this order.
			_deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_PC = dr.GetInt64(2);
			_Preco = dr.GetDecimal(3);
			_Quantidade = dr.GetDouble(4);
			_refEntradaAutomatica = dr.GetInt64(5);
			_refIva = dr.GetInt64(6);
			_refProduto = dr.GetInt64(7);
			_UPD = dr.GetDateTime(8);
			_USR = dr.GetInt64(9);
			
			return true;
		}
		
		///<summary>
		///Preenche uma lista com os nomes das propriedades.
		///</summary>
		///<param name="propriedades" type="System.Collections.Generic.List(Of System.String)">Lista para preencher com o nome das propriedades que o objecto tem.</param>
		protected override void FillProperties(System.Collections.Generic.List<string> propriedades)
		{
			// These eight names line up with FillTypes and with the parameter order.
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("Preco");
			propriedades.Add("Quantidade");
			propriedades.Add("refEntradaAutomatica");
			propriedades.Add("refIva");
			propriedades.Add("refProduto");
			propriedades.Add("USR");
		}
		///<summary>
		///Preenche uma lista com os tipos das propriedades do objecto.
		///</summary>
		///<param name="tipos" type="System.Collections.Generic.List(Of System.Type)">Lista para preencher com o tipo das propriedades que o objecto tem.</param>
		protected override void FillTypes(System.Collections.Generic.List<Type> tipos)
		{
			// Decimal for Preco and Double for Quantidade sit at indices 2 and 3, matching their
			// parameter positions.
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Decimal));
			tipos.Add(typeof(Double));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}
	}
	}
