/*
 * Represents one recipient selection tied to an SMS agenda through refSMSAgenda: a single user,
 * class, group, cycle, school year or user type. Each object property is backed by a lazy holder
 * and a ref column, and setting the property writes the holder's ID into that column, which the
 * Is* checks read. GetAllUsers turns the selection into users of the current school year.
 * CanUpdate rejects a selection with no criterion set, or one the agenda already covers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Data.Sige3;
using QuabeLor.Business;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Turmas;
using QuabeLor.Data;
using System.Data;
using QuabeLor.Business.Utilizadores.Grupos;
using QuabeLor.Business.NotasFaltas;
using QuabeLor.Business.Turmas.Ciclos;
using QuabeLor.Business.SMSAgendas;
using QuabeLor.Strings;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.UtilizadoresConjuntos
{
    public class UtilizadoresConjunto : tblUtilizadoresConjunto
    {
        #region Constructor

        /// <summary>
        /// Lazy holders for the referenced entities; each property getter passes the matching ref
        /// column to GetValue.
        /// </summary>
        QuabeLor.Data.Lazy<Utilizador> _Utilizador;
        QuabeLor.Data.Lazy<Turma> _Turma;
        QuabeLor.Data.Lazy<UtilizadorGrupo> _UtilizadorGrupo;
        QuabeLor.Data.Lazy<TurmaCiclo> _TurmaCiclo;
        QuabeLor.Data.Lazy<Ano> _Ano;

        public UtilizadoresConjunto(Sige3Database db)
            : base(db)
        {
            // These holders are built on Sige3AppBase.Database rather than on the db argument.
            _Utilizador = new QuabeLor.Data.Lazy<Utilizador>(new Utilizador(Sige3AppBase.Database));
            _Turma = new QuabeLor.Data.Lazy<Turma>(new Turma(Sige3AppBase.Database));
            _UtilizadorGrupo = new QuabeLor.Data.Lazy<UtilizadorGrupo>(new UtilizadorGrupo(Sige3AppBase.Database));
            _TurmaCiclo = new QuabeLor.Data.Lazy<TurmaCiclo>(new TurmaCiclo(Sige3AppBase.Database));
            _Ano = new QuabeLor.Data.Lazy<Ano>(new Ano(Sige3AppBase.Database));
            // IsTipo is false while the type is Seleccionar, so a new selection starts without a
            // type criterion.
            TipoUtilizador = UtilizadorTipos.Seleccionar;
        }

        public static UtilizadoresConjunto GetByID(long id)
        {
            UtilizadoresConjunto returnValue = new UtilizadoresConjunto(Sige3AppBase.Database);
            returnValue.Select(id);
            return returnValue;
        }

        #endregion

        #region Errors
        /// <summary>
        /// Starts as Errors.none, the enum's default, so NoError stays true until CanUpdate sets
        /// another value.
        /// </summary>
        private Errors Error;

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NothingSelected:
                    return MioResources.Tem_de_seleccionar_pelo_menos_um_item;
                case Errors.Duplicado:
                    return MioResources.Duplicado;

            }
            // Errors.none and any value not listed above give an empty message.
            return "";
        }

        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
            }
        }
        #endregion

        #region Properties
        
        public Utilizador Utilizador
        {
            get
            {
                return _Utilizador.GetValue(refUtilizador);
            }
            set
            {
                _Utilizador.SetValue(value);
                // Keeping refUtilizador in step with the holder lets IsUtilizador see the new
                // user; the setters below do the same for their own ref columns.
                refUtilizador = _Utilizador.ID;
            }
        }

        public Turma Turma
        {
            get
            {
                return _Turma.GetValue(refTurma); 
            }
            set
            {
                _Turma.SetValue(value);
                refTurma = _Turma.ID;
            }
        }

        public UtilizadorGrupo UtilizadorGrupo
        {
            get
            {
                return _UtilizadorGrupo.GetValue(refUtilizadorGrupo);
            }
            set
            {
                _UtilizadorGrupo.SetValue(value);
                refUtilizadorGrupo = _UtilizadorGrupo.ID;
            }
        }

        public TurmaCiclo TurmaCiclo
        {
            get
            {
                return _TurmaCiclo.GetValue(refCiclo);
            }
            set
            {
                _TurmaCiclo.SetValue(value);
                refCiclo = _TurmaCiclo.ID;
            }
        }

        public Ano Ano
        {
            get
            {
                return _Ano.GetValue(refAno);
            }
            set
            {
                _Ano.SetValue(value);
                refAno = _Ano.ID;
            }
        }
        
        /// <summary>
        /// Hides the integer column of the base class and exposes it as UtilizadorTipos, casting in
        /// both directions.
        /// </summary>
        public new UtilizadorTipos TipoUtilizador
        {
            get
            {
                return (UtilizadorTipos)base.TipoUtilizador;
            }
            set
            {
                base.TipoUtilizador = (int)value;
            }
        }

        /// <summary>
        /// The checks run in a fixed order and each match overwrites the one before, so the last
        /// criterion that is set wins. With both refTurma and refUtilizador set, the result is the
        /// Utilizador label followed by the user's name. An empty string means no criterion
        /// matched.
        /// </summary>
        public string Nome
        {
            get
            {
                string returnValue = "";
                if (IsAno && Ano != null)
                    returnValue = MioResources.Ano + ":" + Ano.Nome;
                if (IsTurma && Turma != null)
                    returnValue = MioResources.Turma + ":" + Turma.Nome;
                if (IsUtilizador && Utilizador != null)
                    returnValue = MioResources.Utilizador + ":" + Utilizador.Nome;
                if (IsCiclo && TurmaCiclo != null)
                    returnValue = MioResources.Ciclo + ":" + TurmaCiclo.Nome;
                if(IsGrupo && UtilizadorGrupo != null)
                    returnValue = MioResources.Grupo + ":" + UtilizadorGrupo.Nome;
                if (IsTipo)
                    returnValue = MioResources.Tipo + ":" + TipoUtilizador.ToString();
                return returnValue;
            }
        }

        /// <summary>
        /// A ref value of 0 means that criterion is not set.
        /// </summary>
        public bool IsGrupo { get { return refUtilizadorGrupo != 0; } }

        public bool IsTurma { get { return refTurma != 0; } }

        public bool IsAno { get { return refAno != 0; } }
        
        public bool IsCiclo { get { return refCiclo != 0; } }

        public bool IsTipo { get { return TipoUtilizador != UtilizadorTipos.Seleccionar; } }

        public bool IsUtilizador { get { return refUtilizador != 0; } }

        #endregion

        #region Metodos

        /// <summary>
        /// Gathers users from every criterion that resolves to an object, skipping repeats through
        /// AddRange. It then keeps only users whose UtilizadorAnoLectivo belongs to
        /// Sige3AppBase.AnoLectivoID; users without that record are dropped.
        /// </summary>
        public UtilizadorList GetAllUsers()
        {
            UtilizadorList returnValue = new UtilizadorList(Sige3AppBase.Database);
            if (Utilizador != null)
                returnValue.Add(Utilizador);
            if (Turma != null)
                AddRange(returnValue, Turma.Utilizadores);
            if (UtilizadorGrupo != null)
                AddRange(returnValue, UtilizadorGrupo.Utilizadores);
            if(Ano != null)
            {
                // A year contributes the users of each of its classes.
                foreach(var t in Ano.Turmas)
                    AddRange(returnValue, t.Utilizadores);
            }
            if(TurmaCiclo != null)
                AddRange(returnValue, TurmaCiclo.Utilizadores);
            if(IsTipo)
                AddRange(returnValue, UtilizadorList.GetByTipo(TipoUtilizador));

            returnValue.RemoveAll(p => p.UtilizadorAnoLectivo == null || p.UtilizadorAnoLectivo.refAnoLectivo != Sige3AppBase.AnoLectivoID);

            return returnValue;
        }

        /// <summary>
        /// Repeats are found with utl.Contains, so whether two Utilizador instances count as the
        /// same depends on how that list compares them.
        /// </summary>
        public void AddRange(UtilizadorList utl, IEnumerable<Utilizador> toAdd)
        {
            foreach (var i in toAdd)
            {
                if (!utl.Contains(i))
                    utl.Add(i);
            }
        }
        #endregion

        #region Validation

        /// <summary>
        /// Duplicado is checked after NothingSelected and overwrites it, so at most one error is
        /// reported.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if(!IsAno && !IsCiclo && !IsGrupo && !IsTipo && !IsTurma && !IsUtilizador)
                Error = Errors.NothingSelected;

            if (JaInserido(this))
                Error = Errors.Duplicado;

            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }
        #endregion

        #region Overriden Methods

        /// <summary>
        /// Lets the base class create the list type that matches this entity.
        /// </summary>
        public override IDBEntityListBase GetListInstance()
        {
            return new UtilizadoresConjuntoList(Database);
        }

        public override string DisplayName
        {
            get
            {
                return "";
            }
        }
        #endregion

        
        private bool JaInserido(UtilizadoresConjunto uc)
        {
            // Loads the agenda named by refSMSAgenda and compares this selection against the
            // selections stored for it.
            SMSAgenda agenda = SMSAgenda.GetByID(refSMSAgenda);

            if(agenda.UtilizadoresConjuntos.IndexOf(uc) != -1)
                return true;
            // Each IsX guard stops two unset criteria, both 0, from matching. The type check also
            // requires p.IsTipo, so Seleccionar never counts as a match.
            if(uc.IsAno && agenda.UtilizadoresConjuntos.Exists(p => p.refAno == uc.refAno))
                return true;
            if (uc.IsCiclo && agenda.UtilizadoresConjuntos.Exists(p => p.refCiclo == uc.refCiclo))
                return true;
            if (uc.IsGrupo && agenda.UtilizadoresConjuntos.Exists(p => p.refUtilizadorGrupo == uc.refUtilizadorGrupo))
                return true;
            if (uc.IsTurma && agenda.UtilizadoresConjuntos.Exists(p => p.refTurma == uc.refTurma))
                return true;
            if (uc.IsUtilizador && agenda.UtilizadoresConjuntos.Exists(p => p.refUtilizador == uc.refUtilizador))
                return true;
            if (uc.IsTipo && agenda.UtilizadoresConjuntos.Exists(p => p.IsTipo && p.TipoUtilizador == uc.TipoUtilizador))
                return true;

            return false;
        }

        public enum Errors
        {
            none,
            NothingSelected,
            Duplicado
        }
    }
}
