using System;
using System.Collections.Generic;
using System.Data.Common;
using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.NotasFaltas;
using QuabeLor.Sige3.Business;
namespace QuabeLor.Business.PreInscricoes
{
    /// <summary>
    /// Typed list of processing runs, plus the sequence lookup for the next run number.
    /// </summary>
    public class PIProcessamentoList : tblPIProcessamentoList<PIProcessamento>
    {

        #region Methods

        #region Constructors
        public PIProcessamentoList(Sige3Database db): base(db)
        {
        }

        #endregion

        /// <summary>
        /// Create a new item to insert into the collection
        /// </summary>
        /// <returns></returns>
        protected override PIProcessamento CreateItem(Sige3Database database)
        {
            // Create the new item
            return new PIProcessamento(database);
        }

        /// <summary>
        /// Return this Collection as List of System.Object
        /// Usefull for Display Member and Value Member for controls
        /// </summary>
        public List<object> AsGeneric
        {         
            get{
                return GetAsGeneric();
            }
        }

        /// <summary>
        /// A new copy on each call, so the control's list is independent of this collection.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> list = new List<object>();
            for (int i = 0; i < this.Count; i++)
                list.Add(this[i]);
            return list;
        }

        public PIProcessamentoList Clone()
        {
            // Shallow copy that shares the item instances.
            return (PIProcessamentoList)MemberwiseClone();
        }

        public bool Contains(PIProcessamento item)
        {
            return (this.IndexOf(item) != -1);
        }

        public int IndexOfID(long ID)
        {
            int index = -1;
            // The first match wins; -1 when the ID is absent.
            for (int i = 0; i < this.Count && index == -1; i++)
                if (this[i].ID == ID) index = i;
            return index;
        }
        public int IndexOf(PIProcessamento item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        #endregion
        #region static
        /// <summary>
        /// Select all PIProcessamento from the database into a new created PIProcessamentoList
        /// </summary>
        public static PIProcessamentoList SelectAll(Sige3Database db)
        {
            PIProcessamentoList list = new PIProcessamentoList(db);
            list.SelectAll();
            return list;
        }
        /// <summary>
        /// getNextNumeroProcessamento by AnoLectivo
        /// </summary>
        /// <param name="anoLectivo"></param>
        /// <returns></returns>
        public static int GetNextProcessamento(AnoLectivo anoLectivo)
        {
			// -1 signals "no school year", a value that PIProcessamento.CanUpdate rejects as
			// negative.
			if (anoLectivo == null)
				return -1;
            
            // Uses the application-wide database rather than a caller-supplied one.
            object o = Sige3AppBase.Database.PropertiesProvider.NextPIProcessamento(anoLectivo.ID);
            // With no earlier run for the year the result is null or DBNull, so numbering starts
            // at 1; otherwise it is the current value + 1, e.g. 4 gives 5. The cast requires the
            // provider to return a boxed int.
            if (o == null || o.GetType() == typeof(DBNull))
                return 1;
            
            return (int)o+1;
        }
        #endregion
    }
}
