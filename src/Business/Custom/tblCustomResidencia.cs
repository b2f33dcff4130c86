/*
 * Wraps the generated tblCustomResidencia row with the same creation defaults, shallow Clone and
 * never-failing checks as the other custom entities. CustomResidenciaList.SelectByNome resolves
 * text that may carry a suffix after a hyphen into a row ID, returning 0 when the text is empty or
 * no row matches.
 */
using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using System;

namespace QuabeLor.Business.Custom
{
    public class CustomResidencia : QuabeLor.Data.Sige3.tblCustomResidencia
	{	private Business.Custom.CustomResidencia.UpdateTypes _updateType;
		
		public CustomResidencia(QuabeLor.Data.Sige3.Sige3Database db)
			: base(db)
		{
			base.deleted = QuabeLor.Data.Deleteds.NotDeleted;
			// Construction stamps UPD with the current local time and zeroes USR and PC, on top of
			// the NotDeleted flag.
			UPD = System.DateTime.Now; 
			USR = 0;
			PC = 0;
		}
        public override string DisplayName
        {
            get { return nome; }
        }
		public new Business.Custom.CustomResidencia Clone()
		{
			return((Business.Custom.CustomResidencia)base.MemberwiseClone());
		}

		protected override void ClearPointers()
        {}

		public override QuabeLor.Data.IDBEntityListBase GetListInstance()
		{
			return new CustomResidenciaList(this.Database);
		}

		public enum Errors
		{
			none,
		}

		#region IDBEntityBase Members
		public Errors Error;

		public override string ErrorMsg()
		{
			return ErrorMsg(Error);
		}
		public string ErrorMsg(Errors error)
		{
			switch (error)
			{
				default: return "";
			}
		}

		public override bool NoError { get { return (Error == Errors.none); } }

		public override bool CanUpdate()
		{
			Error = Errors.none;
			return NoError;
		}

		public override bool CanDelete()
		{
			Error = Errors.none;
			return NoError;
		}
		#endregion

		// Select
		public static Business.Custom.CustomResidencia Select(QuabeLor.Data.Sige3.Sige3Database db, long ID)
		{
			// Gives null when the ID is not found, so callers never receive an unfilled object.
			Business.Custom.CustomResidencia res = new CustomResidencia(db);
			if (!res.Select(ID)) res = null;
			return res;
		}

		public enum UpdateTypes
		{
			Insert,
			Update,
			None,
		}
	}

	public class CustomResidenciaList : QuabeLor.Data.Sige3.tblCustomResidenciaList<Business.Custom.CustomResidencia>
	{
		public CustomResidenciaList(QuabeLor.Data.Sige3.Sige3Database db)
			: base(db) {}

		public new Business.Custom.CustomResidenciaList Clone()
		{
			return((Business.Custom.CustomResidenciaList)base.MemberwiseClone());
		}

		protected override Business.Custom.CustomResidencia CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
		{
			return new Business.Custom.CustomResidencia(database);
		}

		// SelectAll
		public static Business.Custom.CustomResidenciaList SelectAll(QuabeLor.Data.Sige3.Sige3Database db)
		{
			Business.Custom.CustomResidenciaList res = new CustomResidenciaList(db);
			res.SelectAll();
			return res;
		}
        public static long SelectByNome(string nome)
        {
            // Only the text before the first hyphen is used, trimmed: "ABC - 12" looks up "ABC".
            // An empty nome or one starting with a hyphen returns 0 without a query, and a null
            // nome throws at Split.
            string[] vals = nome.Split('-');
            if (vals.Length == 0)
                return 0;
            else if (vals[0] == "")
                return 0;

            CustomResidenciaList list = new CustomResidenciaList(Sige3AppBase.Database);
            
            list.SelectRowByNome(vals[0].Trim());

            // Returns the first matching row's ID, or 0 when none matches.
            if (list.Count == 0)
                return 0;
            else
                return list[0].ID;
        }
	}
}
