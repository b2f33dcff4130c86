/*
 * Wraps a gateway row: it sets audit defaults, requires a non-empty description before update,
 * allows any delete, and looks up by ID. Controladores loads the ChuveiroControlador rows whose
 * refChuveiroGateWay matches this gateway's ID, using the gateway's own Database, and caches them.
 * RefreshControladores discards that cache so the next read queries again.
 */
using QuabeLor.Strings;


namespace QuabeLor.Business.Chuveiros
{
    public class ChuveiroGateWay : QuabeLor.Data.Sige3.tblChuveiroGateWay
    {
        public enum Errors
        {
            none,
            NomeNull,

        }
        public Errors Error;


        //objectos relacionados

        private ChuveiroControladorList _ChuveiroControladores;

        //construtor
        public ChuveiroGateWay(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            // New-row defaults; Descricao starts empty, so CanUpdate fails until it is filled in.
            deleted = QuabeLor.Data.Deleteds.NotDeleted;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0; PC = 0;
            Descricao = "";
        }


        //metodos

        public ChuveiroGateWay Clone()
        {
            // Shallow copy: the cached controller list is shared with the original.
            return (ChuveiroGateWay)this.MemberwiseClone();
        }
        /// <summary>
        /// ID-only comparison; null gives false.
        /// </summary>
        public bool Equals(ChuveiroGateWay ChuveiroGateWay)
        {
            if (ChuveiroGateWay == null)
                return false;
            else
                return ChuveiroGateWay.ID == ID;
        }
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeNull:
                    return MioResources.A_descriçao_nao_pode_ser_vazia;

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
            // Reset first so a stale NomeNull doesn't carry over. A null or empty Descricao then
            // fails with NomeNull.
            Error = Errors.none;

            //verifica se há nome ...
            if (this.NoError && string.IsNullOrEmpty(this.Descricao))
                Error = Errors.NomeNull;



            return (Error == Errors.none);
        }

        public override bool CanDelete()
        {
            Error = Errors.none;

            return (Error == Errors.none);
        }

        /// <summary>
        /// A null db uses the application-wide database. Returns null when no row matches.
        /// </summary>
        public static ChuveiroGateWay Select(QuabeLor.Data.Sige3.Sige3Database db, long ID)
        {
            if (db == null)
                db = QuabeLor.Sige3.Business.Sige3AppBase.Database;

            ChuveiroGateWay ChuveiroGateWay = new ChuveiroGateWay(db);
            if (!ChuveiroGateWay.Select(ID))
                return null;
            else
                return ChuveiroGateWay;
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new ChuveiroGateWayList(this.Database);
        }

        // propriedades virtuais e calculated
        public override string DisplayName
        {
            get
            {
                return Descricao;
            }

        }


        //-------------------- ChuveiroControlador

        public ChuveiroControladorList Controladores
        {
            get
            {
                if (_ChuveiroControladores != null)
                    return _ChuveiroControladores;
                else
                {
                    // Kept even when empty, so controllers added after the first read show up only
                    // after RefreshControladores.
                    _ChuveiroControladores = new ChuveiroControladorList(Database);
                    this._ChuveiroControladores.SelectByrefChuveiroGateWay(ID);
                    return _ChuveiroControladores;
                }
            }
        }
        public void RefreshControladores()
        {
            _ChuveiroControladores = null;
        }
    }
}
