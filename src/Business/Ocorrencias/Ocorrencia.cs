/*
 * Wraps an occurrence row that has a Numero, an AnoLectivo reference, a participant user and a set
 * of linked OcorrenciaUtilizador entries (the arguidos). On top of the row it adds lazily loaded
 * related objects, display strings and validation. Participante and Arguidos query the database on
 * first read and cache the result in private fields, and the Arguido, name, class and process
 * properties all read through those caches. CanUpdate is called before saving and sets Error to
 * the first check that fails. Insert and Update then write the row together with its linked
 * entries, and the single Estado column backs both the director pre-decision and the derived
 * occurrence state.
 */
using System;

using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.NotasFaltas;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.Ocorrencias
{
    public class Ocorrencia : tblOcorrencia
    {
        #region Enum

        /// <summary>
        /// Each value other than none names the CanUpdate check that failed first, and
        /// ErrorMsg(Errors) maps it to a resource string.
        /// </summary>
        public enum Errors
        {
            none = 0,
            NumeroNull,
            AnoLectivoNull,
            ParticipanteNull,
            ArguidoNULL
        }

        #endregion

        #region constructores

        /// <summary>
        /// A new instance starts not deleted, with USR and PC at zero and UPD and DataRegisto at
        /// the current time. Its Estado is -1, which reaches GetEstado's default branch (Novo)
        /// unless it equals one of the three pre-decision values cased there.
        /// </summary>
        public Ocorrencia(Sige3Database db)
            : base(db)
        {
            this.deleted = Deleteds.NotDeleted;

            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            Estado = -1;
            DataRegisto = DateTime.Now;
        }
        #endregion

        #region Campos

        // Campo interno que armazena o último erro
        public Errors Error;

        /// <summary>
        /// Caches for the related objects, filled on first read and shared with any copy made by
        /// Clone.
        /// </summary>
        Utilizador _Participante;
        OcorrenciaUtilizador _Arguido;
        OcorrenciaUtilizadorList _Arguidos;
        #endregion



        #region Métodos

        #region Propriedades que dependem de relações/outras tabelas    

        public Utilizador Participante
        {
            get
            {
                if (_Participante != null)
                    return _Participante;

                // A null result is not remembered, so each read repeats the lookup until a user is
                // found.
                _Participante = Utilizador.GetByID(refutilizadorParticipante);

                return _Participante;
            }
        }

        public override long refutilizadorParticipante
        {
            get
            {
                return base.refutilizadorParticipante;
            }
            set
            {
                base.refutilizadorParticipante = value;
                // Clearing the cache makes the next Participante read load the user for the new
                // reference instead of returning the previous one.
                _Participante = null;
            }
        }
        public string ParticipanteNome
        {
            get
            {
                if (Participante != null)
                    return Participante.NomeCompleto;
                else
                    return "";
            }
        }

        public DateTime DiaRegisto
        {
            get
            {
                return DataRegisto;
            }
            set
            {
                // Replaces only the date part and keeps DataRegisto's hour, minute and second. Any
                // milliseconds are dropped because this DateTime constructor takes none.
                // HoraRegisto does the reverse, so setting both, in either order, combines the
                // date of one value with the time of the other.
                DataRegisto = new DateTime(value.Year, value.Month, value.Day, DataRegisto.Hour, DataRegisto.Minute, DataRegisto.Second);
            }
        }
        public DateTime HoraRegisto
        {
            get
            {
                // Returns the whole DataRegisto, date included. Callers that want only the time
                // must read the time fields themselves.
                return DataRegisto;

            }
            set
            {
                DataRegisto = new DateTime(DataRegisto.Year, DataRegisto.Month, DataRegisto.Day, value.Hour, value.Minute, value.Second);
            }
        }


        public OcorrenciaUtilizador Arguido
        {
            get
            {
                // Resolution order is the cached entry, then the first of Arguidos, then a new
                // unsaved OcorrenciaUtilizador. That new instance is cached too, so Insert and
                // Update can save it when Arguidos is empty.
                if (_Arguido != null)
                    return _Arguido;

                if (Arguidos.Count > 0)
                {
                    _Arguido = Arguidos[0];
                    return _Arguido;
                }
                _Arguido = new OcorrenciaUtilizador(Sige3AppBase.Database);
                return _Arguido;
            }
        }

        public string ArguidoNome
        {
            get
            {
                if (Arguido != null && Arguido.Utilizador != null)
                    return Arguido.Utilizador.Nome;

                return "";
            }
        }

        public OcorrenciaUtilizadorList Arguidos
        {
            get
            {
                if (_Arguidos != null)
                {
                    // RemoveVazio runs on the cached list at every read after the first, before
                    // the list is returned, so callers see it after that call.
                    _Arguidos.RemoveVazio();
                    return _Arguidos;
                }
                _Arguidos = new OcorrenciaUtilizadorList(Sige3AppBase.Database);
                // An unsaved occurrence (ID 0) gets an empty list without any query. That empty
                // list stays cached, so a read after the row gains an id still returns it rather
                // than querying.
                if (ID == 0) return _Arguidos;
                _Arguidos.SelectRowByOcorrencia(ID);

                return _Arguidos;
            }
        }

        public string ArguidosNome
        {
            get
            {
                return GetArguidosNome();
            }
        }

        private string GetArguidosNome()
        {
            // The one-or-many pattern used here is shared by Decisoes, TurmaNome and Processo.
            // With three arguidos, for example, the result is the first entry's name followed by "
            // ...".
            if (Arguidos.Count == 0)
                return "";
            else
                if (Arguidos.Count == 1)
                    return Arguidos[0].UtilizadorNome;
                else
                    return Arguidos[0].UtilizadorNome + " ...";
        }

        public string Decisoes
        {
            get
            {
                return OcorrenciaDecisoes();
            }
        }

        private string OcorrenciaDecisoes()
        {
            if (Arguidos.Count == 0)
                return "";
            else
                if (Arguidos.Count == 1)
                    return EnumT.ToString(Arguidos[0].Decisao);
                else
                    return EnumT.ToString(Arguidos[0].Decisao) + " ...";
        }

        public string TurmaNome
        {
            get
            {
                if (Arguidos.Count == 0)
                    return "";
                else
                    if (Arguidos.Count == 1 && Arguidos[0].Utilizador != null && Arguidos[0].Utilizador.Turma != null)
                        return Arguidos[0].Utilizador.Turma.Nome;
                    else
                        if (Arguidos[0].Utilizador.Turma != null)
                            return Arguidos[0].Utilizador.Turma.Nome + " ...";
                        else
                            return "...";
            }
        }

        public Turmas.TurmaList Turmas
        {
            get
            {
                // A new TurmaList is built on every read and holds the Turma of each arguido whose
                // user has one.
                Turmas.TurmaList t = new Turmas.TurmaList(Database);
                for (int i = 0; i < Arguidos.Count; i++)
                {
                    if (Arguidos[i].Utilizador.Turma != null)
                    {
                        t.Add(Arguidos[i].Utilizador.Turma);
                    }
                }
                return t;
            }
        }

        public string Processo
        {
            get
            {
                if (Arguidos.Count == 0)
                    return "";
                else
                    if (Arguidos.Count == 1 && Arguidos[0].Utilizador != null)
                        return Arguidos[0].Utilizador.Processo.ToString();
                    else
                        return Arguidos[0].Utilizador.Processo.ToString() + " ...";
            }
        }

        public string AnoLetivoAsString
        {
            get
            {
                AnoLectivo a = GetAnoLetivo();
                if (a != null) return a.Nome;
                else return "";
            }
        }

        public AnoLectivo AnoLetivo
        {
            get
            {
                return GetAnoLetivo();

            }
        }

        public OcorrenciaEstado EstadoOcorrencia
        {
            get
            {
                return GetEstado();
            }
        }
        public string EstadoAsString
        {
            get
            {
                return EnumT.ToString<OcorrenciaEstado>(EstadoOcorrencia);
            }
        }

        /// <summary>
        /// PreDecisaoAsInt and PreDecisaoDiretor both read and write the Estado column, one as the
        /// raw value and one as OcorrenciaPreDecisao. Setting either one therefore also changes
        /// EstadoOcorrencia.
        /// </summary>
        public long PreDecisaoAsInt
        {
            get
            {
                return Estado;
            }
            set
            {
                Estado = value;
            }
        }


        public OcorrenciaPreDecisao PreDecisaoDiretor
        {
            get
            {
                return (OcorrenciaPreDecisao)Estado;
            }
            set
            {
                Estado = (long)value;
            }
        }

        public string PreDecisaoAsString
        {
            get
            {
                return EnumT.ToString<OcorrenciaPreDecisao>(PreDecisaoDiretor);
            }
        }

        public DateTime UltimaAtualizacao
        {
            get
            {
                return UPD;
            }
        }


        public string NomeOperador
        {
            get
            {
                // USR is zero for new instances, so the operator name is looked up only once an id
                // above zero has been set.
                if (USR > 0)
                    return QuabeLor.Business.Config.Operadores.Operador.Select(Database, USR).Nome;
                else
                    return "";
            }
        }

        #endregion
        /// <summary>
        /// Cria uma cópia desta instância de Ocorrencia
        /// </summary>
        /// <returns></returns>
        public Ocorrencia Clone()
        {
            // The copy is shallow: the clone shares _Participante, _Arguido and _Arguidos with the
            // original, so changes to those objects show in both.
            return (Ocorrencia)this.MemberwiseClone();
        }

        public bool Equals(Ocorrencia item)
        {
            if (item == null)
                return false;

            // Identity is the ID alone, so two unsaved instances, both with ID 0, compare equal.
            return item.ID == this.ID;
        }

        /// <summary>
        /// Devolve a mensagem de último erro em forma de string
        /// </summary>
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        /// <summary>
        /// Devolve a mensagem de último erro em forma de string
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NumeroNull:
                    return Strings.MioResources.É_necessario_preencher_o_numero;
                case Errors.AnoLectivoNull:
                    return Strings.MioResources.É_necessario_escolher_o_ano_letivo;
                case Errors.ParticipanteNull:
                    return Strings.MioResources.É_necessario_escolher_o_participante;
                case Errors.ArguidoNULL:
                    return Strings.MioResources.É_necessario_escolher_um_arguido;
            }

            return "";
        }

        /// <summary>
        /// Indica se a última operação foi bem sucedida.
        /// </summary>
        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        /// <summary>
        /// Indica se a Ocorrencia pode ser actualizada, com base nas validações comuns.
        /// </summary>
        public override bool CanUpdate()
        {
            // reset do erro
            Error = Errors.none;

            // Each check runs only while no earlier one has failed, so Error holds the first
            // failure. For example, with Numero and refAnolectivo both 0 the result is NumeroNull.
            if (NoError && Numero == 0)
                Error = Errors.NumeroNull;

            if (NoError && refAnolectivo == 0)
                Error = Errors.AnoLectivoNull;

            if (NoError && refutilizadorParticipante == 0)
                Error = Errors.ParticipanteNull;

            if (NoError && !ExistemArguidos())
                Error = Errors.ArguidoNULL;

            return NoError;
        }

        private bool ExistemArguidos()
        {
            // Reading Arguido here loads Arguidos and may cache a new empty entry. The check
            // passes when that entry has a nonzero refUtilizador or when the list holds any entry.
            if ((Arguido == null || Arguido.refUtilizador == 0) && Arguidos.Count == 0)
                return false;
            else
                return true;
        }


        /// <summary>
        /// Indica se a Ocorrencia pode ser apagada
        /// </summary>
        public override bool CanDelete()
        {
            Error = Errors.none;

            return NoError;
        }

        public override long Insert()
        {
            // The row is written first because the id it returns is what links the arguidos to it.
            // When Arguidos is empty, the single Arguido entry is saved in its place.
            long id = base.Insert();
            if (Arguidos.Count > 0)
                Arguidos.Save(id);
            else
            {
                Arguido.refOcorrencia = id;
                Arguido.UpdateOrInsert();
            }
            return id;

        }
        public override bool Update()
        {
            // Unlike Insert, the linked entries are written before the row itself, using the ID it
            // already has.
            if (Arguidos.Count > 0)
                Arguidos.Save(ID);
            else
            {
                Arguido.refOcorrencia = ID;
                Arguido.UpdateOrInsert();
            }
            return base.Update();
        }
        #region métodos estáticos

        public static Ocorrencia GetByID(Sige3Database db, long ID)
        {
            Ocorrencia item = new Ocorrencia(db);
            if (!item.Select(ID)) return null;

            return item;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new OcorrenciaList(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
            #endregion

        private AnoLectivo GetAnoLetivo()
        {
            // The result is not cached, so each read of AnoLetivo or AnoLetivoAsString queries by
            // refAnolectivo.
            return Business.NotasFaltas.AnoLectivo.GetByID(this.Database, this.refAnolectivo);
        }

        public static long GetNewNumeroByAnoLectivo(long anolectivo)
        {
            // The next number is one past the provider's value for the given AnoLectivo, or 1 when
            // the provider returns null or DBNull. The unboxing cast needs a boxed long and throws
            // InvalidCastException for any other type.
            object o = Sige3AppBase.Database.PropertiesProvider.NextOcorrencia(anolectivo);
            if (o == null || o.GetType() == typeof(System.DBNull))
                return 1;
            else
                return (long)o + 1;

        }

        public OcorrenciaEstado GetEstado()
        {
            // Maps the pre-decision held in Estado to a state. Any value not listed here gives
            // Novo.
            switch (PreDecisaoDiretor)
            {
                case OcorrenciaPreDecisao.Informar_diretor:
                    return OcorrenciaEstado.Em_espera;
                case OcorrenciaPreDecisao.Instruir:
                    return OcorrenciaEstado.Em_instrucao;
                case OcorrenciaPreDecisao.Juntar:
                    return OcorrenciaEstado.Fechado;
                default:
                    return OcorrenciaEstado.Novo;
            }
        }

        #endregion
    }
}
