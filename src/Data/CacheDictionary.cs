using System;
using System.Collections.Generic;

namespace QuabeLor.Data
{
    /// <summary>
    /// Keyed lookup built once from a list; later changes to that list are not reflected.
    /// </summary>
    public class CacheDictionary<T> : Quabelor.Data.Lexicon<long, T> where T:IDBEntityBase
    {

        /// <summary>
        /// Substitui o construtor a partir de uma lista
        /// faz um dictionary a partir da lista original
        /// </summary>
        /// <param name="list">a lista original</param>
        public CacheDictionary(List<T> list, Func<T, long> keyGetter)
        {
            // keyGetter is called once per item. A null list throws.
            list.ForEach(p => Add(keyGetter(p), p));
        }

        /// <summary>
        /// Procura os itens associados a uma chave
        /// caso não encontre nada retorna uma lista vazia
        /// </summary>
        /// <param name="id">chave a procurar</param>
        /// <returns>lista de itens</returns>
        public List<T> Find(long id)
        {
            List<T> _l = new List<T>();
            TryGetValueList(id, out _l);
            // The empty list is new on each call, so adding to it does not change the cache.
            if (_l == null)
                return new List<T>();
            return _l;
        }
    

    }
}
