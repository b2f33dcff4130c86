/*
 * Holds a collection of grading periods, built on the generated tblNotasPeriodoList, plus static
 * helpers that find or create a period along with its supporting records. GetOrCreateByNumero and
 * GetOrCreateByNome each ensure a period, a period profile named after the regime type, a
 * publication profile named Perfil plus the type, and an inactive publication that links the
 * period to that profile. Periods and publications come from static lists that are loaded once per
 * process and extended as new rows are inserted. Profiles are read from the database on every
 * call.
 */
#region Referências

using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Strings;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Turmas;
using QuabeLor.Business.Documentos;
using QuabeLor.Types.Enums;
using QuabeLor.Business.Utilizadores;
#endregion

namespace QuabeLor.Business.NotasFaltas
{
    public class NotasPeriodoList : QuabeLor.Data.Sige3.tblNotasPeriodoList<NotasPeriodo>
    {
        public NotasPeriodoList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
        }
        protected override NotasPeriodo CreateItem(Sige3Database database)
        {
            return new NotasPeriodo(database);
        }

        /// <summary>
        /// Obtém a lista como genérica
        /// </summary>
        public List<object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }
        /// <summary>
        /// Obtém a lista como genérica
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> lista = new List<object>();
            for (int i = 0; i < Count; i++)
                lista.Add(this[i]);

            return lista;
        }

        #region Métodos

        public NotasPeriodoList Clone()
        {
            return (NotasPeriodoList)this.MemberwiseClone();
        }

        public bool Contains(NotasPeriodo item)
        {
            return (IndexOf(item) != -1);
        }
        public int IndexOf(NotasPeriodo cp)
        {
            if (cp == null)
                return -1;
            else
                return IndexOfID(cp.ID);
        }
        public int IndexOfID(long ID)
        {
            int index = -1;
            for (int i = 0; i < Count && index == -1; i++)
                if (this[i].ID == ID) index = i;

            return index;
        }

        #endregion

        public static NotasPeriodoList GetAll(QuabeLor.Data.Sige3.Sige3Database database)
        {
            var ln = new NotasPeriodoList(database);
            ln.SelectAll();
            return ln;
        }


        /// <summary>
        /// A null profile leaves the list untouched instead of loading anything.
        /// </summary>
        public void SelectByPerfil(NotasPerfilPeriodo Perfil)
        {
            if (Perfil == null)
                return;
            SelectByrefNotasPerfilPeriodo(Perfil.ID);
        }


        #region OrCreate

        /// <summary>
        /// Shared, process-wide caches loaded on first use. New periods and publications are added
        /// to them, so later calls find them without querying again; rows added by other means
        /// after the first load are not seen.
        /// </summary>
        static NotasPeriodoList lista;
        static NotasPublicacaoList publicacoes;
        public static NotasPeriodo GetOrCreateByNumero(TipoRegimes tipo, string numeroDoModulo)
        {
            // One period per number: "Modulos <number>" for Modular, otherwise number, suffix and
            // period word.
            string nome = tipo == TipoRegimes.Modular ? Strings.MioResources.Modulos + " " + numeroDoModulo : numeroDoModulo + Strings.MioResources.Sufixo_numero + " " + Strings.MioResources.Periodo;

            if (lista == null)
            {
                lista = new NotasPeriodoList(Sige3AppBase.Database);
                lista.SelectAll();
            }

            // The period is added to the cache before Insert, so it is already in the cache even
            // if the insert does not save it.
            NotasPeriodo per = lista.Find(np => np.Nome == nome);
            if (per == null)
            {
                per = new NotasPeriodo(Sige3AppBase.Database);
                per.Nome = nome;
                per.refNotasPerfilPeriodo = GetPerfilPeriodoID(tipo);
                lista.Add(per);
                per.Insert();
            }

            if (publicacoes == null)
            {
                publicacoes = new NotasPublicacaoList(Sige3AppBase.Database);
                publicacoes.SelectAll();
            }

            NotasPerfilPublicacaoList lpub = new NotasPerfilPublicacaoList(Sige3AppBase.Database);
            lpub.SelectAll();
            // The publication profile is looked up by its resource-built name on each call, and
            // created if it is missing, because no cache is kept for it.
            NotasPerfilPublicacao pubi = lpub.Find(p => p.Nome == Strings.MioResources.Perfil + " " + tipo.ToString());
            if (pubi == null)
            {
                pubi = new NotasPerfilPublicacao(Sige3AppBase.Database);
                pubi.Nome = Strings.MioResources.Perfil + " " + tipo.ToString();
                pubi.Insert();
            }

            // A publication is reused only when both the name and the period ID match, so the same
            // name under a different period gets its own publication.
            NotasPublicacao pub = publicacoes.Find(p => p.Nome == nome && p.reflNotasPeriodo == per.ID);
            if (pub == null)
            {
                pub = new NotasPublicacao(Sige3AppBase.Database);
                pub.Nome = nome;
                pub.Activo = false; // publicar: obrigatoriamente falso pois utilizador disse o contrário
                pub.Data = Sige3AppBase.Now;
                pub.reflNotasPeriodo = per.ID;
                pub.refNotasPerfilPublicacao = pubi.ID;

                publicacoes.Add(pub);
                pub.Insert();
            }

            return per;
        }

        /// <summary>
        /// Same steps as GetOrCreateByNumero, but the caller supplies the period name directly
        /// instead of it being built from a number.
        /// </summary>
        public static NotasPeriodo GetOrCreateByNome(TipoRegimes tipo, string nome)
        {
            if (lista == null)
            {
                lista = new NotasPeriodoList(Sige3AppBase.Database);
                lista.SelectAll();
            }

            NotasPeriodo per = lista.Find(np => np.Nome == nome);
            if (per == null)
            {
                per = new NotasPeriodo(Sige3AppBase.Database);
                per.Nome = nome;
                per.refNotasPerfilPeriodo = GetPerfilPeriodoID(tipo);
                lista.Add(per);
                per.Insert();
            }

            if (publicacoes == null)
            {
                publicacoes = new NotasPublicacaoList(Sige3AppBase.Database);
                publicacoes.SelectAll();
            }

            NotasPerfilPublicacaoList lpub = new NotasPerfilPublicacaoList(Sige3AppBase.Database);
            lpub.SelectAll();

            NotasPerfilPublicacao pubi = lpub.Find(p => p.Nome == Strings.MioResources.Perfil + " " + tipo.ToString());
            if (pubi == null)
            {
                pubi = new NotasPerfilPublicacao(Sige3AppBase.Database);
                pubi.Nome = Strings.MioResources.Perfil + " " + tipo.ToString();
                pubi.Insert();
            }

            // Like GetOrCreateByNumero, this matches by name and period ID and sets
            // reflNotasPeriodo on the new publication.
            NotasPublicacao pub = publicacoes.Find(p => p.Nome == nome && p.reflNotasPeriodo == per.ID);
            if (pub == null)
            {
                pub = new NotasPublicacao(Sige3AppBase.Database);
                pub.Nome = nome;
                pub.Activo = false; // publicar: obrigatoriamente falso pois utilizador disse o contrário
                pub.Data = Sige3AppBase.Now;
                pub.reflNotasPeriodo = per.ID;
                pub.refNotasPerfilPublicacao = pubi.ID;

                publicacoes.Add(pub);

                pub.Insert();
            }

            return per;
        }
        /// <summary>
        /// The period profile is identified by the regime type name alone: it is loaded from the
        /// full profile list and inserted when missing, and its ID is returned for the new period.
        /// </summary>
        private static long GetPerfilPeriodoID(TipoRegimes tipo)
        {
            NotasPerfilPeriodoList pLista = new NotasPerfilPeriodoList(Sige3AppBase.Database);
            pLista.SelectAll();
            NotasPerfilPeriodo per = pLista.Find(p => p.Nome == tipo.ToString());
            if (per == null)
            {
                per = new NotasPerfilPeriodo(Sige3AppBase.Database);
                per.Nome = tipo.ToString();
                per.Insert();
            }
            return per.ID;
        }

        /// <summary>
        /// A null profile gives an empty list, because SelectByPerfil ignores null.
        /// </summary>
        public static NotasPeriodoList GetByPerfil(NotasPerfilPeriodo perfil)
        {
            NotasPeriodoList list = new NotasPeriodoList(Sige3AppBase.Database);
            list.SelectByPerfil(perfil);
            return list;
        }
        /// <summary>
        /// Selects by raw profile ID, without needing a loaded profile object.
        /// </summary>
        public static NotasPeriodoList GetByPerfilID(long id)
        {
            NotasPeriodoList list = new NotasPeriodoList(Sige3AppBase.Database);
            list.SelectByrefNotasPerfilPeriodo(id);
            return list;
        }
        #endregion
    }
}
