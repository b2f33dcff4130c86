using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
	///<summary>
	///Classe(entidade) que representa a tabela tblEncomendaSchedule.
	///</summary>
	[Serializable]
	public abstract class tblEncomendaSchedule : DBEntityBase<Sige3Database>
	{
		/// <summary>
		/// These defaults hold until InitFromReader runs. A newly built schedule has ID 0, deleted
		/// Visible and the 1800-01-01 dates below.
		/// </summary>
		private Int64 _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800,1,1);
		private Int64 _PC = 0;
		private Int64 _USR = 0;
		private Boolean _Activo = false;
		private DateTime _Inicio = new DateTime(1800,1,1);
		private DateTime _Fim = new DateTime(1800,1,1);
		private Boolean _Entregar = false;
		private String _Nome = "";

		///<summary>
		///Construtor para criar a classe.
		///</summary>
		///<param name="Database" type="QuabeLor.Data.Sige3.Sige3Database">Referncia para a BD.</param>
		public tblEncomendaSchedule(Sige3Database Database):base(Database)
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
		///Campo de controlo de apagamento.
		///</summary>
		/// <returns>Retorna a propriedade do campo:deleted</returns>
		public override  Deleteds  deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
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
		///Campo com a referncia  tabela que tem o utilizador que actualiza o registo.
		///</summary>
		/// <returns>Retorna a propriedade do campo:USR</returns>
		public virtual Int64 USR
		{
			get { return _USR; }
			set { _USR = value; }
		}
		///<summary>
		///Campo para guardar se o schedule est activo.
		///</summary>
		/// <returns>Retorna a propriedade do campo:Activo</returns>
		public virtual Boolean Activo
		{
			get { return _Activo; }
			set { _Activo = value; }
		}
		///<summary>
		///Campo para guardar a data de incio do Schedule.
		///</summary>
		/// <returns>Retorna a propriedade do campo:Inicio</returns>
		public virtual DateTime Inicio
		{
			get { return _Inicio; }
			set { _Inicio = value; }
		}
		///<summary>
		///Campo para guardar a data de fim do Schedule.
		///</summary>
		/// <returns>Retorna a propriedade do campo:Fim</returns>
		public virtual DateTime Fim
		{
			get { return _Fim; }
			set { _Fim = value; }
		}
		///<summary>
		///Campo para guardar se ao fim de cada ciclo do schedule  para guardar as vendas efectuadas.
		///</summary>
		/// <returns>Retorna a propriedade do campo:Entregar</returns>
		public virtual Boolean Entregar
		{
			get { return _Entregar; }
			set { _Entregar = value; }
		}
		///<summary>
		///Campo com o nome do Shedule.
		///</summary>
		/// <returns>Retorna a propriedade do campo:Nome</returns>
		public virtual String Nome
		{
			get { return _Nome; }
			set { _Nome = value; }
		}

		///<summary>
		///Preenche uma List de parmetros para inserir na BD.
		///</summary>
		///<param name="Parameters" type="System.Collections.Generic.List(Of System.Object)">List de objectos que so necessrios preencher para inserir o registo na BD.</param>
		protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters)
		{

			// Parameters go in alphabetical field order, which the insert procedure's parameter
			// list must follow. ID and UPD are not sent. The _PC and _USR fields are ignored here;
			// Database.GetPC() and GetUSR() supply those two values instead.
			Parameters.Add(_Activo);
			Parameters.Add((int)deleted);
			Parameters.Add(_Entregar);
			// Both dates pass through GetValidDateTime rather than going out raw, and that
			// includes the 1800-01-01 defaults.
			Parameters.Add(GetValidDateTime(_Fim));
			Parameters.Add(GetValidDateTime(_Inicio));
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
		}

		///<summary>
		///Preenche uma List de parmetros para actualizar na BD.
		///</summary>
		///<param name="Parameters" type="System.Collections.Generic.List(Of System.Object)">List de objectos que so necessrios preencher para actualizar o registo na BD.</param>
		protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters)
		{

			// These are the same eight values in the same order as the insert, with ID appended as
			// the ninth.
			Parameters.Add(_Activo);
			Parameters.Add((int)deleted);
			Parameters.Add(_Entregar);
			Parameters.Add(GetValidDateTime(_Fim));
			Parameters.Add(GetValidDateTime(_Inicio));
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		///<summary>
		///Preenche a entidade com os dados do reader.
		///</summary>
		///<param name="dr" type="Sige3DataLayer.IMioDataReader">Leitor de dados.</param>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Columns are read by fixed ordinal. The procedure must return ten columns in
			// alphabetical order (0 Activo to 9 USR), including ID and UPD, so these indices are
			// offset from the parameter positions.
			_Activo = dr.GetBoolean(0);
			// deleted arrives as an int and is cast to Deleteds with no range check.
			_deleted = (Deleteds)dr.GetInt32(1);
			_Entregar = dr.GetBoolean(2);
			_Fim = dr.GetDateTime(3);
			_ID = dr.GetInt64(4);
			_Inicio = dr.GetDateTime(5);
			_Nome = dr.GetString(6);
			_PC = dr.GetInt64(7);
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
			// Each name lines up index for index with FillTypes and with the insert parameters:
			// eight entries in the same order. A new field has to be added here, in FillTypes, in
			// both parameter methods and in the reader.
			propriedades.Add("Activo");
			propriedades.Add("deleted");
			propriedades.Add("Entregar");
			propriedades.Add("Fim");
			propriedades.Add("Inicio");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("USR");
		}
		///<summary>
		///Preenche uma lista com os tipos das propriedades do objecto.
		///</summary>
		///<param name="tipos" type="System.Collections.Generic.List(Of System.Type)">Lista para preencher com o tipo das propriedades que o objecto tem.</param>
		protected override void FillTypes(System.Collections.Generic.List<Type> tipos)
		{
			// Int32 is for deleted, matching the int cast used when saving it.
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}
	}
}
