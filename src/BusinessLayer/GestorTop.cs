/*
 * Wraps a GestorTop database row and its list type on top of generated base classes. New entities
 * start as not deleted, stamped with the current time, with zero user and PC ids. Identity is the
 * GestorTopID throughout: Equals, Contains and IndexOf compare ids rather than references.
 * GestorTopList.Save replaces an operator's stored set by deleting every existing row before
 * inserting the given ones.
 */
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using QuabeLor.Types;
using QuabeLor.Business.Config.Operadores;

namespace QuabeLor.BusinessLayer
{
    public class GestorTop : corGestorTop
    {
        public enum Errors
        {
            none,
        }

        public Errors Error = Errors.none;

        public GestorTop(Sige3Database db) : base(db)
        {
            this.deleted = Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;
        }

        public GestorTop Clone()
        {
            // MemberwiseClone is shallow, so reference-typed fields are shared with the copy.
            return (GestorTop)MemberwiseClone();
        }

        public bool Equals(GestorTop obj)
        {
            if (obj == null)
                return false;
            else
                return obj.GestorTopID == GestorTopID;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        /// <summary>
        /// The switch has no cases, so every error maps to an empty string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
            }
            return "";
        }

        public override bool NoError
        {
            get { return (Error == Errors.none); }
        }

        /// <summary>
        /// Errors.none is the only value, so after this reset NoError holds and the check passes;
        /// CanDelete works the same way.
        /// </summary>
        public override bool CanUpdate()
        {
            this.Error = Errors.none;
            return NoError;
        }

        public override bool CanDelete()
        {
            this.Error = Errors.none;

            return NoError;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new GestorTopList(this.Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
    }

    public class GestorTopList : corGestorTopList<GestorTop>
    {

        public GestorTopList(Sige3Database db) : base(db) { }

        protected override GestorTop CreateItem(Sige3Database database)
        {
            return new GestorTop(database);
        }

        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }

        /// <summary>
        /// Builds a new list on every read of AsGeneric, so changes to it do not alter this list.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> retorno = new List<object>();
            for (int i = 0; i < Count; i++)
                retorno.Add(this[i]);

            return retorno;
        }
        public GestorTopList Clone()
        {
            return (GestorTopList)MemberwiseClone();
        }

        public bool Contains(GestorTop item)
        {
            return !(IndexOf(item) == -1);
        }

        public void SelectByOperador(Operador operador)
        {
            // The list is emptied first, so a null operador leaves it empty rather than holding
            // earlier rows.
            Clear();
            if (operador == null)
                return;
            base.SelectByOperador(operador.OperadorID);
        }

        public static void Save(Operador operador, GestorTopList list)
        {
            GestorTopList gestoreseliminar = new GestorTopList(list.Database);
            // Passes the numeric id, so the base selection runs and not the Operador overload; all
            // deletes finish before any insert.
            gestoreseliminar.SelectByOperador(operador.OperadorID);
            foreach (GestorTop item in gestoreseliminar)
                item.Delete();
            foreach (GestorTop item in list)
                item.Insert();
        }

        public int IndexOfID(long ID)
        {
            int retorno = -1;
            // The loop condition stops at the first match, so duplicate ids resolve to the lowest
            // index; -1 means no match.
            for (int i = 0; i < Count && retorno == -1; i++)
                if (this[i].GestorTopID == ID)
                    retorno = i;
            return retorno;
        }

        public int IndexOf(GestorTop item)
        {
            if (item == null)
                return -1;
            return IndexOfID(item.GestorTopID);
        }


    }
}
