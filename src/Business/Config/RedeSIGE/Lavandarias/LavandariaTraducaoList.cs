/*
 * Loads the translations of one language and looks up texts by key. A language can be selected by
 * object or by ID, where ID 0 means the application's default language. GetTraducao falls back to
 * the key itself, so a caller always gets a string to display, even when no translations are
 * loaded.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.Config.RedeSIGE.Lavandarias
{
    //Lista de Objectos
    public class LavandariaTraducaoList : tblLavandariaTraducaoList<LavandariaTraducao>
    {
        public LavandariaTraducaoList(Sige3Database db) : base(db) { }
        protected override LavandariaTraducao CreateItem(Sige3Database database)
        {
            return new LavandariaTraducao(database);
        }

        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }
        private List<object> GetAsGeneric()
        {
            List<object> ret = new List<object>();
            for (int i = 0; i < this.Count; i++) ret.Add(this[i]);
            return ret;
        }

        public LavandariaTraducaoList Clone()
        {
            return (LavandariaTraducaoList)this.MemberwiseClone();
        }

        public bool Contains(LavandariaTraducao item)
        {
            return (this.IndexOf(item) != -1);
        }



        /// <summary>
        /// Selecciona os registos da base de dados para esta lista
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        public static LavandariaTraducaoList SelectAll(Sige3Database db)
        {
            LavandariaTraducaoList lst = new LavandariaTraducaoList(db);
            lst.SelectAll();
            return lst;
        }


        public int IndexOfID(long ID)
        {
            int index = -1;
            for (int i = 0; i < this.Count && index == -1; i++)
                if (this[i].ID == ID) index = i;
            return index;
        }

        public int IndexOf(LavandariaTraducao item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        public void SelectByLingua(QuabeLor.Business.MultiLanguage.Language lingua)
        {
            // A null language returns early and leaves the list as it was.
            if (lingua == null) return;
            this.SelectRowByLingua(lingua.ID);
        }

        /// <summary>
        /// Selecciona as traduções de uma língua (0 = língua por defeito)
        /// </summary>
        /// <param name="id"></param>
        public void SelectByLinguaID(long id)
        {
            // Zero goes through SelectByLingua with MioApplication.LinguagemDefault, so a null
            // default also selects nothing.
            if (id == 0)
                this.SelectByLingua(MioApplication.LinguagemDefault);
            else
                this.SelectRowByLingua(id);
        }

        /// <summary>
        /// Obtém a tradução de uma chave
        /// </summary>
        /// <param name="chave"></param>
        /// <returns></returns>
        public string GetTraducao(string chave)
        {
            // An empty list returns the key unchanged; for example, GetTraducao("Lavar") gives
            // "Lavar".
            if (this.Count == 0) return chave;

            for (int i = 0; i < this.Count; i++)
            {
                // Exact, case-sensitive match; the first record with the key wins, even if its
                // Traducao is empty.
                if (this[i].Chave == chave) return this[i].Traducao;
            }
            return chave;
        }
    }
}
