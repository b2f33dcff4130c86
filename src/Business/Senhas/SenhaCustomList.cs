/*
 * Typed list of SenhaCustom rows with ID lookups and loaders by user or code. GetValid picks, from
 * rows already loaded, the first entry on the given calendar day whose Periodo contains the given
 * time.
 */
using System;
using System.Collections.Generic;

using QuabeLor;
using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;


namespace QuabeLor.Business.Senhas
{
    public class SenhaCustomList : tblCustomSenhaList<SenhaCustom>
    {
        public SenhaCustomList(Sige3Database db) : base(db) { }

        protected override SenhaCustom CreateItem(Sige3Database database)
        {
            return new SenhaCustom(database);
        }

        /// <summary>
        /// Builds a new List&lt;object&gt; on every read; the result is detached from this list.
        /// </summary>
        public System.Collections.Generic.List<object> AsGeneric { get { return GetAsGeneric(); } }

        
        private System.Collections.Generic.List<object> GetAsGeneric()
        {
            System.Collections.Generic.List<object> res = new System.Collections.Generic.List<object> ();
            for (int i = 0; i < this.Count; i++)
                res.Add(this[i]);
            return res;
        }
        /// <summary>
        /// Shallow copy: reference fields are shared with the original.
        /// </summary>
        public SenhaCustomList Clone()
        {
            return (SenhaCustomList)this.MemberwiseClone();
        }

        public bool Contains(SenhaCustom item)
        {
            return !(IndexOf(item) == -1);
        }
        /// <summary>
        /// Linear scan returning the first index with that ID, or -1.
        /// </summary>
        public int IndexOfID(System.Int64 ID)
        {
            int res = -1;
            for (int i = 0; i < this.Count && res == -1; i++)
            {
                if (this[i].ID == ID) res = i;
            }
            return res;
        }

        public int IndexOf(SenhaCustom item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }
        public bool Contains(System.Int64 ID)
        {
            return (IndexOfID(ID) >= 0);
        }

        public string ItemTypeName { get { return this.ItemType.Name; } }
        public System.Type ItemType { get { return typeof(SenhaCustom); } }

        public static SenhaCustomList SelectByUtilizador(System.Int64 userid)
        {
            SenhaCustomList res = new SenhaCustomList(Sige3AppBase.Database);
            res.SelectRowByUtilizador(userid);
            return res;
        }
        public static SenhaCustomList SelectByCodigo(System.String codigo)
        {
            SenhaCustomList res = new SenhaCustomList(Sige3AppBase.Database);
            res.SelectRowByCodigo(codigo);
            return res;
        }

        /// <summary>
        /// Only the date part is compared, so rows for the same day at any time qualify. The first
        /// match in list order wins, and null means no row on that day has a Periodo containing
        /// data.
        /// </summary>
        public SenhaCustom GetValid(DateTime data)
        {
            List<SenhaCustom> senhaslist = this.FindAll(p => p.Data.Date == data.Date);
            foreach (SenhaCustom senha in senhaslist)
            {
                if (senha.Periodo.IsInPeriodo(data)) return senha;
            }
            return null;
        }
    }
}
