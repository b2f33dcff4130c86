using System;
using System.Linq;
using QuabeLor;
using QuabeLor.Types;
using QuabeLor.Business.Entidades;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.NotasFaltas;
using QuabeLor.Sige3.Turmas;
using QuabeLor.Business.Produtos.Restricoes;
using QuabeLor.Strings;
using QuabeLor.Business.RegimeEnsinos;

namespace QuabeLor.Business.Turmas
{
    /// <summary>
    /// Class that represents a turma.
    /// It is a Sige3 table.
    /// It extends tblTurma that is a class generated for the table tblTurma in data layer.
    /// It implements ItblTurma.
    /// It implements IMessageReceiver that let the class receive a message.
    /// The IExternalEntity let the class be able to match with entities from diferent databases. Like cloud and office.
    /// </summary>
    public partial class Turma :
        QuabeLor.Data.Sige3.tblTurma, 
        QuabeLor.Business.Mensagens2.IMessageReceiver, 
        QuabeLor.Business.Turmas.Data.ItblTurma,
        QuabeLor.IExternalEntity
    {
        #region Constructor
        public Turma(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            deleted = QuabeLor.Data.Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            Nome = "";
            refCiclo = 0;
        }
        #endregion
        #region refEstabelecimento
        public override long refEstablecimento
        {
            get { return base.refEstablecimento; }
            // Both establishment caches are cleared, so Entidade and PertenceEntidade reload for
            // the new ID on their next read.
            set { base.refEstablecimento = value; _Entidade = null; _entidade = null; }
        }
        #endregion
        #region PertenceEntidade
        public QuabeLor.Business.Entidades.Establecimento PertenceEntidade
        {
            get
            {
                // This is a separate cache from Entidade that loads the same establishment by
                // refEstablecimento.
                if (_entidade != null) return _entidade;
                _entidade = Establecimento.GetByID(refEstablecimento);
                return _entidade;
            }
        }
        #endregion

        #region Horarios
        public QuabeLor.Business.Utilizadores.Horarios.HorarioList Horarios
        {
            get
            {
                if (_horarios != null) return _horarios;
                _horarios = new QuabeLor.Business.Utilizadores.Horarios.HorarioList(base.Database);
                _horarios.SelectByrefTurma(this.TurmaID);
                return _horarios;
            }
        }
        #endregion
        #region EntidadeNumero
        public int EntidadeNumero
        {
            get
            {
                // Returns 0 when refEstablecimento matches no establishment.
                if (Entidade == null) return 0;
                return PertenceEntidade.IDMISI;
            }
        }
        #endregion
        #region Entidade

        public QuabeLor.Business.Entidades.Establecimento Entidade
        {
            get
            {
                if (_Entidade != null) return _Entidade;
                _Entidade = Establecimento.GetByID(this.refEstablecimento);
                return _Entidade;
            }
        }
        #endregion
        #region EntidadeNome

        /// <summary>
        /// Propriedade que contém o nome da entidade.
        /// </summary>
        public string EntidadeNome
        {
            get
            {
                if (Entidade == null) return "";
                return Entidade.Nome;
            }
        }
        #endregion

        #region Business
        public TurmaBusinessBase GetBusiness()
        {
            if (_business == null) _business = new TurmaBusiness(this);
            return _business;
        }
        #endregion
        #region ID

        /// <summary>
        /// ID do objecto.
        /// </summary>
        public long ID
        {
            get
            {
                return TurmaID;
            }
            set
            {
                TurmaID = value;
            }
        }

        #endregion
        #region Utilizadores
        /// <summary>
        /// Utilizadores que pertencem a esta turma.
        /// </summary>
        public QuabeLor.Business.Utilizadores.UtilizadorList Utilizadores
        {
            get { return GetUtilizadores(); }
        }

        private QuabeLor.Business.Utilizadores.UtilizadorList GetUtilizadores()
        {
            if (_utilizadores != null) return _utilizadores;
            _utilizadores = new QuabeLor.Business.Utilizadores.UtilizadorList(base.Database);
            _utilizadores.SelectByTurma(this);
            return _utilizadores;
        }

        #endregion
        #region TurmaUtilizadores
        /// <summary>
        /// Lista de TurmaUtilizador desta turma.
        /// </summary>
        private TurmaUtilizadorList TurmaUtilizadores
        {
            get
            {
                return GetTurmaUtilizadores();
            }
        }

        private TurmaUtilizadorList GetTurmaUtilizadores()
        {
            if (_turmaUtilizadores != null) return _turmaUtilizadores;
            _turmaUtilizadores = new TurmaUtilizadorList(base.Database);
            _turmaUtilizadores.SelectByTurma(this);
            return _turmaUtilizadores;
        }
        #endregion
        #region UltimosTempos
        private QuabeLor.Business.Acessos.UltimosTempos.UltimoTempoList UltimoTempos
        {
            get
            {
                return GetUltimoTempos();
            }
        }
        private QuabeLor.Business.Acessos.UltimosTempos.UltimoTempoList GetUltimoTempos()
        {
            if (_ultimoTempos != null) return _ultimoTempos;
            _ultimoTempos = new QuabeLor.Business.Acessos.UltimosTempos.UltimoTempoList(base.Database);
            _ultimoTempos.SelectByTurma(this);
            return _ultimoTempos;
        }
        #endregion
        #region NomeAno
        /// <summary>
        /// O Nome da turma começado pelo seu Ano.
        /// </summary>
        public string NomeAno
        {
            get { return GetNomeAno(); }
        }

        /// <summary>
        /// Pads the year to two characters with leading spaces so names line up when sorted as
        /// text. For example, year "7" and name "B" give " 7 - B", year "10" gives "10 - B", and an
        /// empty year gives "   - B".
        /// </summary>
        private string GetNomeAno()
        {
            string d = this.AnoNome;
            while (d.Length < 2) d = " " + d;
            d = d + " - " + this.Nome;
            return d;
        }
        #endregion
        #region Ciclo
        public QuabeLor.Business.Turmas.Ciclos.TurmaCiclo Ciclo 
        { 
            get 
            {
                if (_ciclo == null) _ciclo = Turmas.Ciclos.TurmaCiclo.GetByID(base.Database, refCiclo);
                if (_ciclo == null)
                {
                    // When no cycle is stored under refCiclo, one is derived from the year name
                    // and assigned through the setter. Reading Ciclo can therefore change refCiclo
                    // on an unsaved object, and CanUpdate relies on that when it reads Ciclo
                    // before a save.
                    Ciclo = Turma.GetFromAno(AnoNome);
                }
                return _ciclo; 
            } 
            set 
            {
                if (value == null)
                {
                    refCiclo = 0;
                    _ciclo = null;
                }
                else
                {
                    // refCiclo must be set before _ciclo, because the refCiclo setter clears
                    // _ciclo. In the other order the cache would be lost straight away.
                    refCiclo = value.ID;
                    _ciclo = value;
                }
            }
        }
        /// <summary>
        /// Maps a year name to a cycle ID: 10 to 12 give 5, 7 to 9 give 4, 5 and 6 give 3, and 1 to
        /// 4 give 2. Anything else, including text that is not a number, gives 1. The returned
        /// object is always a new instance, never null, whether or not the Select found a row.
        /// </summary>
        public static Turmas.Ciclos.TurmaCiclo GetFromAno(string p)
        {
            int ano;
            Turmas.Ciclos.TurmaCiclo ciclo = new Turmas.Ciclos.TurmaCiclo(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            if (!int.TryParse(p, out ano))
            {
                ciclo.Select(1);
                return ciclo;
            }
            switch(ano)
            {
                case 10:
                case 11:
                case 12:
                    ciclo.Select(5);
                    break;
                case 7:
                case 8:
                case 9:
                    ciclo.Select(4);
                    break;
                case 5:
                case 6:
                    ciclo.Select(3);
                    break;
                case 1:
                case 2:
                case 3:
                case 4:
                    ciclo.Select(2);
                    break;
                default:
                    ciclo.Select(1);
                    break;
            }
            return ciclo;
        }
        public string CicloNome
        {
            get
            {
                return Ciclo != null ? Ciclo.Nome : "";
            }
        }
        public override long refCiclo
        {
            get
            {
                return base.refCiclo;
            }
            set
            {
                base.refCiclo = value;
                _ciclo = null;
            }
        }
        #endregion
        #region Director
        public QuabeLor.Business.Utilizadores.Utilizador Director
        {
            get
            {
                if (_director == null) _director = QuabeLor.Business.Utilizadores.Utilizador.Select(base.Database, this.refDirectorTurma);
                return _director;
            }
            set
            {
                // Only the reference is stored. The refDirectorTurma setter clears the cached
                // director, so the next read loads it again.
                if (value == null) this.refDirectorTurma = 0;
                else this.refDirectorTurma = value.UtilizadorID;
            }
        }
        public string DirectorNome
        {
            get
            {
                return Director != null ? Director.Nome : "";
            }
        }
        public override long refDirectorTurma
        {
            get
            {
                return base.refDirectorTurma;
            }
            set
            {
                base.refDirectorTurma = value;
                _director = null;
            }

        }
        #endregion
        #region PerfilAvaliacao
        public QuabeLor.Business.NotasFaltas.NotasPerfilPeriodo PerfilAvaliacao
        {
            get
            {
                if (_PerfilAvaliacao == null) _PerfilAvaliacao = QuabeLor.Business.NotasFaltas.NotasPerfilPeriodo.Select(base.Database, refNotasPerfilPublicacao);
                return _PerfilAvaliacao;
            }
            set
            {
                // Only the reference is stored. The refNotasPerfilPublicacao setter clears the
                // cached profile, so it reloads on the next read.
                if (value == null) refNotasPerfilPublicacao = 0;
                else refNotasPerfilPublicacao = value.ID;
            }
        }
        public string PerfilAvaliacaoNome
        {
            get
            {
                return PerfilAvaliacao != null ? PerfilAvaliacao.Nome : "";
            }
        }
        public override long refNotasPerfilPublicacao
        {
            get
            {
                return base.refNotasPerfilPublicacao;
            }
            set
            {
                base.refNotasPerfilPublicacao = value;
                _PerfilAvaliacao = null;
            }
        }
        #endregion
        #region Clone
        public Turma Clone()
        {
            // MemberwiseClone is shallow. The copy shares the cached establishment, cycle,
            // director, year, regime and lists with this instance.
            return (Turma)this.MemberwiseClone();
        }
        #endregion
        #region Insert/InsertTemp
        /// <summary>
        /// Insere uma linha temporária no ano lectivo actual.
        /// </summary>
        /// <returns>Resultado do insert</returns>
        public override long InsertTemp()
        {
            // A temporary row always belongs to the current school year, overwriting any value
            // already set.
            refAnoLectivo = Sige3AppBase.AnoLectivoID;
            return base.InsertTemp();
        }
        /// <summary>
        ///  Método que insere uma nova linha na tabela tblTurma, usando o objecto actual.
        /// </summary>
        /// <returns>Um número superior a zero, caso o insert corra com sucesso.</returns>
        public override long Insert()
        {
            // Verifica se pode actualizar/inserir ou não
            if (CanUpdate() == false) return 0;
            // A missing establishment or regime falls back to the application defaults before the
            // row is written.
            if (refEstablecimento == 0) refEstablecimento = Establecimento.GetDefaultEntidade();
            if (refRegime == 0) refRegime = RegimeEnsino.GetDefault();

            // Adiciona à tabela temporária
            QuabeLor.Data.TableCache.Insert(this);

            // base.Ano is the inherited text column, not the Ano object property of this class. It
            // is refreshed from the loaded Ano's name so the stored text follows refAno.
            base.Ano = AnoNome;
            if (refAnoLectivo == 0) refAnoLectivo = Sige3AppBase.AnoLectivoID;
            // Insert
            long r = base.Insert();

            // Subject links are saved only after the insert succeeds, because
            // TurmaDisciplinasUpdate copies TurmaID into each link. On failure r is 0 or less and
            // no links are written.
            if (r > 0) TurmaDisciplinasUpdate();
            return r;
        }
        #endregion
        #region Update

        /// <summary>
        /// Método que actualiza uma linha na tabela tblTurma, usando o objecto actual.
        /// </summary>
        /// <returns>True se actualizar</returns>
        public override bool Update()
        {
            // Garantir que as entidades estão certas
            if (refEstablecimento == 0) refEstablecimento = Establecimento.GetDefaultEntidade();
            // Each member whose year record points at another establishment is moved to this
            // class's establishment and saved. A class edit therefore carries its school over to
            // its members.
            Utilizadores.ForEach(a => {
                if (a.UtilizadorAnoLectivo.refEstabelecimento != refEstablecimento)
                {
                    a.UtilizadorAnoLectivo.refEstabelecimento = refEstablecimento;
                    a.EstabelecimentoUpdate(true);
                }
            });

            if (refRegime == 0) refRegime = RegimeEnsino.GetDefault();

            // Actualiza a String Ano
            base.Ano = AnoNome;
            // Subject links are written before the class row itself, using the TurmaID this object
            // already holds.
            TurmaDisciplinasUpdate();

            // Actualiza/insere na tabela temporária            
            QuabeLor.Data.TableCache.Update(this);

            // Update
            bool r = base.Update();

            // A failed update is logged as a warning with the current error text, and false is
            // still returned.
            if (!r) QuabeLor.Applications.MioApplicationBase.Log(ErrorMsg(), System.Diagnostics.EventLogEntryType.Warning);
            return r;
        }
        #endregion
        #region Delete
        /// <summary>
        /// Método que marca como apagado uma linha na tabela tblTurma, usando o objecto actual.
        /// Tem referências em movimentos.
        /// </summary>
        /// <returns>True se apagar</returns>
        public override bool Delete()
        {
            // Verifica se pode apagar ou não
            if (CanDelete() == false) return false;
            // The row is only marked deleted and written back by UpdateRow, so it stays in the
            // table. The flag is set before the related records are removed, so if one of those
            // deletes throws, the object is left flagged but unsaved.
            deleted = QuabeLor.Data.Deleteds.Deleted;

            DeleteUltimoTempos();
            DeleteTurmaUtilizadores();
            DeleteConjunto();
            DeleteHorario();
            TurmaDisciplinasDelete();
            DeleteProdutoRestricao();

            return UpdateRow();
        }
        private void DeleteConjunto()
        {
            // Loads from the application database rather than this instance's database.
            QuabeLor.Business.UtilizadoresConjuntos.UtilizadoresConjuntoList l = new QuabeLor.Business.UtilizadoresConjuntos.UtilizadoresConjuntoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            l.SelectByrefTurma(this.ID);
            foreach (QuabeLor.Business.UtilizadoresConjuntos.UtilizadoresConjunto item in l) item.Delete();
        }
        #region DeleteTurmaUtilizadores

        /// <summary>
        /// Each link is deleted and then removed from the cached list, so the loop always ends with
        /// an empty list.
        /// </summary>
        public void DeleteTurmaUtilizadores()
        {
            while (TurmaUtilizadores.Count > 0)
            {
                TurmaUtilizadores[0].Delete();
                TurmaUtilizadores.RemoveAt(0);
            }
        }
        #endregion
        private void DeleteHorario()
        {
            QuabeLor.Business.Utilizadores.Horarios.HorarioList l = new QuabeLor.Business.Utilizadores.Horarios.HorarioList(base.Database);
            l.SelectByrefTurma(TurmaID);
            foreach (QuabeLor.Business.Utilizadores.Horarios.Horario item in l)
                item.Delete();
        }

        /// <summary>
        /// The access-time records are deleted one by one and dropped from the cached list, which
        /// ends empty.
        /// </summary>
        private void DeleteUltimoTempos()
        {
            while (UltimoTempos.Count > 0)
            {
                UltimoTempos[0].Delete();
                UltimoTempos.RemoveAt(0);
            }
        }
        #endregion
        #region DeleteProdutoRestricao
        private void DeleteProdutoRestricao()
        {
            QuabeLor.Business.Produtos.Restricoes.ProdutoRestricaoList l = QuabeLor.Business.Produtos.Restricoes.ProdutoRestricaoList.GetByTurma(this);
            foreach (QuabeLor.Business.Produtos.Restricoes.ProdutoRestricao item in l)
                item.Delete();
        }

        #endregion
        #region NoError/ErrorMsg/CanUpdate/CanDelete

        /// <summary>
        /// Propriedade que retorna "true" caso não exista nenhum erro no objecto actual.
        /// Pode estar associado ao método CanUpdate: Depois de chamar CanUpdate verifica-se se o estado final do objecto está "sem erros".
        /// </summary>
        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
            }
        }
        /// <summary>
        /// Método que descreve o erro, caso exista algum.
        /// </summary>
        /// <returns>String que descreve o último erro ocorrido ou uma String com o valor "" caso não exista nenhum erro final.</returns>
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        /// <summary>
        /// Método que descreve um erro que é passado como parâmetro.
        /// </summary>
        /// <param name="error">Erro a descrever.</param>
        /// <returns>String que descreve o erro, ou uma String com o valor "" caso não exista nenhum erro final.</returns>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeNull:
                    return MioResources.O_nome_nao_pode_ser_vazio;
                case Errors.AnoNull:
                    return MioResources.O_Ano_nao_pode_ser_vazio;
                case Errors.UtilizadoresNotNull:
                    return MioResources.TemUtilizadoresAberto;
                case Errors.CicloNull:
                    return MioResources.Tem_de_escolher_o_ciclo_a_que_pertence_a_turma;
            }
            return "";
        }
        /// <summary>
        /// Verifica se pode fazer Update no objecto actual.<br></br>
        /// Este método é usado pelo método Insert. Mas pode ser usado na parte de apresentação para verificar se se pode actualizar, antes de o fazer de facto.<br></br>
        /// Serve para validar alguns campos de forma a não-alterar uma linha se os campos estão incorrectos.
        /// Caso devolva "false", é possível consultar o último erro através do método "ErrorMsg", juntamente com a propriedade "NoError", que devolverá false (Existe um erro).
        /// </summary>
        /// <returns>Se puder Update ou Insert.</returns>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            // Checks run in order and the first failure wins: empty name, then no year, then no
            // cycle. Nome must not be null, and the constructor starts it as "".
            if (NoError && Nome.Length == 0) Error = Errors.NomeNull;
            if (NoError && refAno == 0) Error = Errors.AnoNull;
            if (NoError && Ciclo == null) Error = Errors.CicloNull;

            return NoError;
        }
        /// <summary>
        /// Verifica se pode fazer Delete no objecto actual.
        /// Este método é usado pelo método Delete. Mas pode ser usado na parte de apresentação para verificar se se pode eliminar, antes de o fazer de facto.<br></br>
        /// Serve para validar alguns campos de forma a não-apagar uma linha se os campos estão incorrectos.
        /// Caso devolva "false", é possível consultar o último erro através do método "ErrorMsg", juntamente com a propriedade "NoError", que devolverá false (Existe um erro).
        /// </summary>
        /// <returns>Se puder Delete.</returns>
        public override bool CanDelete()
        {
            Error = Errors.none;
            // Verifica se tem utilizadores
            if (NoError && this.Utilizadores.Count > 0) Error = Errors.UtilizadoresNotNull;
            return NoError;
        }
        #endregion

        /// <summary>
        /// Obtém uma instância com os dados da base de dados, tendo como chave o ID passado.
        /// </summary>
        public static Turma GetByID(QuabeLor.Data.Sige3.Sige3Database db, long ID)
        {
            Turma e = new Turma(db);
            // Returns null when no row has this ID.
            if (e.Select(ID) == false) return null;
            return e;
        }

        /// <summary>
        /// Returns an instance from the database using externalId
        /// or creates a new instance if nothing is found
        /// </summary>
        /// <param name="db"></param>
        /// <param name="ExternalID"></param>
        /// <returns></returns>
        public static Turma GetOrCreate(QuabeLor.Data.Sige3.Sige3Database db, string ExternalID)
        {
            Turma t;
            TurmaList l = new TurmaList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            l.SelectByExternalID(ExternalID);
            // When several rows share the external ID, the first one is used. Otherwise a new
            // temporary row is inserted in the current school year.
            if (l.Count > 0) t = l[0];
            else
            {
                t = new Turma(QuabeLor.Sige3.Business.Sige3AppBase.Database);
                t.InsertTemp();
            }
            return t;
        }
        public bool Enviar(Mensagens2.MensagemOrigem msg)
        {
            return msg.Enviar(this);
        }
        #region Ano

        public QuabeLor.Business.NotasFaltas.Ano Ano
        {
            get
            {
                return GetAno();
            }
            set
            {
                SetAno(value);
            }
        }

        private QuabeLor.Business.NotasFaltas.Ano GetAno()
        {
            // A failed select leaves _Ano null, so every later read queries again until refAno
            // points at an existing row.
            if (_Ano != null) return _Ano;
            _Ano = new QuabeLor.Business.NotasFaltas.Ano(base.Database);
            if (_Ano.Select(refAno) == false) _Ano = null;
            return _Ano;
        }

        private void SetAno(QuabeLor.Business.NotasFaltas.Ano value)
        {
            // refAno is set before _Ano, because the refAno setter clears _Ano.
            if (value == null) refAno = 0;
            else refAno = value.ID;
            _Ano = value;
        }

        public override long refAno
        {
            get
            {
                return base.refAno;
            }
            set
            {
                base.refAno = value;
                _Ano = null;
            }
        }

        public string AnoNome
        {
            get
            {
                return Ano == null ? "" : Ano.Nome;
            }
            set
            {
                // When no year is loaded, a new, unsaved Ano is attached and refAno takes its ID
                // as it stands. Only its name is changed here; nothing is written to the database.
                if (Ano == null) Ano = new QuabeLor.Business.NotasFaltas.Ano(QuabeLor.Sige3.Business.Sige3AppBase.Database);
                Ano.Nome = value;
            }
        }
        /// <summary>
        /// Devolve o ano em valor 
        /// </summary>
        public int AnoValor
        {
            get
            {
                return QuabeLor.MioConv.StrToInt(AnoNome);
            }
        }
        /// <summary>
        /// Returns the first matching class, or null when none matches.
        /// </summary>
        public static Turma GetByAnoNome(QuabeLor.Data.Sige3.Sige3Database db, string Ano, string Nome)
        {
            TurmaList l = new TurmaList(db);
            l.SelectByAnoNome(Ano, Nome);
            if(l.Count == 0) return null;
            return l[0];
        }
        #endregion

        #region Disciplinas
        public QuabeLor.Business.Disciplinas.DisciplinaList GetDisciplinas()
        {
            QuabeLor.Business.Disciplinas.DisciplinaList l = new QuabeLor.Business.Disciplinas.DisciplinaList(base.Database);
            l.SelectByTurma(this);
            return l;
        }
        public QuabeLor.Business.Utilizadores.Horarios.TurmaDisciplinaList Disciplinas
        {
            get
            {
                if (_Disciplinas == null)
                {
                    _Disciplinas = new QuabeLor.Business.Utilizadores.Horarios.TurmaDisciplinaList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
                    _Disciplinas.SelectByTurma(this);
                }
                return _Disciplinas;
            }
        }
        /// <summary>
        /// Drops the cached subject links, so the next read reloads them from the database and any
        /// links not yet saved are discarded.
        /// </summary>
        public void ClearDisciplinas()
        {
            this._Disciplinas = null;
        }
        /// <summary>
        /// Searches from the end and deletes only the first matching link, both from the database
        /// and from the cached list.
        /// </summary>
        public void RemoveDisciplina(QuabeLor.Business.Disciplinas.Disciplina d)
        {
            if (d == null) return;
            for (int i = Disciplinas.Count - 1; i >= 0; i--)
            {
                if (Disciplinas[i].refDisciplina == d.DisciplinaID)
                {
                    Disciplinas[i].Delete();
                    Disciplinas.RemoveAt(i);
                    return;
                }
            }
        }
        /// <summary>
        /// Adding a subject that is already linked does nothing. The new link stays in memory until
        /// Insert or Update saves it through TurmaDisciplinasUpdate.
        /// </summary>
        public void AddDisciplina(QuabeLor.Business.Disciplinas.Disciplina d)
        {
            if (d == null) return;
            for (int i = 0; i < Disciplinas.Count; i++)
            {
                if (Disciplinas[i].refDisciplina == d.DisciplinaID) return;
            }
            QuabeLor.Business.Horarios.TurmaDisciplina n = new QuabeLor.Business.Horarios.TurmaDisciplina(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            n.Disciplina = d;
            n.Turma = this;
            Disciplinas.Add(n);
        }
        #endregion
        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new TurmaList(base.Database);
        }
        public override string DisplayName
        {
            get
            {
                return NomeAno;
            }
        }
        #region Regime
        public QuabeLor.Business.RegimeEnsinos.RegimeEnsino Regime
        {
            get
            {
                // A null result is not cached, so each read queries again while refRegime matches
                // no regime.
                if(_regime == null) _regime = QuabeLor.Business.RegimeEnsinos.RegimeEnsino.GetByID(refRegime);
                return _regime;
            }
            set
            {
                if (value == null)
                {
                    refRegime = 0;
                    _regime = null;
                }
                else
                {
                    refRegime = value.ID;
                    _regime = value;
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns the first item found in the database that matches with the given external id
        /// </summary>
        /// <param name="ExternalID"></param>
        /// <returns></returns>
        public static Turma GetByExternalID(string ExternalID)
        {
            TurmaList l = new TurmaList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            l.SelectByExternalID(ExternalID);
            // Returns null when no class has this external ID.
            return l.FirstOrDefault();
        }

        public static Turma GetByE360ID(string E360ID)
        {
            TurmaList l = new TurmaList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            l.SelectByE360ID(E360ID);
            // Returns null when no class has this ID.
            return l.FirstOrDefault();
        }

        public void TurmaDisciplinasUpdate()
        {
            foreach (QuabeLor.Business.Horarios.TurmaDisciplina item in Disciplinas)
            {
                item.refTurma = TurmaID;
                // Every link is pointed at this class before saving, so links added before the
                // class had an ID are stored against the right row.
                item.UpdateOrInsert();
            }
        }
        public void TurmaDisciplinasDelete()
        {
            if (Disciplinas.Count > 0)
            {
                // The links are deleted but stay in the cached list.
                foreach (QuabeLor.Business.Horarios.TurmaDisciplina item in Disciplinas) item.Delete();
            }
        }
    }
}
