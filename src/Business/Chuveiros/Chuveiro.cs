
/*
 * Wraps the Chuveiro row from the Sige3 data layer with audit defaults, ID-based comparison,
 * validation hooks and lookup by ID. Validation can't fail because Errors holds only none, so
 * CanUpdate and CanDelete always return true. The display name comes from the linked
 * ChuveiroControlador. That controller is loaded on first access through the application-wide
 * database, not this instance's Database.
 */
namespace QuabeLor.Business.Chuveiros
{
    public class Chuveiro : QuabeLor.Data.Sige3.tblChuveiro
    {
        public enum Errors
        {
            none
        }
        public Errors Error;


        //objectos relacionados

        //constructor
        public Chuveiro(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            // Defaults for a new row: not deleted, stamped with the current time, and zero for the
            // USR and PC audit fields.
            deleted = QuabeLor.Data.Deleteds.NotDeleted;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0; PC = 0;
        }

        //metodos

        public Chuveiro Clone()
        {
            // Shallow copy, so the cached ChuveiroControlador object is shared between the copy
            // and the original.
            return (Chuveiro)this.MemberwiseClone();
        }
        /// <summary>
        /// Compares by ID only, so two instances loaded separately for the same row are equal; a
        /// null argument gives false.
        /// </summary>
        public bool Equals(Chuveiro Chuveiro)
        {
            if (Chuveiro == null)
                return false;
            else
                return Chuveiro.ID == ID;
        }
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default:
                    return "";
            }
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

            return (Error == Errors.none);
        }
        
        public override bool CanDelete()
        {
            Error = Errors.none;

            return (Error == Errors.none);
        }

        /// <summary>
        /// A null db falls back to the application-wide database. Returns null when Select finds no
        /// row for the ID, so callers must check the result.
        /// </summary>
        public static Chuveiro Select(QuabeLor.Data.Sige3.Sige3Database db, long ID)
        {
            if (db == null)
                db = QuabeLor.Sige3.Business.Sige3AppBase.Database;

            Chuveiro Chuveiro = new Chuveiro(db);
            if (!Chuveiro.Select(ID))
                return null;
            else
                return Chuveiro;
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new ChuveiroList(this.Database);
        }

        // propriedades virtuais e calculated
        public override string DisplayName
        {
            get
            {
                // Reading the display name triggers the controller lookup below, which is a
                // database query on first use.
                return this.ChuveiroControlador.Descricao;
            }

        }



        //------------- relaçoes

        private ChuveiroControlador _ChuveiroControlador;
        public ChuveiroControlador ChuveiroControlador
        {
            get
            {
                if (_ChuveiroControlador != null)
                    return _ChuveiroControlador;
                else
                {
                    // The controller is cached after the first read whatever Select returns, and
                    // it isn't reloaded if refChuveiroControlador changes later.
                    _ChuveiroControlador = new ChuveiroControlador(QuabeLor.Sige3.Business.Sige3AppBase.Database);
                    this._ChuveiroControlador.Select(this.refChuveiroControlador);
                    return _ChuveiroControlador;
                }
            }

        }
    }
}
