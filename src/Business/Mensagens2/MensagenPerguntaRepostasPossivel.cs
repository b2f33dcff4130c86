/*
 * A record for a possible answer to a question message, with default field values and lookups by
 * ID. Its validation has no rules: Errors holds only none, so CanUpdate and CanDelete report
 * success and ErrorMsg returns an empty string.
 */
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Mensagens2;

namespace QuabeLor.Business.Mensagens2
{
	public class MensagenPerguntaRepostasPossivel : QuabeLor.Data.Sige3.tblMensagenPerguntaRepostasPossivel
	{
    public MensagenPerguntaRepostasPossivel.Errors Error;

		public MensagenPerguntaRepostasPossivel(QuabeLor.Data.Sige3.Sige3Database db) : base(db)
		{
			this.deleted = QuabeLor.Data.Deleteds.NotDeleted;
      this.UPD = QuabeLor.Types.MioTime.Now;
      this.USR = 0;
      this.PC = 0;
		}

    /// <summary>
    /// Hides the base ID with a property that reads and writes base.ID unchanged.
    /// </summary>
    public new long ID
    {
        get { return base.ID; }
        set { base.ID = value; }
    }

		/// <summary>
		/// Shallow copy: reference-type fields are shared with the original.
		/// </summary>
		public new MensagenPerguntaRepostasPossivel Clone() { return (MensagenPerguntaRepostasPossivel)this.MemberwiseClone(); }

		/// <summary>
		/// Two items are equal when their IDs match, whatever their other fields hold.
		/// </summary>
		public bool Equals(MensagenPerguntaRepostasPossivel item)
		{
			if (item == null) return false;
			return item.ID == this.ID;
		}

    public override string ErrorMsg() { return this.ErrorMsg(Error); }

    public string ErrorMsg(MensagenPerguntaRepostasPossivel.Errors error)
    {
        switch (error)
        {
        }
        return "";
    }

    public override bool NoError { get { return Error == Errors.none; } }
    public override bool CanUpdate()
    {
        this.Error = Errors.none;

        return this.NoError;
    }
    public override bool CanDelete()
    {
        this.Error = Errors.none;

        return this.NoError;
    }

    public enum Errors
    {
        none,
    }

    #region Métodos StaticByXXX

        /// <summary>
        /// Uses Sige3AppBase.Database. The overload below takes the database explicitly.
        /// </summary>
        public static MensagenPerguntaRepostasPossivel GetByID(long ID)
        {
            return GetByID(Sige3AppBase.Database, ID);
        }

        public static MensagenPerguntaRepostasPossivel GetByID(QuabeLor.Data.Sige3.Sige3Database db, long ID)
        {
            MensagenPerguntaRepostasPossivel item = new MensagenPerguntaRepostasPossivel(db);
            // Returns null when Select finds no row with this ID, so callers must check before
            // use.
            if (item.Select(ID) == false) return null;
            return item;
        }

    #endregion

        public override QuabeLor.Data.IDBEntityListBase GetListInstance() 
    {  
        return new MensagenPerguntaRepostasPossivelList(this.Database); 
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
