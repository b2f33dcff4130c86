/*
 * Maps a page record: name, button text, colour, links to an image, a cost centre, a CAE and an
 * entity, and a visibility flag. As in the sibling entities, FillProperties, FillTypes and the two
 * FillParameters methods are parallel positional lists, here of eleven entries sorted by name
 * ignoring case. The update adds ID as a twelfth value. InitFromReader restores all thirteen
 * columns by ordinal, including ID and UPD. corPOSPaginaList selects by image, by entity, by posto
 * or all rows through LoadFromSP.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace QuabeLor.Data.Sige3
{
	#region corPOSPagina saving class
	[Serializable()]
	public abstract class corPOSPagina : DBEntityBase<Sige3Database>
	{
		/// <summary>
		/// Backs both ID and POSPaginaID.
		/// </summary>
		private long _ID = 0;
		private Deleteds _deleted = default(Deleteds);
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private long _USR = 0;
		private long _PC = 0;
		private string _Nome = "";
		private string _TextoBotao = "";
		/// <summary>
		/// Color is stored as a plain int and sent unchanged.
		/// </summary>
		private int _Color = 0;
		private long _refImagem = 0;
		private long _refCentroCusto = 0;
		private long _refCAE = 0;
		private long _refEntidade = 0;
		private bool _VisivelSigePortal = false;

		public corPOSPagina(Sige3Database Database):base(Database){}

		public override long ID { get{ return _ID; } set { _ID = value; } }

		public long POSPaginaID { get{ return _ID; } set { _ID = value; } }

		public override Deleteds deleted { get{ return _deleted; } set { _deleted = value; } }

		public virtual DateTime UPD { get{ return _UPD; } set { _UPD = value; } }

		public virtual long USR { get{ return _USR; } set { _USR = value; } }

		public virtual long PC { get{ return _PC; } set { _PC = value; } }

		public virtual string Nome { get{ return _Nome; } set { _Nome = value; } }

		public virtual string TextoBotao { get{ return _TextoBotao; } set { _TextoBotao = value; } }

		public virtual int Color { get{ return _Color; } set { _Color = value; } }

		public virtual long refImagem { get{ return _refImagem; } set { _refImagem = value; } }

		public virtual long refCentroCusto { get{ return _refCentroCusto; } set { _refCentroCusto = value; } }

		public virtual long refCAE { get{ return _refCAE; } set { _refCAE = value; } }

		public virtual long refEntidade { get{ return _refEntidade; } set { _refEntidade = value; } }

		public virtual bool VisivelSigePortal { get{ return _VisivelSigePortal; } set { _VisivelSigePortal = value; } }

		#region Properties and Methods

		/// <summary>
		/// Eleven values matching FillProperties position by position. refCAE and refCentroCusto
		/// are added raw, while refEntidade and refImagem go through SetReference. The current PC
		/// and USR come from Database.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(_Color);
			Parameters.Add((int)deleted);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refCAE);
			Parameters.Add(_refCentroCusto);
			Parameters.Add(SetReference(_refEntidade));
			Parameters.Add(SetReference(_refImagem));
			Parameters.Add(_TextoBotao);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(_VisivelSigePortal);

		}

		/// <summary>
		/// Identical to the insert list, followed by ID as the twelfth and final value.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_Color);
			Parameters.Add((int)deleted);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refCAE);
			Parameters.Add(_refCentroCusto);
			Parameters.Add(SetReference(_refEntidade));
			Parameters.Add(SetReference(_refImagem));
			Parameters.Add(_TextoBotao);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(_VisivelSigePortal);
			Parameters.Add(ID);

		}

		/// <summary>
		/// Ordinals follow the name order, with ID placed at 4 between PC and refCAE and UPD at 10.
		/// The save lists keep the same relative order but omit ID and UPD.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_Color = dr.GetInt32 (0);
			_deleted =  (Deleteds)dr.GetInt32 (1);
			_Nome = dr.GetString (2);
			_PC = dr.GetInt64 (3);
			_ID = dr.GetInt64 (4);
			_refCAE = dr.GetInt64 (5);
			_refCentroCusto = dr.GetInt64 (6);
			_refEntidade = dr.GetInt64 (7);
			_refImagem = dr.GetInt64 (8);
			_TextoBotao = dr.GetString (9);
			_UPD = dr.GetDateTime (10);
			_USR = dr.GetInt64 (11);
			_VisivelSigePortal = dr.GetBoolean (12);
			return true;
		}

		/// <summary>
		/// Eleven names, one per save value, with ID and UPD left out.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Color");
			propriedades.Add("deleted");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("refCAE");
			propriedades.Add("refCentroCusto");
			propriedades.Add("refEntidade");
			propriedades.Add("refImagem");
			propriedades.Add("TextoBotao");
			propriedades.Add("USR");
			propriedades.Add("VisivelSigePortal");
		}

		/// <summary>
		/// The first two entries are both int: one for Color and one for the deleted enum cast.
		/// VisivelSigePortal is last as bool.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(bool));
		}

		#endregion

	}
	#endregion

	#region corPOSPagina list class
	[Serializable()]
	public abstract class corPOSPaginaList<T> : DBEntityListBase<T, Sige3Database> where T : corPOSPagina
	{
		public corPOSPaginaList(Sige3Database Database):base(Database){}

		/// <summary>
		/// The SelectBy selectors use names without the "clist" part, unlike the SelectRow ones
		/// below. Each call passes a single key.
		/// </summary>
		public void SelectByrefImagem(long refImagem)
		{
			LoadFromSP("corPOSPagina_SelectByrefImagem", new object[] { refImagem });
		}

		public void SelectByrefEntidade(long refEntidade)
		{
			LoadFromSP("corPOSPagina_SelectByrefEntidade", new object[] { refEntidade });
		}

		public void SelectRowAll1()
		{
			LoadFromSP("corPOSPagina_clist_SelectRowAll1", new object[] {  });
		}

		/// <summary>
		/// Filters by the posto key passed in, even though the entity holds no posto field.
		/// </summary>
		public void SelectRowByPosto(long PostoID)
		{
			LoadFromSP("corPOSPagina_clist_SelectRowByPosto", new object[] { PostoID });
		}

	}
	#endregion

}
