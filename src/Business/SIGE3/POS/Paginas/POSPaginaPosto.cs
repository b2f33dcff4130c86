/*
 * Link rows between a POS page and a station, each storing only the two IDs. PosPagina and Posto
 * load the related objects on first read and cache them. The ID setters clear each cache, so a
 * cached object never belongs to an older ID. The list type selects rows by page or by station,
 * finds items by their own row ID, and can delete all of its rows, as POSPagina.Delete does.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using QuabeLor.Types;
using QuabeLor.Business.Config.RedeSIGE.Postos;

namespace QuabeLor.Business.SIGE3.POS.Paginas
{
    public class POSPaginaPosto : corPOSPaginaPosto
    {
        private POSPagina _posPagina = null;
        public Errors Error;

        /// <summary>
        /// New rows start unlinked (both IDs 0), not deleted and stamped with the current time.
        /// </summary>
        public POSPaginaPosto(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;

            refPOSPagina = 0;
            refPosto = 0;
        }
        public POSPagina PosPagina
        {
            get { return GetPosPagina(); }
            set { SetPosPagina(value); }
        }
        /// <summary>
        /// A failed Select leaves the cache null, so later reads query the database again.
        /// </summary>
        private POSPagina GetPosPagina()
        {
            if (_posPagina != null)
                return _posPagina;

            _posPagina = new POSPagina(base.Database);
            if (!_posPagina.Select(this.refPOSPagina))
                _posPagina = null;

            return _posPagina;
        }
        /// <summary>
        /// Like SetPosto, this stores only the ID; the refPOSPagina setter below clears the cache.
        /// </summary>
        private void SetPosPagina(POSPagina value)
        {
            if (value == null)
                refPOSPagina = 0;
            else
                refPOSPagina = value.POSPaginaID;
        }
        public override long refPOSPagina
        {
            get { return base.refPOSPagina; }
            set
            {
                base.refPOSPagina = value;
                _posPagina = null;
            }
        }
        /// <summary>
        /// Returns an empty string when the page cannot be loaded.
        /// </summary>
        public string PosPaginaNome
        {
            get { return GetPosPaginaNome(); }
        }
        private string GetPosPaginaNome()
        {
            if (PosPagina == null)
                return "";

            return PosPagina.Nome;
        }

        public Posto Posto
        {
            get { return GetPosto(); }
            set { SetPosto(value); }
        }
        private Posto _posto;
        private Posto GetPosto()
        {
            if (_posto != null)
                return _posto;

            _posto = new Posto(base.Database);
            if (!_posto.Select(this.refPosto))
                _posto = null;

            return _posto;
        }
        /// <summary>
        /// Only stores the ID; the refPosto setter clears _posto, so the next read reloads
        /// the station from the database.
        /// </summary>
        private void SetPosto(Posto value)
        {
            if (value == null)
                refPosto = 0;
            else
                refPosto = value.PostoID;
        }
        public override long refPosto
        {
            get { return base.refPosto; }
            set
            {
                base.refPosto = value;
                _posto = null;
            }
        }
        public string PostoNome
        {
            get { return GetPostoNome(); }
        }
        private string GetPostoNome()
        {
            if (Posto == null)
                return "";

            return Posto.Nome;
        }




        /// <summary>
        /// A shallow copy that shares the cached page and station objects with the original.
        /// </summary>
        public POSPaginaPosto Clone()
        {
            return (POSPaginaPosto)this.MemberwiseClone();
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default:
                    break;
            }

            return "";
        }
        public override bool NoError
        {
            get { return Error == Errors.none; }
        }
        /// <summary>
        /// Errors has only the value none, so CanUpdate and CanDelete always succeed.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;

            return NoError;
        }
        public override bool CanDelete()
        {
            Error = Errors.none;

            return NoError;
        }
        public override IDBEntityListBase GetListInstance()
        {
            return new POSPaginaPostoList(this.Database);
        }
        public override string DisplayName
        {
            get { return ""; }
        }

        public enum Errors
        {
            none
        }
    }

    public class POSPaginaPostoList : corPOSPaginaPostoList<POSPaginaPosto>
    {
        public POSPaginaPostoList(Sige3Database db) : base(db) { }
        protected override POSPaginaPosto CreateItem(Sige3Database database)
        {
            return new POSPaginaPosto(database);
        }
        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }
        private List<object> GetAsGeneric()
        {
            List<object> l = new List<object>();
            for (int i = 0; i < this.Count; i++)
                l.Add(this[i]);
            return l;
        }

        public POSPaginaPostoList Clone()
        {
            return (POSPaginaPostoList)this.MemberwiseClone();
        }
        /// <summary>
        /// Matches by row ID, not by reference, so a different object with the same POSPaginaPosto
        /// value counts as contained.
        /// </summary>
        public bool Contains(POSPaginaPosto item)
        {
            return this.IndexOf(item) != -1;
        }
        public void SelectAll()
        {
            SelectRowAll1();
        }
        /// <summary>
        /// Clears first; a null page leaves the list empty.
        /// </summary>
        public void SelectByPOSPagina(POSPagina pag)
        {
            this.Clear();
            if (pag == null)
                return;
            SelectRowByPOSPagina(pag.POSPaginaID);
        }
        public void SelectByPosto(Posto posto)
        {
            this.Clear();
            if (posto == null)
                return;
            SelectRowByPosto(posto.PostoID);
        }
        /// <summary>
        /// A linear scan that stops at the first row whose POSPaginaPosto equals ID; returns -1
        /// when none match.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int f = -1;
            for (int i = 0; i < this.Count && f == -1; i++)
                if (this[i].POSPaginaPosto == ID)
                    f = i;
            return f;
        }
        public int IndexOf(POSPaginaPosto item)
        {
            if (item == null)
                return -1;
            else
                return this.IndexOfID(item.POSPaginaPosto);
        }

        /// <summary>
        /// Deletes from the last item backwards, then clears the list so it no longer holds the
        /// deleted rows.
        /// </summary>
        internal void DeleteAll()
        {
            for (int i = this.Count - 1; i >= 0; i--)
                this[i].Delete();
            this.Clear();
        }
    }
}
