/*
 * Holds a collection of access rules and narrows or extends it to decide which rules apply to a
 * user at a given room or access point. FilterBySala, ListaByAcessoPontos and both VerificaHorario
 * overloads change the list in place, walking backwards and removing entries that fail their test.
 * SetRegraEscola and AddUtilizadorPontos add rules and mark them through the AcessoEscola, Pontos
 * and TimeUtilizador members that AcessoRegra holds only in memory. GetRegraUtilizadorParque then
 * picks the user or group link that governs parking entry, and GetLocais, IsTemporario and the
 * Verifica methods answer questions about the rules currently held.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Salas;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Grupos;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.Enums;

namespace QuabeLor.Business.ControloAcessos
{
    public class AcessoRegraList : tblAcessoRegraList<AcessoRegra>
    {
        #region Construtor

        public AcessoRegraList(Sige3Database db)
            : base(db)
        { }

        /// <summary>
        /// Loads the rules linked to the given user during construction, so the list is already
        /// populated when returned.
        /// </summary>
        public AcessoRegraList(Utilizador ut) : this(ut.Database)
        {
            SelectRowByUtilizador(ut.ID);
        }
        public AcessoRegraList(UtilizadorGrupo utg) : this(utg.Database)
        {
            SelectRowByGrupoUtilizador(utg.ID);
        }

        #endregion

        /// <summary>
        /// New list holding the same AcessoRegra objects, so changing an item through either list
        /// affects both, while adding or removing items does not.
        /// </summary>
        public AcessoRegraList Clone()
        {
            AcessoRegraList list = new AcessoRegraList(this.Database);
            foreach (AcessoRegra item in this) list.Add(item);
            return list;
        }

        /// <summary>
        /// Cria uma nova instância em função do motor de base de dados em utilização.
        /// Função invocada nas lista de objectos DB.
        /// </summary>
        /// <param name="database">Sige3Database</param>
        /// <returns>AcessoRegra</returns>
        protected override AcessoRegra CreateItem(Sige3Database database)
        {
            return new AcessoRegra(database);
        }

        public static List<object> AsGenerics
        {
            get
            {
                AcessoRegraList regra = new AcessoRegraList(Sige3AppBase.Database);
                regra.SelectAll();
                // Runs a full query on every read and boxes each rule to object.
                return regra.ConvertAll((AcessoRegra r) => { return (object)r; });
            }
        }
        public new int IndexOfID(long ID)
        {
            int i = -1;
            // Hides the base IndexOfID with a comparison on AcessoRegraID; the loop condition
            // stops at the first match, so with duplicate IDs the lowest index wins, and -1 means
            // none matched.
            for (int k = 0; k < this.Count && i == -1; k++) if (this[k].AcessoRegraID == ID) i = k;
            return i;
        }
        public int IndexOf(AcessoRegra item)
        {
            // Matches by AcessoRegraID rather than reference, so a freshly loaded copy of a rule
            // already in the list is found.
            if (item == null) return -1;
            return IndexOfID(item.AcessoRegraID);
        }

        /// <summary>
        /// Retorna a lista de todos os registos gravados na tabela.
        /// </summary>
        /// <param name="db">Sige3Database</param>
        /// <returns>AcessoRegraList</returns>
        public static AcessoRegraList SelectAll(Sige3Database db)
        {
            AcessoRegraList list = new AcessoRegraList(db);
            list.SelectAll();
            return list;
        }

        /// <summary>
        /// Retorna a lista de registos em que a chave externa é igual ao ID [localid] passado por parametro.
        /// </summary>
        /// <param name="db">Sige3Database</param>
        /// <param name="localid">long</param>
        /// <returns>AcessoRegraList</returns>
        public static AcessoRegraList SelectByLocal(Sige3Database db, long localid)
        {
            AcessoRegraList list = new AcessoRegraList(db);
            list.SelectRowByLocal(localid);
            return list;
        }

        /// <summary>
        /// Retorna a lista de registos em que a chave externa é igual ao ID [salaid] passado por parametro.
        /// </summary>
        /// <param name="db">Sige3Database</param>
        /// <param name="salaid">long</param>
        /// <returns>AcessoRegraList</returns>
        public static AcessoRegraList SelectBySala(Sige3Database db, long salaid)
        {
            AcessoRegraList list = new AcessoRegraList(db);
            list.SelectRowBySala(salaid);
            return list;
        }
        internal bool VerificaPontoAcesso(AcessoPonto ap)
        {
            foreach (AcessoRegra regra in this)
            {
                // True as soon as any rule's access points contain ap.
                if (regra.AcessoPontos.IndexOf(ap) != -1) return true;
            }
            return false;
        }
        internal void VerificaHorario(DateTime dt, Utilizador ut, Sala s)
        {
            AcessoRegraProfiles aur;
            bool remove;
            // Walks from the end so RemoveAt does not shift entries still to be visited. A rule is
            // kept only when at least one of its profiles covers room s, that profile's timetable
            // accepts dt for ut, and LocalExists finds the profile's target among the rule's own
            // points or rooms. Example: three rules where only the middle one passes leave a list
            // of one.
            for (int i = this.Count - 1; i >= 0; i--)
            {
                remove = true;
                for (int j = 0; j < this[i].Profiles.Count; j++)
                {
                    aur = this[i].Profiles[j];
                    if (ExistsProfileSala(s, aur))
                    {
                        if (aur.TimeProfile.VerificaHorarioFuncionamento(dt, ut) && LocalExists(this[i], aur))
                        {
                            remove = false;
                            break;
                        }
                    }
                }
                if (remove) this.RemoveAt(i);
            }
        }

        private bool ExistsProfileSala(Sala s, AcessoRegraProfiles perfil)
        {
            if (perfil == null) return false;
            // A direct room reference decides alone: a non-zero refSala that differs from s
            // returns false without consulting the block.
            if (perfil.refSala!=0)
            {
                if (perfil.refSala == s.ID)
                    return true;
            }
            else
            {
                // With no direct room, the profile matches when s belongs to its room block; a
                // missing block means no match.
                if (perfil.SalaBloco != null && perfil.SalaBloco.Salas.IndexOfID(s.ID) != -1)
                    return true;
            }
            return false;
        }

        private bool SalaExists(AcessoRegra acessoRegra, AcessoRegraProfiles acessoRegraProfiles)
        {
            if (acessoRegraProfiles == null) return false;
            if (acessoRegraProfiles.refSala != 0)
            {
                for (int i = 0; i < acessoRegra.AcessoSalas.Count; i++)
                {
                    if (acessoRegra.AcessoSalas[i].ID == acessoRegraProfiles.refSala) return true;
                }
            }
            else
            {
                for (int i = 0; i < acessoRegra.AcessoSalas.Count; i++)
                {
                    if (acessoRegraProfiles.SalaBloco.Salas.IndexOfID(acessoRegra.AcessoSalas[i].ID) != -1) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same backward removal pass as the room overload, but the profile must cover the access
        /// point, directly or through its point group.
        /// </summary>
        internal void VerificaHorario(DateTime dt, Utilizador ut, AcessoPonto ponto)
        {
            AcessoRegraProfiles aur;
            bool remove;
            for (int i = this.Count - 1; i >= 0; i--)
            {
                remove = true;
                for (int j = 0; j < this[i].Profiles.Count; j++)
                {
                    aur = this[i].Profiles[j];
                    if (ExistsProfilePontoAcesso(ponto, aur))
                    {
                        if (aur.TimeProfile.VerificaHorarioFuncionamento(dt, ut) && LocalExists(this[i], aur))
                        {
                            remove = false;
                            break;
                        }
                    }
                }
                if (remove) this.RemoveAt(i);
            }
        }

        private bool ExistsProfilePontoAcesso(AcessoPonto ponto, AcessoRegraProfiles perfil)
        {
            if (perfil == null) return false;
            // A direct point reference decides alone; the point group is checked only when
            // refAcessoPonto is zero, and a missing group means no match.
            if (perfil.refAcessoPonto != 0)
            {
                if (perfil.refAcessoPonto == ponto.ID)
                    return true;
            }
            else if (perfil.AcessoPontoGrupo != null)
            {
                if (perfil.AcessoPontoGrupo.AcessoPontos.IndexOfID(ponto.ID) != -1)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Only the first non-zero reference, in the order point, point group, room, room block, is
        /// checked against the rule's own points or rooms; all four zero returns false. Example:
        /// refAcessoPonto 0 and refAcessoPontoGrupo 7 return true if any of the rule's points is in
        /// group 7, whatever refSala holds.
        /// </summary>
        private bool LocalExists(AcessoRegra acessoRegra, AcessoRegraProfiles acessoRegraProfiles)
        {
            if (acessoRegraProfiles == null) return false;
            if (acessoRegraProfiles.refAcessoPonto != 0)
            {
                for (int i = 0; i < acessoRegra.AcessoPontos.Count; i++)
                {
                    if (acessoRegra.AcessoPontos[i].ID == acessoRegraProfiles.refAcessoPonto) return true;
                }
            }
            else if (acessoRegraProfiles.refAcessoPontoGrupo != 0)
            {
                for (int i = 0; i < acessoRegra.AcessoPontos.Count; i++)
                {
                    if (acessoRegraProfiles.AcessoPontoGrupo.AcessoPontos.IndexOfID(acessoRegra.AcessoPontos[i].ID) != -1) return true;
                }
            }
            else if (acessoRegraProfiles.refSala != 0)
            {
                for (int i = 0; i < acessoRegra.AcessoSalas.Count; i++)
                {
                    if (acessoRegra.AcessoSalas[i].ID == acessoRegraProfiles.refSala) return true;
                }
            }
            else if (acessoRegraProfiles.refSalaBloco != 0)
            {
                for (int i = 0; i < acessoRegra.AcessoSalas.Count; i++)
                {
                    if (acessoRegraProfiles.SalaBloco.Salas.IndexOfID(acessoRegra.AcessoSalas[i].ID) != -1) return true;
                }
            }
            return false;
        }

        internal void FilterBySala(Sala s)
        {
            // Keeps only rules the room itself lists in AcessoRegras; walking backwards keeps
            // indices valid across removals.
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (s.AcessoRegras.IndexOf(this[i]) == -1)
                {
                    this.RemoveAt(i);
                }
            }
        }

        internal void ListaByAcessoPontos(AcessoPonto ponto)
        {
            // Keeps a rule attached to the point's local or to any ancestor reached through
            // LocalPai and removes the rest. Example: a rule attached only to the grandparent of
            // the point's local survives.
            AcessoLocal al = ponto.Local;
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (al.AcessoRegras.IndexOf(this[i]) == -1)
                {
                    if (!VerificaParent(this[i], al.LocalPai))
                    {
                        this.RemoveAt(i);
                    }
                }
            }
        }

        private bool VerificaParent(AcessoRegra acessoRegra, AcessoLocal acessoLocal)
        {
            // Recursion ends at a null parent with false, or at the first ancestor carrying the
            // rule with true.
            if (acessoLocal == null) return false;
            else if (acessoLocal.AcessoRegras.IndexOf(acessoRegra) == -1)
            {
                return VerificaParent(acessoRegra, acessoLocal.LocalPai);
            }
            else return true;
        }

        internal AcessoLocalList GetLocais()
        {
            // Collects each distinct local of every point of every rule, in first-seen order,
            // skipping ones IndexOf already finds.
            AcessoLocalList list = new AcessoLocalList(Sige3AppBase.Database);
            foreach (AcessoRegra item in this)
            {
                foreach (AcessoPonto ponto in item.AcessoPontos)
                {
                    if (list.IndexOf(ponto.Local) == -1) list.Add(ponto.Local);
                }
            }
            return list;
        }

        internal AcessoRegra IsTemporario(AcessoLocal local)
        {
            foreach (AcessoRegra item in this)
            {
                // With no local, the first temporary rule in list order is returned; with a local,
                // the first temporary rule having a point whose local has the same ID.
                if (local == null && item.Temporario) return item;
                for (int i = 0; i < item.AcessoPontos.Count; i++)
                {
                    if (local != null && item.AcessoPontos[i].Local != null && item.AcessoPontos[i].Local.ID == local.ID && item.Temporario) return item;
                }
            }
            return null;
        }

        public bool VerificaLocais(AcessoPonto ponto)
        {
            // Compares point IDs, so another instance of the same point still matches; a null
            // point gives false.
            if (ponto == null) return false;
            for (int i = 0; i < this.Count; i++)
            {
                for (int j = 0; j < this[i].AcessoPontos.Count; j++)
                {
                    if (this[i].AcessoPontos[j].ID == ponto.ID) return true;
                }
            }
            return false;
        }

        internal void SetRegraEscola(bool usaregraescola, long regraid)
        {
            // Does nothing when the school rule is not in use or no rule exists with regraid. A
            // rule missing from the list is added flagged AcessoEscola; one already present has
            // its existing entry flagged instead, so it is not duplicated.
            if (!usaregraescola) return;
            AcessoRegra acessoRegraE = AcessoRegra.GetByID(this.Database, regraid);
            
            if (acessoRegraE != null && this.IndexOf(acessoRegraE) == -1)
            {
                acessoRegraE.AcessoEscola = true;
                this.Add(acessoRegraE);
            }
            else if (acessoRegraE != null)
            {
                int i = IndexOfID(regraid);
                this[i].AcessoEscola = true;
            }
        }

        internal bool IsAcessoEscola(AcessoPonto ponto)
        {
            if (ponto == null) return false;
            for (int i = 0; i < this.Count; i++)
            {
                // Only rules flagged by SetRegraEscola count; true when one of them includes the
                // point.
                if(this[i].AcessoEscola)
                {
                    if(this[i].AcessoPontos.IndexOf(ponto)!=-1)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// LU.1008.06
        /// Verifica se pode entrar no Parque e qual a Regra atribuida ao Utilizador e Produto
        /// </summary>
        /// <param name="ut"></param>
        /// <returns></returns>
        internal object GetRegraUtilizadorParque(Utilizador ut)
        {
            // Scans rules in list order, and reaching a temporary rule ends the search with null.
            // For each rule the user's own links are checked before the group links: the link
            // found by IndexOfNomalPre is returned at once, or null when its product type is Pos.
            // Otherwise the first non-null GetPosPago result is kept as a fallback and returned
            // after the loop. The result is an AcessoRegraUtilizador, an
            // AcessoRegraUtilizadorGrupo or null.
            int index = 0;
            
            AcessoRegraUtilizador ARUPos = null;
            AcessoRegraUtilizadorGrupo ARUGPos = null;



            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Temporario)
                    return null;

                AcessoRegraUtilizadorList aul = new AcessoRegraUtilizadorList(Sige3AppBase.Database);

                aul.SelectByRegraUtilizador(this[i], ut);

                if (aul.Count != 0)
                {
                    index = aul.IndexOfNomalPre();

                    if (index != -1)
                    {
                        if (aul[index].tipoproduto == ParqueProdutoTipos.Pos)
                            return null;
                        return aul[index];
                    }
                    else
                    {
                        // Once either fallback is set, no later rule or group link can replace it.
                        if (ARUGPos == null && ARUPos == null)
                            ARUPos = aul.GetPosPago();
                    }
                }


                AcessoRegraUtilizadorGrupoList agul = new AcessoRegraUtilizadorGrupoList(Sige3AppBase.Database);

                agul.SelectByRegraUtilizador(this[i], ut);

                if (agul.Count != 0)
                {
                    index = agul.IndexOfNomalPre();
                    if (index != -1)
                    {
                        if (agul[index].tipoproduto == ParqueProdutoTipos.Pos)
                            return null;
                        return agul[index];
                    }
                    else
                    {
                        if (ARUGPos == null && ARUPos == null)
                            ARUGPos = agul.GetPosPago();
                    }
                }
            }

            if (ARUPos != null) return ARUPos;
            if (ARUGPos != null) return ARUGPos;

            return null;
        }

        internal QuabeLor.Types.Enums2.AccessTypes GetLastMovimentoUser(AcessoLocal al, long userid, DateTime data)
        {
            object lastWarp = Sige3AppBase.Database.PropertiesProvider.GetLastMovimentoUser(al.ID, userid, data);
            // No recorded movement, null or database null, counts as Output, so an inferred
            // direction then becomes Input.
            if (lastWarp == null || lastWarp == DBNull.Value) return QuabeLor.Types.Enums2.AccessTypes.Output;
            return (QuabeLor.Types.Enums2.AccessTypes)lastWarp;
        }

        internal void AddUtilizadorPontos(QuabeLor.Business.Utilizadores.Utilizador ut, QuabeLor.Types.Enums2.AccessTypes io, AcessoPonto ponto)
        {
            if (ut == null) return;
            if (ponto == null) return;
            // Without a card an Undefined direction stays Undefined and the loop below adds
            // nothing; with a card the direction is the opposite of the last movement at the
            // point's local.
            if (io == QuabeLor.Types.Enums2.AccessTypes.Undefined)
            {
                if (ut.Cartao != null)
                {
                    if (GetLastMovimentoUser(ponto.Local, ut.ID, Sige3AppBase.Now) == QuabeLor.Types.Enums2.AccessTypes.Input) io = QuabeLor.Types.Enums2.AccessTypes.Output;
                    else io = QuabeLor.Types.Enums2.AccessTypes.Input;
                }
            }
            AcessoTimeUtilizadorList atul = new AcessoTimeUtilizadorList(Sige3AppBase.Database);
            // Each valid time-usage record of the user may contribute its rule, flagged Pontos and
            // linked to that record through TimeUtilizador.
            atul.SelectRowByUtilizadorAcessosValidos(ut.ID);
            AcessoRegra regra;
            for (int i = 0; i < atul.Count; i++)
            {
                // On entry a rule is added only while uses remain: Quantidade 10 with
                // QuantidadeActual 9 adds it, 10 with 10 does not.
                if (io == QuabeLor.Types.Enums2.AccessTypes.Input && atul[i].Quantidade > atul[i].QuantidadeActual)
                {
                    regra = atul[i].Regra;
                    regra.Pontos = true;
                    regra.TimeUtilizador = atul[i];
                    this.Add(regra);
                }
                else if (io == QuabeLor.Types.Enums2.AccessTypes.Output)
                {

                    // On exit with every use consumed, the rule is added only when the user has a
                    // card and the first local record for this local has AcessoTipo 1 and the same
                    // rule; with uses left it is added without further checks.
                    if (atul[i].Quantidade == atul[i].QuantidadeActual)
                    {
                        if (ut.Cartao != null)
                        {
                            AcessoLocalUtilizadorList alul = new AcessoLocalUtilizadorList(Sige3AppBase.Database);
                            alul.SelectRowByUtilizadorLocal(ut.ID, ponto.refAcessoLocal);
                            if (alul.Count > 0 && alul[0].AcessoTipo == 1 && alul[0].refAcessoRegra == atul[i].refAcessoRegra)
                            {
                                regra = atul[i].Regra;
                                regra.Pontos = true;
                                regra.TimeUtilizador = atul[i];
                                this.Add(regra);
                            }
                        }
                        else continue;
                    }
                    else
                    {
                        regra = atul[i].Regra;
                        regra.Pontos = true;
                        regra.TimeUtilizador = atul[i];
                        this.Add(regra);
                    }
                }
            }
        }

        internal static AcessoRegraList SelectByDateTerminal(Sige3Database db, DateTime data, long TerminalID, DateTime datalimite)
        {
            AcessoRegraList list = new AcessoRegraList(db);
            // Builds a list on db and fills it through SelectRowByMxReaderUPD with the terminal ID
            // and both dates.
            list.SelectRowByMxReaderUPD(TerminalID, data, datalimite);
            return list;
        }
    }
}
