/*
 * Represents one export record for a meal booking, stored through the generated
 * tblRefeicaoMarcacaoExport base, and offers a static helper that builds and inserts such a record
 * for a given Refeicao. Validation always passes: the only error value is none, CanUpdate and
 * CanDelete reset it and return true, and ErrorMsg yields an empty string for every value.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using QuabeLor.Types;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Produtos.Refeicoes
{
	public class RefeicaoMarcacaoExport : tblRefeicaoMarcacaoExport
	{
		public enum Errors
		{
			none=0,
		}
		public Errors Error;
		/// <summary>
		/// New records start not deleted, stamped with the current time, with USR and PC set to 0.
		/// </summary>
		public RefeicaoMarcacaoExport(Sige3Database db) : base(db)
		{
			deleted = Deleteds.NotDeleted;
		    UPD = MioTime.Now;
		    USR = 0;
		    PC = 0;
		}
        public RefeicaoMarcacaoExport Clone()
        {
            return (RefeicaoMarcacaoExport)this.MemberwiseClone();
        }

        public bool Equals(RefeicaoMarcacaoExport RefeicaoMarcacaoExport)
		{
			if (RefeicaoMarcacaoExport == null)	return false;
			return RefeicaoMarcacaoExport.ID == ID;
		}
		public override string ErrorMsg()
		{
			return ErrorMsg(Error);
		}
		public string ErrorMsg(Errors error)
		{
			switch(error)
			{
			}
			return "";
		}
		public override bool NoError
		{
			get
			{
				return Error == Errors.none;
			}
		}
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

		/// <summary>
		/// Returns null when Select finds no row with that ID.
		/// </summary>
		public static RefeicaoMarcacaoExport GetByID(Sige3Database db, long ID)
		{
		    RefeicaoMarcacaoExport item = new RefeicaoMarcacaoExport(db);
		    if (!(item.Select(ID))) return null;
		    return item;
		}
        /// <summary>
        /// Uses the application-wide database, links the record to rm.ID, stamps it with
        /// Sige3AppBase.Now, and reports success when Insert returns a positive value.
        /// </summary>
        public static bool InsertMarcacao(Refeicao rm)
        {
            RefeicaoMarcacaoExport r = new RefeicaoMarcacaoExport(Sige3AppBase.Database);
            r.refMarcacao = rm.ID;
            r.DataExportacao = Sige3AppBase.Now;
            return r.Insert() > 0;
        }

		public override IDBEntityListBase GetListInstance()
		{
			return new RefeicaoMarcacaoExportList(Database);
		}
		public override string DisplayName
		{
			get
			{
				return "";
			}
		}
	}
}
