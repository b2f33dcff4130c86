/*
 * Version record that is read but never edited: CanUpdate and CanDelete always refuse, and NoError
 * is always true. A new instance starts at version 0.00, revision 00, and not mid-update.
 */
using System;

namespace QuabeLor.Business.Config
{
	public class Versao : QuabeLor.Data.Sige3.corVersao
	{
		private QuabeLor.Data.Deleteds _deleted;
		
		public Versao(QuabeLor.Data.Sige3.Sige3Database db)
		:base(db)
		{
			this.Versao = "0.00";
			Revisao = "00";
			Data = new DateTime(2006, 10, 27);
			EmActualizacao = false;
		}
		
		public static Versao Get(QuabeLor.Data.Sige3.Sige3Database database)
		{
			return VersaoList.Get(database);
		}
		
		public override QuabeLor.Data.IDBEntityListBase GetListInstance()
		{
			return new VersaoList(Database);
		}
		
		public override string DisplayName
		{
			get
			{
				return "";
			}
		}
		
		public override bool CanDelete()
		{
			return false;
		}
		
		public override bool CanUpdate()
		{
			return false;
		}
		
		public override string ErrorMsg()
		{
			return "";
		}
		
		public override QuabeLor.Data.Deleteds deleted
		{
			// The getter ignores the stored value, so every version row reads as not deleted
			// whatever was set.
			get { return QuabeLor.Data.Deleteds.NotDeleted; }
			set { _deleted = value; }
		}

		public override bool NoError
		{
			get { return true; }
		}
	}
}
