/*
 * Holds a product reference and a quantity read from one database row, and lets a list load all
 * such rows for one document through a stored procedure. Only reading is defined here:
 * InitFromReader fills the two fields by column position, while FillProperties and FillTypes
 * report the two property names and their types as parallel lists.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
		/// <summary>
		/// Requisicao: 
		/// </summary>

[Serializable]
public abstract class Requisicao : DBEBase<Sige3Database>
{

	public		virtual	 	Int64		refProduto
	{
		get
		{
			return _refProduto;
		}
		set
		{
			_refProduto=value;
		}
	}
	public		virtual	 	Double		Quant
	{
		get
		{
			return _Quant;
		}
		set
		{
			_Quant=value;
		}
	}

	
	Int64 _refProduto	= 0	;
	Double _Quant	= 0	;
	
	public Requisicao(Sige3Database Database):base(Database)
	{
	}
	
	
	/// <summary>
	/// Column 0 must hold the product reference and column 1 the quantity.
	/// </summary>
	protected override bool InitFromReader(IMioDataReader dr)
	{
		_refProduto = dr.GetInt64(0);
		_Quant = dr.GetDouble(1);
		return true;
	}

	
	protected override void FillProperties(List<string> propriedades)
	{
		propriedades.Add("Quant");
		propriedades.Add("refProduto");
	}

	protected override void FillTypes(List<Type> tipos)
	{
		tipos.Add(typeof(Double));
		tipos.Add(typeof(Int64));
	}
}

		#region RequisicaoListBase
		/// <summary>
		/// Lista de Requisicao
		/// </summary>
		[Serializable]
		public abstract class RequisicaoList<T> : DBViewBase<T, Sige3Database> where T : Requisicao
		{
			public RequisicaoList(Sige3Database Database) : base(Database)
			{
			}
public void SelectByDocumento(Int64 DocumentoID)
{
	base.LoadFromSP("Requisicao_clist_SelectByDocumento", new object[]{DocumentoID});
}
		}

		#endregion
}
