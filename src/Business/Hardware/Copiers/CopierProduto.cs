/*
 * Wraps one stored copier–product row. Its copier and product links are exposed as objects that
 * load lazily, and its size and copy-type columns are exposed as enums. Reading Copier or Produto
 * loads the object by its stored ID once and caches it. Assigning a new ID, directly or through
 * the object setters, drops that cache. CanUpdate checks the four required values in a fixed order
 * and records the first missing one in Error, and ErrorMsg turns that into a resource message.
 */
using QuabeLor.Types;
using QuabeLor.Types.Enums2;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Produtos;
using QuabeLor.Strings;

namespace QuabeLor.Business.Hardware.Copiers
{
	public class CopierProduto : tblCopierProduto
	{
		private Copier _copier;
        private string _ProdutoNome;
        private Produto _produto;

		public enum Errors
		{
			none = 0,
			CopierNull = 1,
			ProdutoNull = 2,
			TamanhoNull = 3,
			TipoCopiaNull = 4
		}

		public Errors Error;

		public CopierProduto(Sige3Database db): base(db)
		{
			deleted = 0;
			UPD = MioTime.Now;
			USR = 0;
			PC = 0;
			refCopier = 0;
			refProduto = 0;
			// -1000 marks size and copy type as not yet chosen. CanUpdate looks for exactly this
			// value, so a row left at its defaults fails with TamanhoNull.
			Tamanho = (TamanhosCopia)(-1000);
			TipoCopia = (TiposCopia)(-1000);
		}
		#region << Gets & Sets >>

		public Copier Copier
		{
			get { return GetCopier(); }
			set { SetCopier(value); }
		}

		private Copier GetCopier()
		{
			// Loads from this entity's own database on first read and reuses the cached copier
			// until refCopier changes.
			if (_copier == null) _copier = Copier.GetById(Database, refCopier);
			return _copier;
		}

		private void SetCopier(Copier value)
		{
			// A null copier stores 0, which CanUpdate reports as CopierNull.
			if (value == null)
				refCopier = 0;
			else
				refCopier = value.CopierID;
		}

		public override long refCopier
		{
			get { return base.refCopier; }
			// Clearing the cache here means any change of ID, including one made through
			// SetCopier, makes the next Copier read fetch the matching row. For example, switching
			// refCopier from 3 to 5 drops the cached copier 3.
			set { base.refCopier = value; _copier = null;}
		}

        public string ProdutoNome
        {
            get { return Produto.Descricao; }
        }

		public Produto Produto
		{
			get { return GetProduto(); }
			set { SetProduto(value); }
		}

		public Produto GetProduto()
		{
			if (_produto == null)
                _produto = Produto.GetByID(Database, refProduto);
			return _produto;
		}

		public void SetProduto(Produto value)
		{
			if (value == null)
				refProduto = 0;
			else
				refProduto = value.ProdutoID;
		}

		public override long refProduto
		{
			get { return base.refProduto; }
			// Same rule as refCopier: a new product ID discards the cached Produto so GetProduto
			// reloads it.
			set { base.refProduto = value; _produto = null;}
		}

		/// <summary>
		/// Hides the int column behind the enum view. The cast does not check range, so a stored
		/// -1000 reads back as an unnamed enum value.
		/// </summary>
		public new TamanhosCopia Tamanho
		{
			get { return (TamanhosCopia)base.Tamanho; }
			set { base.Tamanho = (int)value; }
		}

		/// <summary>
		/// Raw integer access to the same column, bypassing the enum cast.
		/// </summary>
		public int TamanhoAsInt
		{
			get { return base.Tamanho; }
			set { base.Tamanho = value; }
		}

		public string TamanhoAsStr
		{
		// For an unnamed value such as -1000, Enum.ToString yields the number as text.
		get { return Tamanho.ToString(); }
		}

		public new TiposCopia TipoCopia
		{
			get { return (TiposCopia)base.TipoCopia; }
			set { base.TipoCopia = (int)value; }
		}

		public int TipoCopiaAsInt
		{
			get { return base.TipoCopia; }
			set { base.TipoCopia = value; }
		}

		public string TipoCopiaAsStr
		{
		get { return TipoCopia.ToString(); }
		}
		#endregion

		public CopierProduto Clone()
		{
			return (CopierProduto)MemberwiseClone();
		}

		/// <summary>
		/// Equality is by CopierProdutoID alone; every other field is ignored.
		/// </summary>
		public bool Equals(CopierProduto obj)
		{
			if (obj == null) return false;
			return obj.CopierProdutoID == CopierProdutoID;
		}

		public override string ErrorMsg()
		{
			return ErrorMsg(Error);
		}

		public string ErrorMsg(Errors error)
		{
			switch (error)
			{
				case Errors.CopierNull:
					return MioResources.Tem_de_escolher_uma_copiadora;
				case Errors.ProdutoNull:
					return MioResources.Tem_de_escolher_um_produto;
				case Errors.TamanhoNull:
					return MioResources.Tem_de_escolher_um_tamanho;
				case Errors.TipoCopiaNull:
					return MioResources.Tem_de_escolher_um_tipo_de_cópia;
			}
			// Errors.none has no case here and gives an empty message.
			return "";
		}

		public override bool NoError
		{
			get { return Error == Errors.none; }
		}

		public override bool CanUpdate()
		{
			Error = Errors.none;
			// Each check runs only while no error is set, so only the first missing item is
			// reported. For example, a row with refCopier 0 and no size yields CopierNull, not
			// TamanhoNull.
			if (NoError && refCopier == 0) Error = Errors.CopierNull;
			if (NoError && refProduto == 0) Error = Errors.ProdutoNull;
			if (NoError && (int)Tamanho == -1000) Error = Errors.TamanhoNull;
			if (NoError && (int)TipoCopia == -1000) Error = Errors.TipoCopiaNull;
			return NoError;
		}

		public override bool CanDelete()
		{
			Error = Errors.none;
			return NoError;
		}

		public override IDBEntityListBase GetListInstance()
		{
			return new CopierProdutoList(Database);
		}

		public override string DisplayName
		{
			get { return ""; }
		}
	}
}
