/*
 * Read-only row for tblUtilizadoresDentro built on DBEBase. It has no ID, deleted flag or
 * parameter builders, only InitFromReader and the name and type lists, holding an access location
 * reference, a name and a UtDentro count.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using BusinessLayer;

namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public  abstract class tblUtilizadoresDentro : DBEBase<Sige3Database>
	{
		private long _refAcessoLocal = 0;
		private string _Nome = "";
		private int _UtDentro = 0;
		public tblUtilizadoresDentro(Sige3Database Database)
			: 
			base(Database)
		{
		}
		public virtual long refAcessoLocal { get {return _refAcessoLocal;} set {_refAcessoLocal = value;} }
		public virtual string Nome { get {return _Nome;} set {_Nome = value;} }
		public virtual int UtDentro { get {return _UtDentro;} set {_UtDentro = value;} }
		/// <summary>
		/// Columns are read in the order refAcessoLocal, Nome, UtDentro. FillProperties puts Nome
		/// first and FillTypes follows FillProperties, so edit each list by its own order. It
		/// always returns true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
				_refAcessoLocal = dr.GetInt64(0);
				_Nome = dr.GetString(1);
				_UtDentro = dr.GetInt32(2);

			return true;
		}
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Nome");
			propriedades.Add("refAcessoLocal");
			propriedades.Add("UtDentro");
		}
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(int));
		}
	}
}
