/*
 * Holds one row with an integer tempo and a date, built on DBEBase instead of DBEntityBase, so it
 * has no ID, deleted or audit fields. InitFromReader fills both fields by column index.
 * FillProperties and FillTypes describe the same two values as parallel name and type lists, where
 * index n of one matches index n of the other.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3 {

    [Serializable]
    public abstract class tblRelogioDias : DBEBase<Sige3Database> {
        private Int32 _tempo = 0;
        /// <summary>
        /// Starts at 1 Jan 1800 until a row is loaded or the property is set.
        /// </summary>
        private DateTime _data = new DateTime(1800, 1, 1, 0, 0, 0);
        
        public tblRelogioDias(Sige3Database Database) : base(Database) { }
        
        //-------------------------------
        /// <summary>
        /// Propriedade que representa o Campo tempo [int]. 
        /// </summary>
        public virtual Int32 tempo {
            get { return _tempo; }
            set { _tempo = value; }
        }

        //-------------------------------
        /// <summary>
        /// Propriedade que representa o Campo data [datetime]. 
        /// </summary>
        public virtual DateTime data {
            get { return _data; }
            set { _data = value; }
        }

        /// <summary>
        /// Reads tempo from column 0 and data from column 1, the reverse of the data-then-tempo
        /// order in FillProperties and FillTypes, so each list must be edited on its own terms.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr) {
            _tempo = dr.GetInt32(0);
            _data = dr.GetDateTime(1);
            return true;
        }

        protected override void FillProperties(List<string> propriedades) {
            propriedades.Add("data");
 
            propriedades.Add("tempo");
 
        }

        protected override void FillTypes(List<Type> tipos) {
            tipos.Add(typeof(DateTime)); 
  
            tipos.Add(typeof(int)); 
  
        }
    }

}
