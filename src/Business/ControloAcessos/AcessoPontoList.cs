/*
 * Holds AcessoPonto collections loaded through a related object (group, CAN card, Ethernet
 * network, MxReader, rule, local, posto or terminal) or narrowed in place by filters. Each
 * constructor runs one query. The static helpers return a new list, and most give an empty list
 * for a null argument. The filter methods walk the list from the end, so RemoveAt never skips the
 * element that follows a removed one.
 */
using System;
using System.Collections.Generic;


using QuabeLor;
using QuabeLor.Sige3.Business;

using QuabeLor.Business;
using QuabeLor.Business.Config.RedeSIGE.RedesCan;
using QuabeLor.Business.Config.RedesEthernet;

using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.MxReaders;
using QuabeLor.Business.Biometria;

namespace QuabeLor.Business.ControloAcessos
{
    public class AcessoPontoList : tblAcessoPontoList<AcessoPonto>
    {
        public AcessoPontoList(Sige3Database db) : base(db) { }

        public AcessoPontoList(AcessoPontoGrupo grupo)
            : this(grupo.Database)
        {
            SelectByGrupo(grupo);
        }

        public AcessoPontoList(RedeCanCard rcc)
            : this(rcc.Database)
        {
            SelectByRedeCanCard(rcc);
        }

        public AcessoPontoList(RedeEthernet re)
            : this(re.Database)
        {
            SelectByRedeEthernet(re);
        }

        public AcessoPontoList(MxReader re)
            : this(re.Database)
        {
            SelectByMxReader(re);
        }

        /// <summary>
        /// A null card leaves the list empty; the Ethernet and MxReader selectors below work the
        /// same way.
        /// </summary>
        void SelectByRedeCanCard(RedeCanCard rcc)
        {
            if (rcc == null) return;
            SelectRowByRedeCanCard(rcc.ID);
        }

        void SelectByRedeEthernet(RedeEthernet re)
        {
            if (re == null) return;
            SelectRowByRedeEthernet(re.ID);
        }

        void SelectByMxReader(MxReader re)
        {
            if (re == null) return;
            SelectRowByMxReader(re.ID);
        }
        #region overrides

        public new AcessoPontoList Clone()
        {
            // Creates a new list on the same database that shares the same AcessoPonto objects.
            AcessoPontoList apl = new AcessoPontoList(Database);
            apl.AddRange(this);
            return apl;
        }

        public void SelectByGrupo(AcessoPontoGrupo grupo)
        {
            // Clears the list first, so a repeated call replaces its contents; a null group leaves
            // the list empty.
            Clear();
            if (grupo == null) return;

            SelectRowByGrupo(grupo.AcessoPontoGrupoID);
        }

        public static AcessoPontoList SelectAll(Sige3Database db)
        {
            AcessoPontoList ul = new AcessoPontoList(db);
            ul.SelectAll();

            return ul;
        }

        public static AcessoPontoList SelectPontosByRegra(Sige3Database database, AcessoRegra ar)
        {
            AcessoPontoList apl = new AcessoPontoList(database);
            if (ar == null) return apl;
            apl.SelectRowByAcessoRegra(ar.ID);

            return apl;
        }

        public static AcessoPontoList SelectPontosByLocal(Sige3Database database, AcessoLocal al)
        {
            AcessoPontoList apl = new AcessoPontoList(database);
            if (al == null) return apl;
            apl.SelectRowByAcessoLocal(al.ID);

            return apl;
        }

        /// <summary>
        /// Collects the points of every AcessoLocal whose establishment matches ID, grouped by
        /// local in the order the locals are returned. Nothing in this list is read or changed.
        /// </summary>
        public AcessoPontoList SelectPontosByRefLocal(long ID)
        {
            AcessoLocalList als = new AcessoLocalList(Sige3AppBase.Database);
            als.SelectRowbyEstablecimento(ID);

            AcessoPontoList apl = new AcessoPontoList(Sige3AppBase.Database);

           

            als.ForEach(al => apl.AddRange(al.AcessoPontos));

            return apl;
        }

        protected override AcessoPonto CreateItem(Sige3Database database)
        {
            return new AcessoPonto(database);
        }

        /// <summary>
        /// Drops each point whose time profile rejects dt. Precondition: every point has a
        /// PerfilHorario, because it is dereferenced without a null check.
        /// </summary>
        internal void VerificaHorarioFuncionamento(DateTime dt)
        {
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (this[i].PerfilHorario.VerificaHorarioFuncionamento(dt) == false)
                {
                    this.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Keeps only the points that Regras.VerificaPontoAcesso accepts.
        /// </summary>
        internal void ExiteNasRegras(AcessoRegraList Regras)
        {
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (Regras.VerificaPontoAcesso(this[i]) == false)
                {
                    this.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Removes the points already present in the given profiles. For example, points A, B and C
        /// with B in the profiles leave A and C.
        /// </summary>
        public void FilterByRegraProfiles(AcessoRegraProfilesList AcessoRegraProfiles)
        {
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (AcessoRegraProfiles.IndexOfPonto(this[i]) != -1)
                {
                    this.RemoveAt(i);
                }
            }
        }

        public static AcessoPontoList SelectPontosByPorteiroPosto(Sige3Database database, Posto p)
        {
            AcessoPontoList apl = new AcessoPontoList(database);
            if (p == null) return apl;
            apl.SelectRowPorteiroByPosto(p.ID);

            return apl;
        }

        public static AcessoPontoList SelectPontosByGrupoRegistosUtilizador(long p)
        {
            AcessoPontoList apl = new AcessoPontoList(Sige3AppBase.Database);

            apl.SelectPontosByGrupoRegistoUtilizador(p);

            return apl;
        }

        internal static AcessoPonto GetByTerminal(long id)
        {
            AcessoPontoList apl = new AcessoPontoList(Sige3AppBase.Database);

            apl.SelectRowByBTerminal(id);

            // Returns the first match, or null when no point uses that terminal.
            if (apl.Count == 0) return null;

            return apl[0];
        }

        #endregion

        #region items definition

        /// <summary>
        /// For each point, clears its terminals, then marks the point deleted and updates it;
        /// Update results are not checked.
        /// </summary>
        public void ClearTerminais()
        {
            for (int i = 0; i < this.Count; i++)
            {
                this[i].Terminais.ClearTerminais();
                this[i].deleted = Deleteds.Deleted;
                this[i].Update();
            }
        }

        /// <summary>
        /// Returns the same list as SelectPontosByLocal on the application database, typed as a
        /// non-generic IList.
        /// </summary>
        public static System.Collections.IList GetByLocal(AcessoLocal p)
        {
            return SelectPontosByLocal(Sige3AppBase.Database, p);
        }

        internal bool HasBiometric()
        {
            // Stops at the first point that has a biometric terminal; an empty list gives false.
            for (int i = 0; i < Count; i++)
            {
                if (this[i].BioTerminal != null) return true;
            }

            return false;
        }

        public static AcessoPontoList GetByTerminalLivre(QuabeLor.Data.Sige3.BioTerminal terminal)
        {
            AcessoPontoList aplist = new AcessoPontoList(Sige3AppBase.Database);
            aplist.SelectRowByBTerminalLivre(terminal.ID);
            
            return aplist;
        }

        #endregion
    }
}
