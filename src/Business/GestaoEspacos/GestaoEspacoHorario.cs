/*
 * Represents one dated slot at an access location that belongs to a schedule base, with the
 * operations on it. Related data (base, location, sub-locations, payments, registrations) is
 * loaded on first read and kept in fields. Only the refAcessoLocal setter, ClearPagamentos,
 * ClearRegistos and the SubLocais setter reset those fields. Saving keeps the stored sub-location
 * rows in step with SubLocais: Insert writes them after the row, and Update replaces them. The
 * Suspender*, Cancelar* and SuspenderPagamento* methods change state or payments for this slot, or
 * for later slots of the same base, stopping at the first failure.
 */
using System;
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Forms;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Documentos;

namespace QuabeLor.Business.GestaoEspacos
{
    public class GestaoEspacoHorario : QuabeLor.Data.Sige3.tblGestaoEspacoHorario
    {
        #region Propriedades
        public enum Errors
        {
            none = 0,
            NomeNull,
            HorarioSubreposto

        }
        public Errors Error;

        private GestaoEspacoBase _GestaoEspacoBase;
        private GestaoEspacoHorarioLocaisList _locais;
        private GestaoEspacoSubLocalList _sublocais;
        private Utilizador _Utilizador;
        private GestaoEspacoPagamentoList _Pagamentos;
        private GestaoEspacoPagamentoList _PagamentosAtraso;
        private Business.ControloAcessos.AcessoLocal _AcessoLocal;
        private GestaoEspacoBase _HorarioBase;
        #endregion

        #region Construtor
        /// <summary>
        /// Same defaults as the base record, plus refAcessoLocal 0.
        /// </summary>
        public GestaoEspacoHorario(QuabeLor.Data.Sige3.Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0;
            PC = 0;
            this.refAcessoLocal = 0;
        }

        public GestaoEspacoBase GestaoEspacoBase
        {
            get
            {
                // Loads through Select on the application-wide database and always returns an
                // instance; HorarioBase keeps a separate cache of the same record.
                if (_GestaoEspacoBase != null) return _GestaoEspacoBase;
                _GestaoEspacoBase = new GestaoEspacoBase(Sige3.Business.Sige3AppBase.Database);
                _GestaoEspacoBase.Select(this.refHorarioBase);
                return _GestaoEspacoBase;
            }
        }
        public GestaoEspacoHorarioLocaisList Locais
        {
            get
            {
                if (_locais != null) return _locais;
                _locais = GestaoEspacoHorarioLocaisList.GetByHorario(id);
                return _locais;
            }
        }

        /// <summary>
        /// The setter lets a caller choose sub-locations before saving; Insert and Update write
        /// rows from this list. Without it, the getter loads the stored ones by id.
        /// </summary>
        public GestaoEspacoSubLocalList SubLocais
        {
            get
            {
                if (_sublocais != null) return _sublocais;
                _sublocais = GestaoEspacoSubLocalList.GetByHorario(id);
                return _sublocais;
            }
            set
            {
                _sublocais = value;
            }
        }


        public DateTime DataInicio
        {
            get 
            {
                // The date part of Data is joined with HoraI's time to the second; e.g. HoraI
                // 09:30:15 gives 09:30:15 on Data's day. Used as the start point for the
                // later-slot queries below.
                return new DateTime(this.Data.Year, this.Data.Month, this.Data.Day, this.HoraI.Hour, this.HoraI.Minute, this.HoraI.Second);
            }
        }

