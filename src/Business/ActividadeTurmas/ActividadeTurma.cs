/*
 * Represents a class of an activity, tied to an ActividadeNivel through refNivel and reaching its
 * Actividade only through that level. It refers to a Produto via refProduto and owns a weekly
 * schedule of ActividadeTurmaHorario slots. Enrolled and waiting users come from
 * UtilizadorInscricaoActividadeList queries, with enrolled users filtered by school year: the
 * application's current one, or one passed in. Capacity checks compare those counts against
 * NumeroVagas. CheckHorarioIsFree tests a user's timetable against the slots, so
 * GetPretendentesOrdenados can keep only candidates whose schedule fits. Several collections are
 * cached in fields on first read, so callers needing current data use the Get methods.
 */
using QuabeLor.Data;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Actividades;
using QuabeLor.Business.UtilizadorIncricaoActividades;
using QuabeLor.Strings;
using QuabeLor.Business.ActividadeNivels;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.ActividadeTurmaHorarios;

namespace QuabeLor.Business.ActividadeTurmas
{
    public class ActividadeTurma : tblActividadeTurma, IExternalEntity
    {
        #region Variable Declarations
        public enum Errors
        {
            none,
            ActividadeNull,
            NivelNull,
            ProdutoNull,
            NumeroDeValgasInvalido,
            NomeNull,
        }
        /// <summary>
        /// CanUpdate sets this field and ErrorMsg() reads it.
        /// </summary>
        Errors Error = Errors.none;
        Lazy<ActividadeNivel> _Nivel = new Lazy<ActividadeNivel>(new ActividadeNivel(Sige3AppBase.Database));
        Lazy<Produto> _Produto = new Lazy<Produto>(new Produto(Sige3AppBase.Database));
        UtilizadorInscricaoActividadeList _Inscritos;
        UtilizadorInscricaoActividadeList _ListaDeEspera;
        ActividadeTurmaHorarioList _Horario;
        #endregion
        #region Constructors
        public ActividadeTurma(Sige3Database db) : base(db) { }
        public static ActividadeTurma GetByID(long id)
        {
            var itm = new ActividadeTurma(Sige3AppBase.Database);
            itm.Select(id);
            return itm;
        }
        #endregion
        #region Error Management Methods
        public string ExternalID
        {
            get
            {
                return "";
            }
            set
            {
            }
        }
        /// <summary>
        /// No direct activity reference is stored: this is the level's activity, so it is null
        /// whenever Nivel is null.
        /// </summary>
        public Actividade Actividade
        {
            get
            {
                if (Nivel == null) return null;
                return Nivel.Actividade;
            }
        }
        public string ActividadeNome
        {
            get
            {
                if (Actividade == null) return "";
                return Actividade.Nome;
            }
        }
        public ActividadeNivel Nivel
        {
            get { return _Nivel.GetValue(refNivel); }
            set
            {
                _Nivel.SetValue(value);
                // refNivel is read back from the holder after the assignment, keeping the stored
                // key aligned with the new level.
                refNivel = _Nivel.ID;
            }
        }
        public string NivelNome
        {
            get
            {
                if (Nivel == null) return "";
                return Nivel.Nome;
            }
        }
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.ActividadeNull:
                    return MioResources.EscolhaAtividade;
                case Errors.NivelNull:
                    return MioResources.EscolhaNivel;
                case Errors.NumeroDeValgasInvalido:
                    return MioResources.ONumeroVagasTemSerMaiorQueZero;
                case Errors.ProdutoNull:
                    return MioResources.EscolhaProduto;
                case Errors.NomeNull:
                    return MioResources.PreenchaNome;
            }

            return "";
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        public override bool CanUpdate()
        {
            // Checks run in the order Nome, level, activity, product, places, and each is skipped
            // once one has failed. For example, an empty Nome together with refNivel 0 reports
            // only NomeNull.
            Error = Errors.none;

            if (NoError && string.IsNullOrEmpty(Nome)) Error = Errors.NomeNull;
            if (NoError && refNivel == 0) Error = Errors.NivelNull;
            // This check is reached only when refNivel is non-zero, yet it still fails if Nivel or
            // its Actividade comes back null.
            if (NoError && Actividade == null) Error = Errors.ActividadeNull;
            if (NoError && refProduto == 0) Error = Errors.ProdutoNull;
            // Zero or negative NumeroVagas is rejected: 0 fails and 1 passes.
            if (NoError && NumeroVagas <= 0) Error = Errors.NumeroDeValgasInvalido;

            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }
        #endregion

        #region Methods taken from entity properties
        public override IDBEntityListBase GetListInstance()
        {
            return new ActividadeTurmaList(this.Database);
        }
        public override string DisplayName
        {
            get
            {
                return Nome;
            }
        }
        #endregion
        #region Foreign Entity Reference Properties
        public Produto Produto
        {
            get { return _Produto.GetValue(refProduto); }
            set
            {
                _Produto.SetValue(value);
                refProduto = _Produto.ID;
            }
        }
        public UtilizadorInscricaoActividadeList Inscritos
        {
            get
            {
                if (_Inscritos != null) return _Inscritos;
                // GetInscritos stores the list it builds, so later reads reuse it.
                return GetInscritos();
            }
        }
        public UtilizadorInscricaoActividadeList GetInscritos()
        {
            _Inscritos = new UtilizadorInscricaoActividadeList(Database);
            // Filters by the application's current school year, Sige3AppBase.AnoLectivoID. Each
            // call queries again and replaces the cached list.
            _Inscritos.SelectInscritosByActividadeTurmaAnoLectivo(ID, Sige3AppBase.AnoLectivoID);
            return _Inscritos;
        }


