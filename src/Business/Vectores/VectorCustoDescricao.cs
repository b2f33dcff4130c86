/*
 * Holds the single record of names and active flags for the cost vector slots, plus a static
 * facade over it. VectorCustoDescricao.Get returns the first stored record, inserting an empty one
 * if the table has none. VectorDesc loads that record once and uses reflection to find how many
 * NomeN and ActiveN properties it has. It caches their values in arrays that callers edit in
 * place, and its Update copies the arrays back into the record and saves it.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;
using System.Reflection;

namespace QuabeLor.Business.Vectores
{
    public class VectorCustoDescricao : tblVectorCustoDesc
    {
        #region Constructor
        public VectorCustoDescricao(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }
        #endregion

        public VectorCustoDescricao Clone()
        {
            return (VectorCustoDescricao)base.MemberwiseClone();
        }

        /// <summary>
        /// Never returns null. On an empty table, a new record with constructor defaults is
        /// inserted and returned, so the first call writes to the database.
        /// </summary>
        public static VectorCustoDescricao Get()
        {
            VectorCustoDescricaoList list = new VectorCustoDescricaoList(Sige3AppBase.Database);
            list.SelectAll();
            if (list.Count > 0)
                return list[0];

            VectorCustoDescricao newRec = new VectorCustoDescricao(list.Database);
            newRec.Insert();
            return newRec;
        }


        public override IDBEntityListBase GetListInstance()
        {
            return new VectorCustoDescricaoList(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }

        #region Safe delete


        public override bool CanDelete()
        {
            return true;
        }
        #endregion

        #region Safe update
        public override bool CanUpdate()
        {
            return true;
        }
        #endregion

        #region Errors
        public override string ErrorMsg()
        {
            return "";
        }
        public override bool NoError
        {
            get { return true; }
        }
        #endregion
    }

    public static class VectorDesc
    {
        #region Statics

        /// <summary>
        /// Loaded once when the type is initialised and shared by every caller; later changes made
        /// elsewhere to the stored row are not seen here.
        /// </summary>
        private static VectorCustoDescricao rec = VectorCustoDescricao.Get(); 
        private static int _count = 0;
        private static String[] _nome;
        private static Boolean[] _active;

        #region Count
        public static int Count
        {
            get 
            {
                return GetCount();
            }
        }

        /// <summary>
        /// Counts properties whose names start with Nome and are longer than four characters, and
        /// those that start with Active and are longer than six, then takes the larger count.
        /// Example: Nome0 to Nome19 and Active0 to Active19 give 20, and a property named just Nome
        /// is not counted. The result is cached only when it is above zero.
        /// </summary>
        private static int GetCount()
        {
            if (_count > 0)
                return _count;

            int n1 = 0;
            int n2 = 0;
            PropertyInfo[] list = rec.GetType().GetProperties();
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i].Name.Length > 4 && list[i].Name.Substring(0, 4) == "Nome")
                    n1++;
                if (list[i].Name.Length > 6 && list[i].Name.Substring(0, 6) == "Active")
                    n2++;
            }
            if (n1 > n2)
                _count = n1;
            else
                _count = n2;

            return _count;
        }
        #endregion

        #region Nome
        public static String[] Nome
        {
            get { return GetNome(); }

        }

        /// <summary>
        /// Entry i holds the value of property Nome followed by i; if that property does not exist,
        /// the slot stays null. The same array is returned on every call, so edits to it persist
        /// until Update.
        /// </summary>
        private static string[] GetNome()
        {
            if (_nome != null)
                return _nome;

            PropertyInfo pisq;
            _nome = new string[Count];
            for (int i = 0; i < Count; i++)
            {
                pisq = rec.GetType().GetProperty("Nome" + i.ToString());
                if (pisq != null)
                    _nome[i] = (String)pisq.GetValue(rec, null);
            }
            return _nome;
        }
        #endregion

        public static Boolean[] Active
        {
            get { return GetActive(); }
        }

        /// <summary>
        /// Same scheme as GetNome; a missing Active property for slot i leaves false.
        /// </summary>
        private static bool[] GetActive()
        {
            if (_active != null)
                return _active;

            PropertyInfo pisq;
            _active = new bool[Count];
            for (int i = 0; i < Count; i++)
            {
                pisq = rec.GetType().GetProperty("Active" + i.ToString());
                if (pisq != null)
                    _active[i] = (Boolean)pisq.GetValue(rec, null);
            }
            return _active;
        }

        /// <summary>
        /// Writes the current Nome and Active arrays into rec and returns the result of rec.Update;
        /// entries that were not edited are written back unchanged.
        /// </summary>
        public static bool Update()
        {
            FillRec();
            return rec.Update();
        }

        private static void FillRec()
        {
            PropertyInfo pisq;
            for (int i = 0; i < Count ; i++) 
            {
                pisq = rec.GetType().GetProperty("Nome" + i.ToString());
                if (pisq != null)
                    pisq.SetValue(rec, Nome[i], null);

                pisq = rec.GetType().GetProperty("Active" + i.ToString());
                if (pisq != null)
                    pisq.SetValue(rec, Active[i], null);
            }
        }


        #endregion
    }
}
