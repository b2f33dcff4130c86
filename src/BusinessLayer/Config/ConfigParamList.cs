/*
 * Holds configuration rows, each a Chave/Valor pair scoped by refPosto and refApp, where 0 on
 * either scope means the row is not tied to a posto or application. Rows are loaded with
 * SelectRowAll2, and SelectRowAll1 is used when that throws; filtering then happens in memory on
 * the loaded list. The lookups return the index of the first matching row, or -1, and differ in
 * which scope columns must be zero or equal. IndexOfChave2 and GetByChavePosto instead choose the
 * most specific row, and the As properties project every row's Valor into a fresh list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Data.Sige3;
using QuabeLor.Business;
using QuabeLor.Business.Config.Aplicacoes;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Sige3.Business;

namespace QuabeLor.BusinessLayer.Config
{
    public class ConfigParamList : corConfigParamList<ConfigParam>
    {
        #region Constructor
        public ConfigParamList(Sige3Database db) : base(db)
        {
        }
        #endregion

        #region IClonable
        /// <summary>
        /// A new list of its own; the items and the database handle are shared with this list.
        /// </summary>
        public ConfigParamList Clone()
        {
            ConfigParamList clone = new ConfigParamList(this.Database);
            clone.AddRange(this);
            return clone;
        }
        #endregion

        protected override ConfigParam CreateItem(Sige3Database database)
        {
            return new ConfigParam(database);
        }

        #region Properties
        public List<object> AsGeneric
        {
            get
            {

                // The list is rebuilt on every read and holds the same rows, in list order.
                return this.GetAsGeneric();
            }
        }
        private List<object> GetAsGeneric()
        {
            List<object> items = new List<object>();
            for (int i = 0; i < this.Count; i++)
                items.Add(this[i]);
            return items;
        }

        public List<Int32> AsInt
        {
            // Each read walks every row and converts it again, so keep the result in a local when
            // it is used more than once.
            get { return this.GetAsInt(); }
        }
        /// <summary>
        /// Each Valor is converted with MioConv.ToInt, and the list keeps the same order and
        /// count as the rows.
        /// </summary>
        private List<Int32> GetAsInt()
        {
            List<Int32> items = new List<Int32>();
            for (int i = 0; i < this.Count; i++)
                items.Add(MioConv.ToInt(this[i].Valor));
            return items;
        }

        public List<long> AsLong
        {
            get { return GetAsLong(); }
        }
        private List<long> GetAsLong()
        {
            List<long> items = new List<long>();
            for (int i = 0; i < this.Count; i++)
                items.Add(MioConv.ToLong(this[i].Valor));
            return items;
        }

        public List<string> AsString
        {
            get { return GetAsString(); }
        }
        private List<string> GetAsString()
        {
            List<string> items = new List<string>();
            for (int i = 0; i < this.Count; i++)
                items.Add(this[i].Valor);
            return items;
        }
        #endregion

        public void SelectByChave(string chave)
        {
            // Any exception from SelectRowAll2 is swallowed and SelectRowAll1 is tried, so the
            // cause of the first failure is lost; an exception from the fallback reaches the
            // caller.
            try { this.SelectRowAll2(); }
            catch { this.SelectRowAll1(); }
            // The loop runs backwards so that RemoveAt only shifts rows already visited; with
            // Count 3, removing index 2 and then 1 leaves index 0 untouched. Rows of every scope
            // that match chave are kept.
            for (int i = this.Count - 1; i >= 0; i--)
                if (0 != MioCompare.String(chave, this[i].Chave))
                    this.RemoveAt(i);
        }

        public int IndexOfChave(string chave)
        {
            int iPosicao = -1;
            // The loop stops at the first match, so with duplicate global keys the earliest row in
            // list order wins.
            for (int i = 0; i < this.Count && iPosicao == -1; i++)
                if (this[i].refPosto == 0 && this[i].refApp == 0)
                    if (0 == MioCompare.String(chave, this[i].Chave))
                        iPosicao = i;
            return iPosicao;
        }

        /// <summary>
        /// Value must also match, so this answers whether this exact key and value pair exists for
        /// the posto.
        /// </summary>
        internal int IndexOfChavePosto(Posto posto, string chave, string value)
        {
            // A null posto gives -1 at once; there is no fallback to global rows.
            if (posto == null)
                return -1;

            int iPosicao = -1;
            for (int i = 0; i < this.Count && iPosicao == -1; i++)
                if (posto.PostoID == this[i].refPosto && this[i].refApp == 0)
                    if (0 == MioCompare.String(chave, this[i].Chave))
                        if (0 == MioCompare.String(value, this[i].Valor))
                            iPosicao = i;
            return iPosicao;
        }

        public int IndexOfChavePosto(Posto posto, string chave)
        {
            if (posto == null)
                return -1;

            int iPosicao = -1;
            // Only rows with refApp 0 are considered, so a row tied to both this posto and an
            // application is not found here.
            for (int i = 0; i < this.Count && iPosicao == -1; i++)
                if (posto.PostoID == this[i].refPosto && this[i].refApp == 0)
                    if (0 == MioCompare.String(chave, this[i].Chave))
                        iPosicao = i;
            return iPosicao;
        }

        public int IndexOfChaveApp(Aplicacao app, string chave)
        {
            if (app == null)
                return -1;

            int iPosicao = -1;
            // Only rows with refPosto 0 qualify, mirroring IndexOfChavePosto for the application
            // scope.
            for (int i = 0; i < this.Count && iPosicao == -1; i++)
                if (app.AplicacaoID == this[i].refApp && this[i].refPosto == 0)
                    if (0 == MioCompare.String(chave, this[i].Chave))
                        iPosicao = i;
            return iPosicao;
        }

        internal int IndexOfChavePostoApp(Posto posto, Aplicacao app, string chave, string value)
        {
            if (posto == null)
                return -1;
            if (app == null)
                return -1;

            int iPosicao = -1;
            // Both ids must match exactly, so an app whose AplicacaoID is 0 also matches rows tied
            // to the posto alone.
            for (int i = 0; i < this.Count && iPosicao == -1; i++)
                if (posto.PostoID == this[i].refPosto && app.AplicacaoID == this[i].refApp)
                    if (0 == MioCompare.String(chave, this[i].Chave))
                        if (0 == MioCompare.String(value, this[i].Valor))
                            iPosicao = i;
            return iPosicao;
        }

        public int IndexOfChavePostoApp(Posto posto, Aplicacao app, string chave)
        {
            if (posto == null)
                return -1;
            if (app == null)
                return -1;

            int iPosicao = -1;
            for (int i = 0; i < this.Count && iPosicao == -1; i++)
                if (posto.PostoID == this[i].refPosto && app.AplicacaoID == this[i].refApp)
                    if (0 == MioCompare.String(chave, this[i].Chave))
                        iPosicao = i;
            return iPosicao;
        }

        #region IndexOfChave2
        /// <summary>
        ///     Chaves:
        ///     1 - AppID=0 && PostoID=0
        ///     2 - AppID>0 && PostoID=0
        ///     3 - AppID=0 && PostoID>0
        ///     4 - AppID>0 && PostoID>0
        /// </summary>
        public int IndexOfChave2(Posto posto, Aplicacao app, string chave)
        {
            // A null posto or app counts as id 0, so only rows unscoped on that side can match it.
            long postoID;

            if (posto == null)
                postoID = 0;
            else
                postoID = posto.PostoID;
            long appID;
            if (app == null)
                appID = 0;
            else
                appID = app.AplicacaoID;

            //// AppID=0 && PostoID=0
            int rst = -1;
            // position ranks the row held in rst: 0 for none, 1 for global, 2 for app, 3 for posto
            // and 4 for both; each check below only ever raises it.
            int position = 0;
            for (int i = 0; i < this.Count; i++)
            {
                // Here the key uses ordinal equality, unlike the other lookups in this class,
                // which go through MioCompare.String.
                if (chave == this[i].Chave)
                {
                    // Example with chave X: row 0 is global, row 1 is posto 5 and app 0, row 2 is
                    // app 7 and posto 0. For posto 5 and app 7, row 0 sets position 1, row 1 sets
                    // position 3, and row 2 cannot lower it, so 1 is returned. Posto rows beat app
                    // rows whatever their order.
                    if (position < 1 && this[i].refApp == 0 && this[i].refPosto == 0)
                    {
                        position = 1;
                        rst = i;
                    }
                    // When appID is 0 this also matches a global row, which then takes position 2
                    // directly.
                    if (position < 2 && appID == this[i].refApp && this[i].refPosto == 0)
                    {
                        position = 2;
                        rst = i;
                    }
                    if (position < 3 && postoID == this[i].refPosto && this[i].refApp == 0)
                    {
                        position = 3;
                        rst = i;
                    }
                    // With both ids 0, the first global row with the key satisfies this check and
                    // is returned at once.
                    if (position < 4 && appID == this[i].refApp && postoID == this[i].refPosto)
                    {
                        position = 4;
                        rst = i;
                        // Position 4 is the highest rank, so no later row can replace this one.
                        return i;
                    }
                }
            }
            return rst;
        }
        #endregion

        public static ConfigParamList SelectAll(Sige3Database db)
        {
            ConfigParamList rst = new ConfigParamList(db);
            // The same fallback as in SelectByChave, with the same loss of the first exception.
            try { rst.SelectRowAll2(); }
            catch { rst.SelectRowAll1(); }
            return rst;
        }

        internal int IndexOfChaveApp(Aplicacao app, string chave, string value)
        {
            if (app == null)
                return -1;

            int iPosicao = -1;
            for (int i = 0; i < this.Count && iPosicao == -1; i++)
                if (app.AplicacaoID == this[i].refApp && this[i].refPosto == 0)
                    if (0 == MioCompare.String(chave, this[i].Chave))
                        if (0 == MioCompare.String(value, this[i].Valor))
                            iPosicao = i;
            return iPosicao;
        }

        internal int IndexOfChave(string chave, string value)
        {
            int iPosicao = -1;
            // The first global row whose key and value both match is returned.
            for (int i = 0; i < this.Count && iPosicao == -1; i++)
                if (this[i].refPosto == 0 && this[i].refApp == 0)
                    if (0 == MioCompare.String(chave, this[i].Chave))
                        if (0 == MioCompare.String(value, this[i].Valor))
                            iPosicao = i;
            return iPosicao;
        }

        /// <summary>
        /// Verifica se o Campo valor tem o valor passado por parâmetro.
        /// </summary>
        /// <param name="p">Valor do campo para testar-se com.</param>
        /// <returns>Sempre que nenhuma linha tenha o parâmetro valor igual p somente retorna false, caso contrário true.</returns>
        internal bool ValorIs(long p)
        {
            // Valor is compared with the decimal text of p using plain string equality, so a
            // stored "05" does not match 5. An empty list gives false.
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Valor == p.ToString())
                    return true;
            }
            return false;
        }

        public static ConfigParam GetByChave(string p)
        {
            // The lookup runs on the application-wide Sige3AppBase.Database, not on a caller's
            // handle.
            ConfigParamList items = new ConfigParamList(Sige3AppBase.Database);
            //apenas seleccionar por chaves
            items.SelectByChave(p);
            // The result is null when no row has the key. Otherwise it is the first loaded row,
            // which may be scoped to any posto or application, since SelectByChave keeps every
            // scope.
            return items.FirstOrDefault();
        }

        public static ConfigParam GetByChavePosto(string chave, long postoID)
        {
            ConfigParamList items = new ConfigParamList(Sige3AppBase.Database);
            //apenas seleccionar por chaves
            items.SelectByChave(chave);
            // apagar as que não são do posto
            items.RemoveAll(p => p.refPosto != postoID && p.refPosto != 0);
            // Rows for other applications are dropped, keeping those of the running application
            // and app-neutral rows. The ordering below sorts true before false and is stable, so
            // among equally specific rows the first loaded wins.
            items.RemoveAll(p => p.refApp != MioApplication.Aplicacao.ID && p.refApp != 0);
            // The most specific row wins, as in IndexOfChave2: posto and app, posto, app, global.
            return items.OrderByDescending(p => p.refPosto != 0).ThenByDescending(p => p.refApp != 0).FirstOrDefault();
        }

    }
}
