/*
 * Maps read-only rows of a text description and a decimal amount, and loads a list of them for one
 * processing ID through a stored procedure. The entity class only reads its fields from a data
 * reader and reports their names and types. It defines no insert or update parameters, and the
 * list class derives from DBViewBase rather than an entity list base.
 */
using System;
using System.Collections.Generic;
using System.Data;
using QuabeLor.Strings;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblContabilidadeProcessamentoDetalhe : DBEBase<Sige3Database>
	{
		private string _Descricao=string.Empty;
		private decimal _Valor=0;
		#region Constructors

		public tblContabilidadeProcessamentoDetalhe(Sige3Database Database) : base(Database)
		{
		}

		#endregion
		
		#region Public Properties
		public virtual string Descricao
		{
			set{_Descricao=value;}
			get{return _Descricao;}
		}
	
		public virtual decimal Valor
		{
			set{_Valor=value;}
			get{return _Valor;}
		}
	
		#endregion
		#region Public Methods
		#endregion
		#region Private and internal methods
		/// <summary>
		/// Reads by column position, so the result set must put the string description at column 0
		/// and the decimal amount at column 1, or the typed reads will not line up with the fields.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr) 
		{
			_Descricao=dr.GetString(0); 
			_Valor=dr.GetDecimal(1); 
			return true;
		}

   		/// <summary>
   		/// Names here and types in FillTypes are paired by index (0 is Descricao/string, 1 is
   		/// Valor/decimal), so a new column must be added to both lists at the same position.
   		/// </summary>
   		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Descricao");
			propriedades.Add("Valor");
		}
   		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add( typeof(string));
			tipos.Add( typeof(decimal));
		}
		#endregion
	}
	
	[Serializable]
	public abstract class tblContabilidadeProcessamentoDetalheList <T>: DBViewBase<T,Sige3Database> where T : tblContabilidadeProcessamentoDetalhe
	{
		#region Constructors

		public tblContabilidadeProcessamentoDetalheList(Sige3Database Database): base(Database)
		{ }

		#endregion
		#region Public Methods
		/// <summary>
		/// ProcID is the only argument passed to the stored procedure.
		/// </summary>
		public void SelectRowByProcessamento(System.Int64 ProcID)
		{
			LoadFromSP("tblContabilidadeProcessamentoDetalhe_clist_SelectRowByProcessamento", ProcID);
		}
		#endregion

		#region ObjectSQL methods

		#endregion

		#region CollectionViewSQL methods

		#endregion
		}
}
