/*
 * Holds a list of document series and fills it through the base SelectRow queries. The Select
 * methods first clear the list, then leave it empty when given a null argument. The "All" variants
 * pass 0 as the establishment, while the others pass the current station's refEstablecimento, and
 * the "Activo" variants also pass a date. Lookups go by TipoDocumentoSerieID with a linear scan,
 * and Default picks the last active series.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Documentos.Tipos
{
    public class TipoDocumentoSerieList : tblTipoDocumentoSerieList<TipoDocumentoSerie>
    {
        public TipoDocumentoSerieList(Sige3Database db) : base(db) { }
        protected override TipoDocumentoSerie CreateItem(Sige3Database database)
        {
            return new TipoDocumentoSerie(database);
        }
        /// <summary>
        /// A new list is built on each read, so changes to it do not affect this collection.
        /// </summary>
        public List<Object> AsGeneric { get { return GetAsGeneric(); } }
        private List<Object> GetAsGeneric()
        {
            List<Object> retorno = new List<object>();
            for (int i = 0; i < Count; i++) retorno.Add(this[i]);
            return retorno;
        }

        /// <summary>
        /// This is a shallow copy, so the items and any internal storage may be shared with the
        /// original.
        /// </summary>
        public TipoDocumentoSerieList Clone()
        {
            return (TipoDocumentoSerieList)base.MemberwiseClone();
        }

        /// <summary>
        /// Membership is decided by series ID, not by reference.
        /// </summary>
        public bool Contains(TipoDocumentoSerie item)
        {
            return IndexOf(item) != -1;
        }

        public void SelectByCodigo(String codigo)
        {
            // Clear comes before the null check, so a null code leaves an empty list rather than
            // the results of an earlier query.
            Clear();
            if (codigo == null) return;
            SelectRowByCodigo(codigo);
        }

        public void SelectAllByTipoDocumentoActivo(TipoDocumento tipoDocumento,DateTime data)
        {
            Clear();
            if (tipoDocumento == null) return;
            // 0 replaces the current station's establishment that SelectByTipoDocumentoActivo
            // passes.
            SelectRowByTipoDocumentoActiva(tipoDocumento.TipoDocumentoID, 0, data);
        }

        public void SelectByTipoDocumentoActivo(TipoDocumento tipoDocumento,DateTime data)
        {
            Clear();
            if (tipoDocumento== null) return;
            SelectRowByTipoDocumentoActiva(tipoDocumento.TipoDocumentoID,MioApplication.PostoPC.refEstablecimento,data);
        }
        public void SelectAllByTipoDocumento(TipoDocumento tipoDocumento)
        {
            Clear();
            if (tipoDocumento == null) return;
            SelectRowByTipoDocumento(tipoDocumento.TipoDocumentoID, 0);
        }

        public void SelectByTipoDocumento(TipoDocumento tipoDocumento)
        {
            Clear();
            if (tipoDocumento == null) return;
            SelectRowByTipoDocumento(tipoDocumento.TipoDocumentoID, MioApplication.PostoPC.refEstablecimento);
        }

        public int IndexOf(TipoDocumentoSerie serie)
        {
            if (serie == null) return -1;
            return IndexOfID(serie.TipoDocumentoSerieID);
        }

        public int IndexOfID(long ID)
        {
            int index = -1;
            // The loop stops at the first match, so with duplicate IDs the lowest index wins; for
            // example, IDs [5,7,7] searched for 7 give 1, and an absent ID gives -1.
            for (int i = 0; i < Count && index == -1; i++) if (this[i].TipoDocumentoSerieID == ID) index = i;
            return index;
        }

        public TipoDocumentoSerie GetByID(long ID)
        {
            int index = IndexOfID(ID);
            if (index == -1) return null;
            else return this[index];
        }

        public void SelectByTipoDocumentoTipo(QuabeLor.Types.Enums2.TiposDocumento tiposDocumento)
        {
            // This calls the base query directly, with no Clear before it as in the methods above.
            SelectRowByTipoDocumentoTipo((int)tiposDocumento,MioApplication.PostoPC.refEstablecimento);
        }

        public void SelectByTipoDocumentoTipoActivo(QuabeLor.Types.Enums2.TiposDocumento tiposDocumento,DateTime data)
        {
            SelectRowByTipoDocumentoTipoActiva((int)tiposDocumento,MioApplication.PostoPC.refEstablecimento,data);
        }

        public static TipoDocumentoSerieList GetAll()
        {
            TipoDocumentoSerieList l = new TipoDocumentoSerieList(Sige3.Business.Sige3AppBase.Database);
            l.SelectAll();
            return l;
        }

        internal TipoDocumentoSerie Default()
        {
            if (Count == 0) return null;
            // The scan runs from the end, so for [A active, B inactive, C active] it returns C; if
            // no series is active, the result is null.
            for (int i = Count - 1; i >= 0; i--)
            {
                if (this[i].Activa) return this[i];
            }
            return null;
        }

        public static TipoDocumentoSerieList GetByTipo(QuabeLor.Types.Enums2.TiposDocumento tipo)
        {
            TipoDocumentoSerieList l = new TipoDocumentoSerieList(Sige3.Business.Sige3AppBase.Database);
            // Filters on the current station's establishment and on series active at DateTime.Now.
            l.SelectByTipoDocumentoTipoActivo(tipo,DateTime.Now);
            return l;
        }

        public void SortByNome()
        {
            this.Sort(SortNomeComp);
        }
        private int SortNomeComp(TipoDocumentoSerie ut1, TipoDocumentoSerie ut2)
        {
            // The comparison uses NomeResumido through MioCompare.String, not the full name.
            return QuabeLor.MioCompare.String(ut1.NomeResumido, ut2.NomeResumido);
        }

    }
}
