/*
 * Keeps one lazily loaded list per list type, keyed by that type, and reloads a list whenever its
 * change-check callback reports updates since the last read. Each TableCacheItem pairs a refresh
 * callback that builds the list with a check callback that is given the last read time. Get and
 * GetCache run initialisation on first use, which empties the registry and runs DoInit on a worker
 * thread, and they wait for that thread before reading; the Internal methods skip both steps.
 * Clear drops every cached list so the next read rebuilds it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Grupos;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Cartoes;
using QuabeLor.Business.Turmas;


namespace QuabeLor.Data
{
    public static class TableCache
    {

        public static bool StopRefresh { get; set; }
        #region Parameters
        /// <summary>
        ///     Dicionario de caches
        ///     a chave é o tipo da lista
        ///     dentro de cada um dos itens temos as listas que iremos refrescar
        /// </summary>
        /// 

        private static Dictionary<Type, ITableCacheItem> Cache = new Dictionary<Type, ITableCacheItem>();

        private static Boolean Inited = false;
        private static QuabeLor.Data.Sige3.PropertiesProvider DB;


        static bool LoadEnd = false;

        #endregion

        #region Methods

        #region Add
        /// <summary>
        /// Registers a loader for list type T; Dictionary.Add throws if T is already registered.
        /// Because Init empties the registry, entries added before the first Get or GetCache call
        /// are discarded when that call runs Init.
        /// </summary>
        public static void Add<T>(Func<DateTime, bool> CheckUpdatesMethod, Func<T> RefreshMethod) where T : IDBEntityListBase
        {
            Cache.Add(typeof(T), new TableCacheItem<T>(RefreshMethod, CheckUpdatesMethod));
        }


        #endregion

        #region Get Instances

        public static T Get<T>() where T : IDBEntityListBase
        {
            // The first call runs Init, which clears the registry and starts the loader thread.
            if (!Inited) Init();

            // aguardar pela thread que carrega os objectos em background


            if (t != null && t.ThreadState == ThreadState.Running)
            {
                // Blocks until the loader thread ends before the cache is read.
                t.Join();
            }

            return InternalGet<T>();
        }

        public static TableCacheItem<T> GetCache<T>() where T : IDBEntityListBase
        {
            if (!Inited) Init();

            // aguardar pela thread que carrega os objectos em background


            if (t != null && t.ThreadState == ThreadState.Running)
            {
                t.Join();
            }
            return InternalGetCache<T>();
        }


        /// <summary>
        /// Reads without initialising or waiting. An unregistered T yields default(T), which is
        /// null for reference types. Reading List may call the refresh callback.
        /// </summary>
        public static T InternalGet<T>() where T : IDBEntityListBase
        {
            ITableCacheItem lst;

            if (Cache.TryGetValue(typeof(T), out lst))
                return (lst as TableCacheItem<T>).List;

            return default(T);

        }

        public static TableCacheItem<T> InternalGetCache<T>() where T : IDBEntityListBase
        {
            ITableCacheItem lst;

            if (Cache.TryGetValue(typeof(T), out lst))
                return lst as TableCacheItem<T>;

            return null;
        }

        /// <summary>
        /// An unregistered type reports true, so callers treat it as needing a reload.
        /// </summary>
        public static bool HaveChanges<T>() where T : IDBEntityListBase
        {
            ITableCacheItem lst;

            if (Cache.TryGetValue(typeof(T), out lst))
                return (lst as TableCacheItem<T>).HaveChanges();

            return true;


        }


        /// <summary>
        /// Returns null both for a null type and for a type that is not registered.
        /// </summary>
        public static ITableCacheItem GetCache(Type item)
        {
            if (item == null)
                return null;

            ITableCacheItem lst;

            Cache.TryGetValue(item, out lst);

            return lst;
        }
        #endregion
        #region Events

        public static void Insert(DBEntityBase<Sige3Database> Item)
        {

        }

        public static void Update(IDBEntityBase Item)
        {

        }

        #endregion

        #endregion

        #region Initiation

        /// <summary>
        /// Sets the flag before clearing, so a later Get does not run this again and wipe the
        /// registrations a second time.
        /// </summary>
        public static void Init()
        {
            Inited = true;
            Cache.Clear();


            t = new Thread(DoInit);
            t.Start();

        }

        /// <summary>
        /// Sets every item's last-read time to one millisecond before now, so the next change check
        /// covers only changes from that point on.
        /// </summary>
        public static void InitDataCache()
        {
            foreach (KeyValuePair<Type, ITableCacheItem> pair in Cache)
            {
                pair.Value.LastUpdate = Sige3AppBase.Now.AddMilliseconds(-1);
            }
        }

        public static void DoInit()
        {
            LoadEnd = true;
        }



        #endregion
        #region Refresh
        /// <summary>
        /// Calls the check with the date and casts its boxed result to int; a positive count means
        /// changes. A result that is not a boxed int throws InvalidCastException.
        /// </summary>
        static bool CheckTable(Func<Object, DateTime> func, DateTime dt)
        {
            object o = func(dt);
            return (int)o > 0;
        }

        static Thread t;

        /// <summary>
        /// Setting List to null through the interface stores default(T), so each item reloads on
        /// its next read. The three keyed dictionaries are dropped as well.
        /// </summary>
        public static void Clear()
        {
            var e = Cache.GetEnumerator();

            while (e.MoveNext())
            {
                e.Current.Value.List = null;
            }

            DGrupos = null;
            DTurmas = null;
            DCartoes = null;
        }

        #endregion
        #region Caches

        private static CacheDictionary<UtilizadorGrupos> DGrupos = null;
        private static CacheDictionary<Cartao> DCartoes = null;
        private static CacheDictionary<TurmaUtilizador> DTurmas;
        #endregion

    }

    /// <summary>
    /// Holds one cached list of type T, together with its refresh and change-check callbacks and
    /// the time it was last read.
    /// </summary>
    public class TableCacheItem<T> : ITableCacheItem where T : IDBEntityListBase
    {

        private Dictionary<long, IDBEntityBase> dictionary;

        private T _List;

        public TableCacheItem(Func<T> refreshMethod, Func<DateTime, bool> haveChangesMethod)
        {

            // An early start time makes the first change check cover all history; the null list
            // forces a load anyway.
            LastUpdate = new DateTime(1900, 1, 1);

            RefreshMethod = refreshMethod;
            HaveChangesMethod = haveChangesMethod;
            dictionary = new Dictionary<long, IDBEntityBase>();
        }


        public Func<T> RefreshMethod { get; private set; }

        public Func<DateTime, bool> HaveChangesMethod { get; private set; }

        public DateTime LastUpdate { get; set; }

        public void Refresh()
        {
            _List = default(T);

        }


        public T List
        {
            get
            {
                // The time is taken before any reload, so changes committed while RefreshMethod
                // runs fall after LastUpdate and cause another reload on the next read.
                DateTime date = Sige3AppBase.Now;

                // se a lista tem alterações ou não foi ainda carregada recarrega a lista
                if (HaveChangesMethod(LastUpdate) || _List == null)
                {
                    _List = RefreshMethod();
                }

                // LastUpdate moves forward on every read, whether or not the list was reloaded.
                LastUpdate = date;

                return _List;
            }
            set
            {
                _List = value;
            }
        }

        /// <summary>
        /// Keeps the id index free of duplicates: an id that is already present is left as it is.
        /// </summary>
        private void ItemAdded(IDBEntityBase item)
        {
            if (!dictionary.ContainsKey(item.ID))
                dictionary.Add(item.ID, item);
        }

        /// <summary>
        /// Removing an id that is not present does nothing.
        /// </summary>
        private void ItemRemoved(IDBEntityBase item)
        {

            if (dictionary.ContainsKey(item.ID))
                dictionary.Remove(item.ID);
        }


        /// <summary>
        /// Asks the callback without moving LastUpdate, so this check does not reset the change
        /// window; only reading List does.
        /// </summary>
        public bool HaveChanges()
        {
            return HaveChangesMethod(LastUpdate);
        }


        /// <summary>
        /// Untyped access for code that holds only an ITableCacheItem. A null value stores
        /// default(T); any other value is cast to T, which throws InvalidCastException if it is not
        /// a T.
        /// </summary>
        System.Collections.IEnumerable ITableCacheItem.List
        {
            get
            {
                return List as System.Collections.IEnumerable;
            }
            set
            {
                if (value == null)
                    List = default(T);

                else
                    List = (T)value;
            }
        }
    }

}