        public string DiaAsStr
        {
            get
            {
                return QuabeLor.MioConv.DateToStr(this.Data, "");
            }
        }
        public string InicioAsStr
        {
            get
            {
                return QuabeLor.MioConv.TimeToStr(this.HoraI);
            }
        }
        public string FimAsStr
        {
            get
            {
                return QuabeLor.MioConv.TimeToStr(this.Horaf);
            }
        }
        public QuabeLor.Business.Utilizadores.Utilizador Utilizador
        {
            get
            {
                if (_Utilizador != null) return _Utilizador;
                // A single user exists only when there is exactly one payment; with none or
                // several, null is returned and not cached, so the payments are checked again on
                // the next read.
                if ((Pagamentos == null) || (Pagamentos.Count == 0) || (Pagamentos.Count > 1)) return null;
                _Utilizador = Pagamentos[0].Utilizador;
                return _Utilizador;
            }
        }
        public GestaoEspacoPagamentoList Pagamentos
        {
            get
            {
                if (_Pagamentos != null) return _Pagamentos;
                _Pagamentos = GestaoEspacoPagamentoList.SelectByGestaoHorario(this);
                return _Pagamentos;
            }
        }
        public GestaoEspacoPagamentoList PagamentosAtraso
        {
            get
            {
                // Fetched by its own call rather than taken from Pagamentos, then reduced to
                // unpaid rows; IsPago depends on it, and ClearPagamentos does not reset it.
                if (_PagamentosAtraso != null) return _PagamentosAtraso;
                _PagamentosAtraso = GestaoEspacoPagamentoList.SelectByGestaoHorario(this);
                if (_PagamentosAtraso != null) _PagamentosAtraso.RemoveAll(p => p.IsPago);
                return _PagamentosAtraso;
            }
        }

        public bool IsMensalidade
        {
            get
            {
                if (this.GestaoEspacoBase == null) return false;
                return this.GestaoEspacoBase.IsMensalidade;
            }
        }

        /// <summary>
        /// Hides the int Estado with the enum; estadoAsInt exposes the raw number.
        /// </summary>
        public new GestaoEspacoEstados Estado
        {
            get
            {
                return (GestaoEspacoEstados)base.Estado;
            }
            set
            {
                base.Estado = (int)value;
            }
        }
        public int estadoAsInt
        {
            get
            {
                return base.Estado;
            }
            set
            {
                base.Estado = value;
            }
        }
        public override long refAcessoLocal 
	    {
            get
            {
                return base.refAcessoLocal;
            }
            set
            {
                // Clearing the cached location makes AcessoLocal reload for the new ID.
                base.refAcessoLocal = value;
                _AcessoLocal = null;
            }
	    }
        public QuabeLor.Business.ControloAcessos.AcessoLocal AcessoLocal
        {
            get 
            {
                return GetAcessoLocal();
            }
            set
            {
                SetAcessoLocal(value);
            }
        }
        private QuabeLor.Business.ControloAcessos.AcessoLocal GetAcessoLocal()
        {
            if (_AcessoLocal != null) return _AcessoLocal;

            _AcessoLocal = new QuabeLor.Business.ControloAcessos.AcessoLocal(this.Database);
            // A failed Select leaves the cache null, so a missing location is looked up again on
            // every read.
            if (!_AcessoLocal.Select(this.refAcessoLocal))
                _AcessoLocal = null;
            return _AcessoLocal;
        }
        private void SetAcessoLocal(QuabeLor.Business.ControloAcessos.AcessoLocal value)
        {
            // Goes through the refAcessoLocal setter, so the cached location is cleared too; null
            // stores 0.
            if (value == null) refAcessoLocal = 0;
            else refAcessoLocal = value.ID;
        }

        public string TextoBotao
        {
            get
            {
                if (AcessoLocal == null) return "";
                return AcessoLocal.Nome;
            }
        }

        public GestaoEspacoBase HorarioBase
        {
            get
            {
                if (_HorarioBase != null) return _HorarioBase;
                // Loaded through GetByID, cached apart from the GestaoEspacoBase property.
                _HorarioBase = GestaoEspacoBase.GetByID(refHorarioBase);
                return _HorarioBase;
            }
        }
        public string Nome
        {
            get
            {
                if (HorarioBase == null) return "";
                return HorarioBase.nome;
            }
        }
        #endregion

        public GestaoEspacoHorario Clone()
        {
            return (GestaoEspacoHorario)MemberwiseClone();
        }
        /// <summary>
        /// Equality is by ID only.
        /// </summary>
        public bool Equals(GestaoEspacoHorario ge)
        {
            if (ge == null) return false;
            return ge.ID == this.ID;
        }

