using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using QuabeLor.Types;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Sige3.Business;


namespace QuabeLor.Business.Produtos.Refeicoes
{
    /// <summary>
    /// Informações associadas a uma marcação
    /// </summary>
    public class RefeicaoMarcacaoInfo : tblRefeicaoMarcacaoInfo
	{
		public enum Errors
		{
			none=0,
		}
		public Errors Error;
        /// <summary>
        /// Informações associadas a uma marcação
        /// </summary>
		public RefeicaoMarcacaoInfo(Sige3Database db) : base(db)
		{
			deleted = Deleteds.NotDeleted;
		    UPD = MioTime.Now;
		    USR = 0;
		    PC = 0;
		}
        /// <summary>
        /// Stores the origin of a booking: refMovimento holds the booking ID, refMarcacao holds the
        /// origin ID, and Quat holds the booked count at the moment of the call.
        /// </summary>
        public static RefeicaoMarcacaoInfo AddRefeicaoInfo(Refeicao r, long origemid)
        {
            RefeicaoMarcacaoInfo rm = new RefeicaoMarcacaoInfo(Sige3AppBase.Database);
            rm.refMovimento = r.ID;
            rm.refMarcacao = origemid;
            rm.Quat = r.RefeicoesMarcadas;
            // The Insert result is not checked; the object is returned even if the insert fails.
            rm.Insert();
            return rm;
        }
        /// <summary>
        /// Clona a classe de informação da marcação
        /// </summary>
        public RefeicaoMarcacaoInfo Clone()
        {
            // Shallow copy of the record fields.
            return (RefeicaoMarcacaoInfo)this.MemberwiseClone();
        }
        /// <summary>
        /// Compara com uma Marcação
        /// </summary>
        public bool Equals(RefeicaoMarcacaoInfo RefeicaoMarcacaoInfo)
		{
			// Equality is by ID alone; two unsaved records that share the same default ID compare
			// equal.
			if (RefeicaoMarcacaoInfo == null)	return false;
			return RefeicaoMarcacaoInfo.ID == ID;
		}
		public override string ErrorMsg()
		{
			return ErrorMsg(Error);
		}
		public string ErrorMsg(Errors error)
		{
			// The enum holds only none, so the message is always empty.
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
        /// Retorna a informação associada a uma Marcação
        /// </summary>
        /// <param name="ID">O ID da informação</param>
		public static RefeicaoMarcacaoInfo GetByID(Sige3Database db, long ID)
		{
		    RefeicaoMarcacaoInfo item = new RefeicaoMarcacaoInfo(db);
		    // Returns null when no row has this ID.
		    if (!(item.Select(ID))) return null;
		    return item;
		}

		public override IDBEntityListBase GetListInstance()
		{
			return new RefeicaoMarcacaoInfoList(Database);
		}
        /// <summary>
        /// String da informação
        /// </summary>
		public override string DisplayName
		{
			get
			{
				return "";
			}
		}
	}
}