        public UtilizadorInscricaoActividadeList ListaDeEspera
        {
            get
            {
                if (_ListaDeEspera != null) return _ListaDeEspera;

                _ListaDeEspera = new UtilizadorInscricaoActividadeList(this.Database);
                // Pending registrations for this class are queried once and kept in
                // _ListaDeEspera; nothing in this class clears that field.
                _ListaDeEspera.SelectPendentesByActividadeTurma(this.ID);
                return _ListaDeEspera;
            }
        }
        public string HorarioAsStr
        {
            get
            {
                // Reading Horario here loads and caches the slots on first use; an empty schedule
                // gives an empty string.
                if (Horario == null || Horario.Count == 0) return "";
                var ar = new System.Collections.Generic.List<string>();
                for (int i = 0; i < Horario.Count; i++)
                {
                    ar.Add(Horario[i].Descricao);

                }
                // Slot descriptions are joined with ", ", so two slots give "A, B", where A and B
                // are their Descricao values.
                return string.Join(", ", ar.ToArray());
                
            }
        }
        public ActividadeTurmaHorarioList Horario
        {
            get
            {
                if (_Horario != null) return _Horario;

                _Horario = GetHorario();
                return _Horario;
            }

        }

        public ActividadeTurmaHorarioList GetHorario()
        {
            var list = new ActividadeTurmaHorarioList(this.Database);
            list.SelectByrefActividadeTurma(this.ID);
            return list;
        }
        #endregion
        #region Calculated or Nonpersistent Properties
        public bool EstaCheia(QuabeLor.Business.NotasFaltas.AnoLectivo al)
        {
            // Queries anew on each call. With 20 places and 20 enrolled in that year it returns
            // true; with 19 enrolled it returns false.
            return GetInscritosByAnoLectivo(al).Count >= NumeroVagas;
        }
        public bool HavePendentes
        {
            get
            {
                // Without an activity there is nothing pending; otherwise the activity's own
                // HavePendentes decides.
                if (Actividade == null) return false;
                return Actividade.HavePendentes;
            }
        }
        /// <summary>
        /// Each of the class's slots is tested against the user's slots on the same day of the
        /// week only.
        /// </summary>
        public bool CheckHorarioIsFree(Utilizadores.Utilizador utilizador)
        {
            Utilizadores.Horarios.HorarioList utilizadorhorario = utilizador.Horario;
            foreach (var hor in Horario)
            {
                // The user's timetable is narrowed to the slot's day, with DiaSemana cast to
                // DiasSemana, and tested for overlap with this slot's start and end. The first
                // overlap ends the loop with false, and a class with no slots returns true.
                var ok = Utilizadores.Horarios.HorarioList.FilterByDay(utilizadorhorario, (QuabeLor.Types.Enums2.DiasSemana)hor.DiaSemana).Overlaps(hor.HoraInicio, hor.HoraFim);
                if (ok) return false;
            }
            return true;
        }
        /// <summary>
        /// The activity's pending candidates whose schedule is free for this class, in the same
        /// order, in a new list; the activity's cached pending list is left whole.
        /// </summary>
        public UtilizadorInscricaoActividadeList GetPretendentesOrdenados()
        {
            var list = new UtilizadorInscricaoActividadeList(Database);
            // Needs a non-null Actividade, since the candidates come from its Pendentes. Each
            // candidate costs one CheckHorarioIsFree pass over all slots.
            list.AddRange(Actividade.Pendentes.FindAll(p => CheckHorarioIsFree(p.Utilizador)));
            return list;
        }
        public UtilizadorInscricaoActividadeList GetInscritosByAnoLectivo(QuabeLor.Business.NotasFaltas.AnoLectivo anoLectivo)
        {
            // Unlike GetInscritos, this builds on Sige3AppBase.Database, caches nothing and
            // filters by the given year's ID.
            var list = new UtilizadorInscricaoActividadeList(Sige3AppBase.Database);
            list.SelectInscritosByActividadeTurmaAnoLectivo(ID, anoLectivo.ID);
            return list;
        }
        #endregion
    }

	public class ActividadeTurmaList : tblActividadeTurmaList<ActividadeTurma> {
		#region Constructors
		public ActividadeTurmaList(Sige3Database db) : base(db) { }
        protected override ActividadeTurma CreateItem(Sige3Database database)
        {
			return new ActividadeTurma(database);
		}
		#endregion

		#region static methods
		public static ActividadeTurmaList GetAll() {
			var list = new ActividadeTurmaList(Sige3AppBase.Database);
			list.SelectAll();
			return list;
        }
        public static ActividadeTurmaList GetByActividade(Actividade actividade)
        {
            var list = new ActividadeTurmaList(Sige3AppBase.Database);
            // A null activity gives an empty list; the level and product loaders below follow the
            // same pattern.
            if (actividade == null) return list;
            list.SelectByActividade(actividade.ID);
            return list;
        }
        public static ActividadeTurmaList SelecByNivel(ActividadeNivel actividadeNivel)
        {
            var list = new ActividadeTurmaList(Sige3AppBase.Database);
            if (actividadeNivel == null) return list;
            list.SelectByrefNivel(actividadeNivel.ID);
            return list;
        }
        public static ActividadeTurmaList SelecByProduto(Produto produto)
        {
            var list = new ActividadeTurmaList(Sige3AppBase.Database);
            if (produto == null) return list;
            list.SelectByrefProduto(produto.ID);
            return list;
        }
        #endregion
	}
}