        #region Validações
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.HorarioSubreposto:
                    return Strings.MioResources.Existe_sobreposicao_de_horarios;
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
            // Resets Error, then fails only when CheckSubreposto finds an overlap.
            Error = Errors.none;
            if (CheckSubreposto()) Error = Errors.HorarioSubreposto;
            return NoError;
        }
        public override long Insert()
        {
            // The row goes in first because the sub-location rows need its id; if writing them
            // fails, -1 is returned while the slot row stays inserted.
            long id = base.Insert();
            bool sucess = GestaoEspacoHorarioLocais.InsertLocais(SubLocais, id);
            if (!sucess) return -1;
            return id;
        }
        public override bool Update()
        {
            // Sub-location rows are rewritten only after the row update succeeds; clearing them
            // first keeps old rows from remaining beside the new ones.
            bool sucess = base.Update();
            if (!sucess) return false;
            GestaoEspacoHorarioLocais.ClearAllByHorario(id);
            sucess = GestaoEspacoHorarioLocais.InsertLocais(SubLocais, id);
            return sucess;
        }
        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }
        
        
        /// <summary>
        /// Compares against slots at the same access location on the same date. With no
        /// sub-locations, any other slot (by ID) is compared. With sub-locations, only slots of a
        /// different base where Locais.IndexOfLocais(SubLocais) finds a match are compared, so
        /// slots of the same base never clash. A clash is the pair of MioCompare.TimeHM tests on
        /// this start against the other slot's start and end.
        /// </summary>
        public bool CheckSubreposto()
        {
            GestaoEspacoHorarioList GEHL = new GestaoEspacoHorarioList(Sige3.Business.Sige3AppBase.Database); ;
            GEHL.SelectRowByLocalDate(this.refAcessoLocal, this.Data, this.Data);

            if (GEHL.Count == 0) return false;

            if (SubLocais.Count == 0)
            {
                for (int i = 0; i < GEHL.Count; i++)
                {
                    if (this.ID != GEHL[i].ID)
                    {
                        if (QuabeLor.MioCompare.TimeHM(this.HoraI, GEHL[i].HoraI) <= 0 && QuabeLor.MioCompare.TimeHM(GEHL[i].Horaf, this.HoraI) < 0)
                            return true;
                    }
                }
                return false;
            }

            for (int i = 0; i < GEHL.Count; i++)
            {
                if (this.refHorarioBase != GEHL[i].refHorarioBase)
                {
                    if (GEHL[i].Locais.IndexOfLocais(SubLocais) != -1)
                    {
                        if (this.ID != GEHL[i].ID)
                        {
                            if (QuabeLor.MioCompare.TimeHM(this.HoraI, GEHL[i].HoraI) <= 0 && QuabeLor.MioCompare.TimeHM(GEHL[i].Horaf, this.HoraI) < 0)
                                return true;
                        }
                    }
                }
            }
            return false;
        }


        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new GestaoEspacoHorarioList(this.Database);
        }
        #endregion

        public override string DisplayName
        {
            get { return ""; }
        }

        public bool Suspender()
        {
            // Sets Ausencia and saves; the Update result is returned.
            Estado = GestaoEspacoEstados.Ausencia;
            return Update();
        }

        public bool IsPago()
        {
            // Paid means no unpaid payment rows are found for this slot.
            if (PagamentosAtraso.Count == 0) return true;
            return false;
        }


        /// <summary>
        /// Counts the slots that SelectRowByBaseRestUser returns for this base from DataInicio and
        /// the user; ut must not be null.
        /// </summary>
        public int NumeroSessoesFalta(Business.Utilizadores.Utilizador ut)
        {
            GestaoEspacoHorarioList GEHL = new GestaoEspacoHorarioList(this.Database);
            GEHL.SelectRowByBaseRestUser(this.refHorarioBase, this.DataInicio, ut.ID);
            return GEHL.Count;
        }

        /// <summary>
        /// This slot's own Update result is ignored. Each slot returned from DataInicio is then set
        /// to Ausencia, and the first failed save stops the loop with earlier saves kept.
        /// </summary>
        public bool SuspenderSeguintes()
        {
            Estado = GestaoEspacoEstados.Ausencia;
            Update();

            GestaoEspacoHorarioList GEHL = new GestaoEspacoHorarioList(this.Database);
            GEHL.SelectRowByBaseRest(this.refHorarioBase, this.DataInicio);

            for (int i = 0; i < GEHL.Count; i++)
            {
                GEHL[i].Estado = GestaoEspacoEstados.Ausencia;
                if (!GEHL[i].Update()) return false;
            }

            return true;
        }
        public bool IsRegistado()
        {
            // Reads the cached Registos; true when at least one row is loaded.
            if (Registos.Count == 0) return false;
            return true;
        }

        /// <summary>
        /// Cancels each slot that SelectRowByBaseRest returns from DataInicio without setting this
        /// instance's Estado; a failed save stops the loop and earlier saves are kept.
        /// </summary>
        public bool CancelarSeguintes()
        {
            GestaoEspacoHorarioList GEHL = new GestaoEspacoHorarioList(this.Database);
            GEHL.SelectRowByBaseRest(this.refHorarioBase, this.DataInicio);

            for (int i = 0; i < GEHL.Count; i++)
            {
                GEHL[i].Estado = GestaoEspacoEstados.Cancelado;
                if (!GEHL[i].Update()) return false;
            }

            return true;
        }


        public void ClearPagamentos()
        {
            // Drops only the payment cache; PagamentosAtraso and Utilizador keep their values.
            _Pagamentos = null;
        }


        private GestaoEspacoRegistoList _registos;
        public GestaoEspacoRegistoList Registos
        {
            get
            {
                if (_registos != null) return _registos;
                _registos = new GestaoEspacoRegistoList(this.Database);
                _registos.SelectRowByGestaoHorario(this);
                return _registos;
            }
        }
        public void ClearRegistos()
        {
            _registos = null;
        }

        public bool IsSuspenso()
        {
            return Estado == GestaoEspacoEstados.Ausencia;
        }

        public QuabeLor.Result CanCancelar()
        {
            // The provider returns a raw scalar for this base from DataInicio: null allows
            // cancelling, a positive int refuses with a message, and any other int allows it.
            object pagos = Database.PropertiesProvider.GestaoEspacoCanCancelar(this.refHorarioBase, this.DataInicio);
            if (pagos == null) return Result.NewOk();
            if ((int)pagos > 0)
            {
                return Result.Error(Strings.MioResources.JaExistemHorariosPagos); ;
            }
            return Result.NewOk();
        }

        public bool SuspenderPagamento(Utilizador user)
        {
            // Loads this slot's payments afresh rather than from the cache, keeps the given user's
            // rows and deletes the unpaid ones; paid rows stay, and a failed delete stops the
            // loop.
            GestaoEspacoPagamentoList GEPL = new GestaoEspacoPagamentoList(Sige3.Business.Sige3AppBase.Database);
            GEPL.SelectRowByGestaoHorario(id);
            GEPL.RemoveAll(p => p.refutilizador != user.ID);

            foreach (GestaoEspacoPagamento GP in GEPL)
            {
                if (!GP.IsPago)
                    if (!GP.Delete()) return false;
            }

            return true;
        }
        /// <summary>
        /// Applies SuspenderPagamento to each slot returned from DataInicio for the same base,
        /// stopping at the first failure.
        /// </summary>
        public bool SuspenderPagamentoSeguintes(Utilizador _utilizador)
        {

            GestaoEspacoHorarioList GEHL = new GestaoEspacoHorarioList(this.Database);
            GEHL.SelectRowByBaseRest(this.refHorarioBase, this.DataInicio);

            for (int i = 0; i < GEHL.Count; i++)
            {
                if (!GEHL[i].SuspenderPagamento(_utilizador)) return false;
            }

            return true;
        }

        public bool Cancelar()
        {
            // Changes only this slot; CancelarSeguintes handles the later ones.
            Estado = GestaoEspacoEstados.Cancelado;
            return Update();
        }
    }
}
