using System;
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Relatorios.Businesses;

namespace QuabeLor.Business.Relatorios.Campos
{
    public class CampoList : QuabeLor.Data.Sige3.rptCampoList<Campo>, ICampoList
    {
        [NonSerialized] private CampoListBusiness _business;

        public CampoList(Sige3Database db) : base(db)
        {
        }

        /// <summary>
        /// Retorna a lista de Campo como List<object>
        /// </summary>
        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }

        /// <summary>
        /// Builds a new list on every call, so the result is a snapshot; later changes to this list
        /// do not show up in it.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> arr = new List<object>();

            for (int i = 0; i < Count; i++)
                arr.Add(this[i]);

            return arr;
        }

        protected override Campo CreateItem(Sige3Database database)
        {
            return new Campo(database);
        }

        public CampoList Clone()
        {
            // MemberwiseClone is a shallow copy: reference-type fields, including the cached
            // _business, are shared with the original rather than copied.
            return (CampoList) MemberwiseClone();
        }

        public bool Contains(Campo item)
        {
            return !(IndexOf(item) == -1);
        }

        public void SelectByrefGrupo(Int64 id)
        {
            SelectRowByGrupo(id);
        }

        /// <summary>
        /// Retorna o indíce de um item com determinado ID
        /// </summary>
        /// <param name="ID">ID do item</param>
        public int IndexOfID(Int64 ID)
        {
            int r = -1;

            // The loop stops at the first match, so with duplicate IDs the lowest index wins.
            for (int i = 0; i < Count && r == -1; i++)
                if (this[i].ID == ID)
                    r = i;

            return r;
        }

        /// <summary>
        /// Retorna o indíce de um item
        /// </summary>
        /// <param name="item">item que queremos saber o indíce</param>
        public int IndexOf(Campo item)
        {
            if (item == null)
                return -1;

            // Matching is by ID, not by reference, so a different Campo instance with the same ID
            // counts as present. A null item always gives -1.
            return IndexOfID(item.ID);
        }

        ///<summary>
        ///Retorna uma lista de Campos para determinado Relatorio, SEM formatação
        ///</summary>
        public static CampoList SelectByRelatorioID(Sige3Database dB, Int64 id)
        {
            CampoList retorno;
            CampoList list = new CampoList(dB);
            Grupos.GrupoList grupos = new Grupos.GrupoList(dB);
            grupos.SelectByrefRelatorio(id);

            // Runs one query per group. The result keeps the group order, then the field order
            // within each group. A report with no groups gives an empty list.
            foreach (Grupos.Grupo grupo in grupos)
            {
                retorno = new CampoList(dB);
                retorno.SelectByrefGrupo(grupo.ID);
                list.AddRange(retorno);
            }

            return list;
        }

        ///<summary>
        ///Retorna uma lista de CampoS para determinado Grupo, SEM formatação
        ///</summary>
        public static CampoList SelectByGrupoID(Sige3Database dB, Int64 id)
        {
            CampoList retorno = new CampoList(dB);
            retorno.SelectByrefGrupo(id);
            return retorno;
        }

        /// <summary>
        /// Traz uma lista de Campos para determinado relatório, ignorando Chave e campos sem definição de linha
        /// </summary>
        public static CampoList SelectListaByRelatorioID(Sige3Database dB, Int64 id)
        {
            CampoList retorno = SelectByRelatorioID(dB, id);

            // Walks from the end so RemoveAt does not shift items that are still to be checked; a
            // forward loop would skip the item after each removal.
            for (int i = retorno.Count - 1; i >= 0; i--)
            {
                if (retorno[i].Chave || retorno[i].refFontLinha == 0)
                    retorno.RemoveAt(i);
            }

            return retorno;
        }

        /// <summary>
        /// Retorna o indíce do campo pelo numero de ordem (IndexQuery)
        /// </summary>
        internal int IndexOfIndex(int ordem)
        {
            for (int i = 0; i < Count; i++)
            {
                if (ordem == this[i].IndexQuery)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Retorna se o campo é chave, se não for chave retorna 0, se nao existir retorna -1
        /// </summary>
        internal int VerifyIndex(int ordem)
        {
            // The first field with a matching IndexQuery decides the result: 1 if it is a key, 0
            // if it is not. Later fields with the same IndexQuery are never looked at.
            for (int i = 0; i < Count; i++)
            {
                if (ordem == this[i].IndexQuery && this[i].Chave)
                    return 1;
                if (ordem == this[i].IndexQuery && !this[i].Chave)
                    return 0;
            }
            return -1;
        }

        /// <summary>
        /// Traz uma lista de Campos Chaves para determinado grupo
        /// </summary>
        public void SelectChaveByrefGrupo(Int64 id)
        {
            SelectByrefGrupo(id);

            // Removes from the back for the same reason: removing at i leaves every unvisited
            // index below i in place.
            for (int i = Count - 1; i >= 0; i--)
            {
                //Se Campo nao for Chave, removo
                if (!this[i].Chave)
                    RemoveAt(i);
            }
        }
        /// <summary>
        /// Traz uma lista de Campos para determinado grupo, ignorando Chave e campos com definição de linha
        /// </summary>
        public void SelectCampoByrefGrupo(Int64 id)
        {
            SelectByrefGrupo(id);

            // Keeps only non-key fields whose refFontLinha is 0.
            for (int i = Count - 1; i >= 0; i--)
            {
                //Se Campo for Chave ou tiver uma Ref de Fonte de Linha, removo
                if (this[i].Chave || this[i].refFontLinha != 0)
                    RemoveAt(i);
            }
        }
        /// <summary>
        /// Traz uma lista de Campos para determinado grupo, ignorando Chave e campos sem definição de linha
        /// </summary>
        public void SelectListaByrefGrupo(Int64 id)
        {
            SelectByrefGrupo(id);

            // Keeps only non-key fields whose refFontLinha is not 0; this is the reverse of
            // SelectCampoByrefGrupo.
            for (int i = Count - 1; i >= 0; i--)
            {
                //Se Campo for Chave ou nao tiver uma Ref de Fonte de Linha, removo
                if (this[i].Chave || this[i].refFontLinha == 0)
                    RemoveAt(i);
            }
        }
        /// <summary>
        /// Traz uma lista de Campos para determinado grupo, ignorando Chave mas incluindo campos sem definição de linha
        /// </summary>
        public void SelectCamposByrefGrupo(Int64 id)
        {
            SelectByrefGrupo(id);

            for (int i = Count - 1; i >= 0; i--)
            {
                //Se Campo for Chave, removo
                if (this[i].Chave )
                    RemoveAt(i);
            }
        }

        /// <summary>
        /// Retorna os indices dos Campos Chaves
        /// </summary>
        public List<int> GetIndexChave()
        {
            List<int> indices = new List<int>();

            for (int i = 0; i < Count; i++)
            {
                // Collects IndexQuery values, not positions in this list. Use IndexOfIndex to turn
                // one into a position.
                if (this[i].Chave)
                    indices.Add(this[i].IndexQuery);
            }

            return indices;
        }

        public Int32 GetMaxHeight()
        {
            Int32 x = 0;

            for (int i = 0; i < Count; i++)
            {
                // Integer division truncates, so TamanhoLetra 13 gives 6. An empty list returns 0.
                if (this[i].FonteCampo != null && this[i].FonteCampo.TamanhoLetra / 2 > x)
                    x = this[i].FonteCampo.TamanhoLetra / 2;
            }
            return x;
        }


        /// <summary>
        /// Returns the position of the first field whose IndexQuery equals index, or -1 if there is
        /// none.
        /// </summary>
        public int IndexOfCampo(int index)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].IndexQuery == index)
                    return i;
            }
            return -1;
        }

        new public CampoListBusinessBase GetBusiness()
        {
            // Created on first use and then cached. The field is NonSerialized, so after
            // deserialization it is null and gets rebuilt here.
            if (_business == null)
                _business = new CampoListBusiness(this);
            return _business;
        }
    }
}
