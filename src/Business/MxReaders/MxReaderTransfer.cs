/*
 * Records a pending transfer of either a user or an access group to one reader. InsertUtilizador
 * and InsertGrupoAcesso write new rows stamped with the current time. IsUtilizador, IsGrupoAcesso
 * and IsTipo tell from nonzero fields which kind a row is, and MxReaderTransferList later marks
 * rows as transferred or failed. Utilizador and AcessoRegra load lazily from refUtilizador and
 * refGrupo.
 */
using System;
using QuabeLor.Types;
using QuabeLor.Types.Enums;
using QuabeLor.Types.Enums2;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Biometria.enums;

namespace QuabeLor.Business.MxReaders
{
    public class MxReaderTransfer : QuabeLor.Data.Sige3.tblMxReaderTransfer
    {
        private QuabeLor.Business.Utilizadores.Utilizador _Utilizador;
        private AcessoRegra _AcessoRegra;

        //revista
        public MxReaderTransfer.Errors Error;

        public MxReaderTransfer(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            //Heranca
            this.deleted = 0;
            this.UPD = QuabeLor.Types.MioTime.Now;
            this.USR = 0;
            this.PC = 0;            
        }

        
        public TransferTipos Tipo
        {
            get { return (QuabeLor.Business.Biometria.enums.TransferTipos)base.Tipo; }
            set { base.Tipo = (int)value; }
        }

        public int TipoAsInt
        {
            get { return base.Tipo; }
            set { base.Tipo = value; }
        }

        public QuabeLor.Business.Utilizadores.Utilizador Utilizador
        {
            get {
                // A null result is not cached, so a missing user is looked up again on every read.
                if (this._Utilizador != null)
                    return this._Utilizador;
                this._Utilizador = Utilizador.GetByID(Sige3AppBase.Database, this.refUtilizador);
                return this._Utilizador;
            }
        }

        public AcessoRegra AcessoRegra
        {
            get {
                // Same caching as Utilizador, keyed by refGrupo.
                if (this._AcessoRegra != null)
                    return this._AcessoRegra;
                this._AcessoRegra = AcessoRegra.GetByID(Sige3AppBase.Database, this.refGrupo);
                return this._AcessoRegra;
            }
        }

        public MxReaderTransfer Clone()
        {
            // Shallow copy; the cached Utilizador and AcessoRegra are shared with the original.
            return (MxReaderTransfer)this.MemberwiseClone();
        }


        /// <summary>
        /// Identity is the ID alone, so two unsaved items with equal IDs compare equal; null is
        /// never equal.
        /// </summary>
        public bool Equals(MxReaderTransfer item)
        {
            if (item == null)
                return false;

            return (item.ID == this.ID);
        }

        private void ClearPointers()
        {        
        }

        public bool Select(Int64 ID)
        {
            ClearPointers();
            return base.Select(ID);
        }

        #region revista

        public override string ErrorMsg()
        {
            return ErrorMsg(this.Error);
        }

        /// <summary>
        /// Every error value, NomeNull and PortoNull included, maps to an empty string.
        /// </summary>
        public string ErrorMsg(MxReaderTransfer.Errors error)
        {
            switch (error)
            {
                default: return "";
            }
        }

        public override bool NoError
        {
            get { return (this.Error == MxReaderTransfer.Errors.none); }
        }

        /// <summary>
        /// Nothing is checked; Error is reset, so CanUpdate always returns true.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = MxReaderTransfer.Errors.none;

            return NoError;
        }

        public override bool CanDelete()
        {
            Error = MxReaderTransfer.Errors.none;

            return NoError;
        }

        public enum Errors
        {
            none = 0,
            NomeNull = 1,
            PortoNull = 2

        }

        #endregion

        /// <summary>
        /// The Select result is ignored, so an unknown ID returns an unloaded item rather than
        /// null.
        /// </summary>
        public static MxReaderTransfer GetByID(QuabeLor.Data.Sige3.Sige3Database db, Int64 ID)
        {
            MxReaderTransfer item = new MxReaderTransfer(db);

            item.Select(ID);

            return item;
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new MxReaderTransferList(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
        
        /// <summary>
        /// Sets only the user, reader and time; refGrupo and Tipo keep their defaults, and the
        /// Insert result is not checked.
        /// </summary>
        public static void InsertUtilizador(long terminalid, long utilizadorid)
        {
            MxReaderTransfer item = new MxReaderTransfer(Sige3AppBase.Database);
            item.refUtilizador = utilizadorid;
            item.refMxReader = terminalid;
            item.Data = DateTime.Now;            
            item.Insert();
        }

        /// <summary>
        /// Group counterpart of InsertUtilizador; refUtilizador keeps its default.
        /// </summary>
        public static void InsertGrupoAcesso(long terminalid, long grupoacessoid)
        {
            MxReaderTransfer item = new MxReaderTransfer(Sige3AppBase.Database);
            item.refGrupo = grupoacessoid;
            item.refMxReader = terminalid;                        
            item.Data = DateTime.Now;
            item.Insert();
        }

        /// <summary>
        /// The kind is inferred from nonzero fields. A row written by InsertGrupoAcesso has
        /// refGrupo set, and a row with several fields set can pass more than one of these tests.
        /// </summary>
        public bool IsGrupoAcesso()
        {
            return this.refGrupo != 0;
        }

        public bool IsUtilizador()
        {
            return this.refUtilizador != 0;
        }

        /// <summary>
        /// Only positive Tipo values count; 0 or a negative value means no type.
        /// </summary>
        public bool IsTipo()
        {
            return this.TipoAsInt > 0;
        }
    }
}
